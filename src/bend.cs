/*
 * Holding a pointer on this UI element keeps the FeetPlayer under the Player-tagged object bent,
 * and each press adds one to VariablesManager.bends.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class bend : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private FeetPlayer playerController;
    private bool isBending;

    // Start is called before the first frame update
    void Start()
    {
        playerController = GameObject.FindWithTag("Player").GetComponentInChildren<FeetPlayer>();
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        playerController.BendTrue();
        VariablesManager.bends++;
        isBending = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        playerController.BendFalse();
        isBending = false;
    }

    /// <summary>
    /// Lets other code end a bend whose pointer-up never arrived; it does nothing when no bend is
    /// active.
    /// </summary>
    public void CheckIfItsStillBending()
    {
        if (isBending)
        {
            playerController.BendFalse();
            isBending = false;
        }
    }
}
