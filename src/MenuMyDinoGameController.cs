using UnityEngine;

/// <summary>
/// The My Dino screen: its dinos panel and the get-coins panel.
/// </summary>
public class MenuMyDinoGameController : MonoBehaviour
{
    public GameObject myDinoPanel;
    public GameObject getCoinsPanel;

    public void OnClickBackGetCoins()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        getCoinsPanel.SetActive(false);
        myDinoPanel.SetActive(true);
    }
}
