using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The three stars of the level-completed menu.
/// </summary>
public class StarsLevels : MonoBehaviour
{
    public Image star1, star2, star3;
    public Sprite starOn;

    /// <summary>
    /// Lights that many stars, filling from the first one, as the level menus do.
    /// </summary>
    public void SetStars(int stars)
    {
        if (stars == 3)
        {
            star1.sprite = starOn;
            star2.sprite = starOn;
            star3.sprite = starOn;
        }
        else if (stars == 2)
        {
            star1.sprite = starOn;
            star2.sprite = starOn;
        }
        else if (stars == 1)
        {
            star1.sprite = starOn;
        }
    }
}
