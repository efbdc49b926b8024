/*
 * Tutorial jump button: each press on this UI element calls Jump on the FloorInfiniteMode of the
 * Floor-tagged object, with no game-started check.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class JumpTutorial : MonoBehaviour, IPointerDownHandler
{
    private FloorInfiniteMode floor;
    void Awake()
    {
        floor = GameObject.FindWithTag("Floor").GetComponent<FloorInfiniteMode>();
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        floor.Jump();
    }
}
