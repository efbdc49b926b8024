/*
 * Jump button for level mode. Each press calls Jump on the Floor's FloorInfiniteMode, but only
 * once LevelsGameController reports the game started.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class jumpLevels : MonoBehaviour, IPointerDownHandler
{
    private LevelsGameController gController;
    private FloorInfiniteMode floor;

    void Awake()
    {
        floor = GameObject.FindWithTag("Floor").GetComponent<FloorInfiniteMode>();
        gController = GameObject.FindWithTag("GameController").GetComponent<LevelsGameController>();
    }

    public void OnPointerDown(PointerEventData eventData) {
        if (gController.getIfGameStarted()) { 
        floor.Jump();       
        }
    }
}
