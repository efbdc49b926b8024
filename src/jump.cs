/*
 * Each pointer press on this UI element makes the FeetPlayer under the Player-tagged object jump
 * and adds one to VariablesManager.jumps.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class jump : MonoBehaviour, IPointerDownHandler
{
    private FeetPlayer playerController;
    // Start is called before the first frame update
    void Start()
    {
        playerController = GameObject.FindWithTag("Player").GetComponentInChildren<FeetPlayer>();
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        playerController.Jump();
        VariablesManager.jumps++;
    }
}
