/*
 * Duck button for level mode. It forwards press and release to the Floor's FloorInfiniteMode as
 * BendTrue and BendFalse, only while LevelsGameController reports the game started. References are
 * found in Awake, before any pointer event can arrive.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class bendLevels : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private LevelsGameController gController;
    private FloorInfiniteMode floor;
    void Awake()
    {
        floor = GameObject.FindWithTag("Floor").GetComponent<FloorInfiniteMode>();
        gController = GameObject.FindWithTag("GameController").GetComponent<LevelsGameController>();
    }

    public void OnPointerDown(PointerEventData eventData)
    {

        if (gController.getIfGameStarted())
        {
            floor.BendTrue();
        }

    }

    public void OnPointerUp(PointerEventData eventData)
    {

        if (gController.getIfGameStarted())
        {
            floor.BendFalse();
        }

    }

}
