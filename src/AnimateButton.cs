/*
 * Makes a UI button pulse larger while the pointer is over it and shrink back when the pointer
 * leaves. It does this in coroutines that change the local scale by one step per physics update.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class AnimateButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
	bool isCoroutineRunning;
	/// <summary>
	/// Only x and y change; z is never touched.
	/// </summary>
	Vector3 howMuch = new Vector3(0.01f,0.01f,0);

	public void OnPointerEnter(PointerEventData eventData)
	{
		if(!isCoroutineRunning)
		{   
			// The flag stops repeated enters from stacking grows. Only exit or disable clears it.
			isCoroutineRunning = true;
			StartCoroutine( MakeBigTheButton());
		}
	}  

	public void OnPointerExit( PointerEventData eventData )
	{
		StartCoroutine( MakeSmallTheButton());
		isCoroutineRunning = false;
	}

	public void OnDisable()
	{
		transform.localScale = Vector3.one;
		isCoroutineRunning  = false;
	}

	IEnumerator MakeBigTheButton()
	{
		// Net +9−5+6 = +10 steps of 0.01, so a scale of 1 rises to 1.09, dips to 1.04 and ends at
		// 1.10.
		for(int i=0; i<9; i++)
		{
			gameObject.transform.localScale += howMuch;
			yield return new WaitForFixedUpdate();
		}

		for(int i=0; i<5; i++)
		{
			gameObject.transform.localScale -= howMuch;
			yield return new WaitForFixedUpdate();
		}

		for(int i=0; i<6; i++)
		{
			gameObject.transform.localScale += howMuch;
			yield return new WaitForFixedUpdate();
		}
	}

	IEnumerator MakeSmallTheButton()
	{
		// Mirror of the grow pattern, net −10 steps, so 1.10 returns to 1.00.
		for(int i=0; i<9; i++)
		{
			gameObject.transform.localScale -= howMuch;
			yield return new WaitForFixedUpdate();
		}
		
		for(int i=0; i<5; i++)
		{
			gameObject.transform.localScale += howMuch;
			yield return new WaitForFixedUpdate();
		}

		for(int i=0; i<6; i++)
		{
			gameObject.transform.localScale -= howMuch;
			yield return new WaitForFixedUpdate();
		}
	}
}
