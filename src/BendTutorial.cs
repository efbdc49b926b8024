/*
 * Tutorial duck button that forwards press and release to the FloorInfiniteMode on the
 * Floor-tagged object and checks that the duck is held long enough. The first press starts a 0.5 s
 * timer. If the button is still held when the timer ends, TutorialGameController.OnBended is
 * called and the duck is released; otherwise the timer is re-armed for the next press.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class BendTutorial : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private FloorInfiniteMode floor;
    private bool firstBend;
    private bool bending;
    void Awake()
    {
        floor = GameObject.FindWithTag("Floor").GetComponent<FloorInfiniteMode>();
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        bending = true;
        floor.BendTrue();
        if (!firstBend)
        {
            firstBend = true;
            StartCoroutine(ControlTimeBending());

        }
    }

    public void OnPointerUp(PointerEventData eventData) {
        bending = false;
        floor.BendFalse();
    }

    /// <summary>
    /// After a success firstBend stays true, so later presses duck without starting a new timer.
    /// </summary>
    IEnumerator ControlTimeBending() {

        yield return new WaitForSeconds(0.5f);

        if (bending)
        {
            GameObject.FindWithTag("GameController").GetComponent<TutorialGameController>().OnBended();
            bending = false;
            floor.BendFalse();
        }
        else 
        { 
            firstBend = false;
        }

    }

    /// <summary>
    /// Releases a duck that is still held, so the floor is not left in the bending state.
    /// </summary>
    public void CheckIfItsStillBending() {
        if (bending)
        {
            bending = false;
            floor.BendFalse();
        }
    }
}
