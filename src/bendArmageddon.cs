/*
 * Duck button for Armageddon mode. Press and release go to the Player's ArmageddonPlayerController
 * as BendTrue and BendFalse, but only while ArmageddonGameController reports the game as started.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class bendArmageddon : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private ArmageddonPlayerController playerController;
    private ArmageddonGameController gController;

    void Start()
    {
        playerController = GameObject.FindWithTag("Player").GetComponent<ArmageddonPlayerController>();
        gController = GameObject.FindWithTag("GameController").GetComponent<ArmageddonGameController>();
    }

    public void OnPointerDown(PointerEventData eventData) {
        if (gController.getIfGameStarted()) {
            playerController.BendTrue();
        }
    }

    /// <summary>
    /// A release is ignored when the game is not started at that moment.
    /// </summary>
    public void OnPointerUp(PointerEventData eventData) {

        if (gController.getIfGameStarted())
        {
            playerController.BendFalse();
        }
    }
}
