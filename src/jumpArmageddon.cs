/*
 * Jump button for Armageddon mode. Each press calls Jump on the Player's
 * ArmageddonPlayerController while ArmageddonGameController reports the game started; presses
 * before that are ignored.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class jumpArmageddon : MonoBehaviour, IPointerDownHandler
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
            playerController.Jump();
        }
    }
}
