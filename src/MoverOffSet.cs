/*
 * Scrolls this sprite's texture sideways every frame to animate it.
 */
using UnityEngine;

public class MoverOffSet : MonoBehaviour
{
    float aumentar;
    public float velocidad;

    // Update is called once per frame
    void Update()
    {
        MoverEscena();
    }

    /// <summary>
    /// aumentar grows by 0.05 each frame and resets at 5. The offset x therefore runs from 0 up to
    /// about 5 × velocidad over 100 frames and then jumps back, so the speed depends on the frame
    /// rate.
    /// </summary>
    void MoverEscena()
    {
        GetComponent<SpriteRenderer>().material.SetTextureOffset("_MainTex", new Vector2(aumentar * velocidad, 0));
        aumentar += 0.05f;
        if (aumentar >= 5)
        {
            aumentar = 0;
        }
    }
}
