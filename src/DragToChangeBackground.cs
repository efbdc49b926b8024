/*
 * Pages through the panels in insideDragPanelArray by horizontal drag or arrow calls, with the
 * current index kept in MenuPlayGameController.i. While dragging, the shown panel follows half the
 * pointer's horizontal offset. On release, a move inside 100 pixels snaps it back to 0 with a
 * small bounce. A larger move slides it out past ±200, steps the controller's index, activates the
 * next panel on the opposite side and slides that one in to 0. Every start is preceded by
 * StopAllCoroutines, so only one animation moves a panel at a time.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

public class DragToChangeBackground : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler
{
	/// <summary>
	/// izquierda slides the panel toward +200 and calls LeftArrow; derecha slides it toward -200
	/// and calls RightArrow.
	/// </summary>
	public enum Direccion { izquierda, derecha};
	
	private Vector2 positionStartDrag;
	private Vector2 positionEndDrag;

	private GameObject insideDragPanel;
	public GameObject[] insideDragPanelArray;


	public void Awake()
	{
		// Needs a GameController-tagged object with MenuPlayGameController whose i is a valid
		// index into the array.
		insideDragPanel = insideDragPanelArray[GameObject.FindWithTag("GameController").GetComponent<MenuPlayGameController>().i];
	}

	public void OnBeginDrag(PointerEventData data)
	{
		positionStartDrag = data.position;
	}

	public void OnDrag(PointerEventData eventData)
	{
		// Halved offset: a 300-pixel drag to the right moves the panel 150 units.
		float x = eventData.position.x - positionStartDrag.x;
		insideDragPanel.transform.localPosition = new Vector3(x / 2, insideDragPanel.transform.localPosition.y, insideDragPanel.transform.localPosition.z);
	}

	public void OnEndDrag(PointerEventData data)
	{
		positionEndDrag = data.position;
		// Start minus end, so a positive x means the pointer moved left; e.g. start 500, end 350
		// gives x = 150, which picks derecha.
		float x = positionStartDrag.x - positionEndDrag.x;
		if (x < 100 && x > -100)
		{
			StopAllCoroutines();
			StartCoroutine(PutInsideDragPanelIn0());
		}
		else if (x < -100)
		{
			StopAllCoroutines();
			StartCoroutine(PutInsideDragPanelIn200(Direccion.izquierda));
		}
		else if (x > 100)
		{
			StopAllCoroutines();
			StartCoroutine(PutInsideDragPanelIn200(Direccion.derecha));
		}
	}


	/// <summary>
	/// Lets buttons run the same slide-and-switch as a long drag.
	/// </summary>
	public void OnClickSomeArrow(Direccion d)
	{
		StopAllCoroutines();
		StartCoroutine(PutInsideDragPanelIn200(d));
	}


	/// <summary>
	/// Damped bounce to 0, traced from x = 200: steps of 27 overshoot to -16, steps of 6 climb to
	/// 20, steps of 3 fall to -7, and steps of 1 end exactly at 0. A panel already at 0 is left
	/// untouched.
	/// </summary>
	IEnumerator PutInsideDragPanelIn0()
	{
		float x = insideDragPanel.transform.localPosition.x;
		if (x > 0)
		{
			while (x > -10)
			{
				insideDragPanel.transform.localPosition -= new Vector3(27, 0, 0);
				x = insideDragPanel.transform.localPosition.x;
				// One step per physics tick, so the animation speed follows the fixed timestep.
				yield return new WaitForFixedUpdate();
			}
			while (x < 20)
			{
				insideDragPanel.transform.localPosition += new Vector3(6, 0, 0);
				x = insideDragPanel.transform.localPosition.x;
				yield return new WaitForFixedUpdate();
			}
			while (x > -5)
			{
				insideDragPanel.transform.localPosition -= new Vector3(3, 0, 0);
				x = insideDragPanel.transform.localPosition.x;
				yield return new WaitForFixedUpdate();
			}
			while (x < 0)
			{
				insideDragPanel.transform.localPosition += new Vector3(1, 0, 0);
				x = insideDragPanel.transform.localPosition.x;
				yield return new WaitForFixedUpdate();
			}
		}
		else if (x < 0)
		{
			while (x < 10)
			{
				insideDragPanel.transform.localPosition += new Vector3(27, 0, 0);
				x = insideDragPanel.transform.localPosition.x;
				yield return new WaitForFixedUpdate();
			}
			while (x > -20)
			{
				insideDragPanel.transform.localPosition -= new Vector3(6, 0, 0);
				x = insideDragPanel.transform.localPosition.x;
				yield return new WaitForFixedUpdate();
			}
			while (x < 5)
			{
				insideDragPanel.transform.localPosition += new Vector3(3, 0, 0);
				x = insideDragPanel.transform.localPosition.x;
				yield return new WaitForFixedUpdate();
			}
			while (x > 0)
			{
				insideDragPanel.transform.localPosition -= new Vector3(1, 0, 0);
				x = insideDragPanel.transform.localPosition.x;
				yield return new WaitForFixedUpdate();
			}
		}        
	}
	
	/// <summary>
	/// Slides in steps of 30 until past ±200, then swaps panels and chains the snap-in animation.
	/// </summary>
	IEnumerator PutInsideDragPanelIn200(Direccion direccion)
	{
		float x = insideDragPanel.transform.localPosition.x;
		if (direccion == Direccion.izquierda)
		{
			while (x < 200)
			{
				insideDragPanel.transform.localPosition += new Vector3(30, 0, 0);
				x = insideDragPanel.transform.localPosition.x;
				yield return new WaitForFixedUpdate();
			}
		}
		else if (direccion == Direccion.derecha)
		{
			while (x > -200)
			{
				insideDragPanel.transform.localPosition -= new Vector3(30, 0, 0);
				x = insideDragPanel.transform.localPosition.x;
				yield return new WaitForFixedUpdate();
			}
		}

		if (direccion == Direccion.derecha)
		{
			// The old panel is hidden before the index changes, then the new index is read back to
			// pick the panel to show.
			insideDragPanelArray[GameObject.FindWithTag("GameController").GetComponent<MenuPlayGameController>().i].SetActive(false);
			GameObject.FindWithTag("GameController").GetComponent<MenuPlayGameController>().RightArrow();
			insideDragPanel = insideDragPanelArray[GameObject.FindWithTag("GameController").GetComponent<MenuPlayGameController>().i];
			insideDragPanel.SetActive(true);
			// Going right, the new panel enters from +200 so it arrives from the side opposite to
			// where the old one left.
			insideDragPanel.transform.localPosition = new Vector3(200, insideDragPanel.transform.localPosition.y,
				insideDragPanel.transform.localPosition.z);
		}
		else if (direccion == Direccion.izquierda)
		{
			insideDragPanelArray[GameObject.FindWithTag("GameController").GetComponent<MenuPlayGameController>().i].SetActive(false);
			GameObject.FindWithTag("GameController").GetComponent<MenuPlayGameController>().LeftArrow();
			insideDragPanel = insideDragPanelArray[GameObject.FindWithTag("GameController").GetComponent<MenuPlayGameController>().i];
			insideDragPanel.SetActive(true);
			insideDragPanel.transform.localPosition = new Vector3(-200, insideDragPanel.transform.localPosition.y,
				insideDragPanel.transform.localPosition.z);
		}
		// Runs as its own coroutine, so a later StopAllCoroutines from a drag or arrow also halts
		// it.
		StartCoroutine(PutInsideDragPanelIn0());
	}

}
