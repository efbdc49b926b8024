/*
 * Repeatedly pulses a text object, starting when it is enabled: every timeToWait seconds it grows
 * over ten fixed-update steps, then shrinks over ten.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AnimateText : MonoBehaviour
{
	Vector3 howMuch = new Vector3(0.005f,0.005f,0);
	public float timeToWait = 3f;
	Vector3 initialScale;

	void Awake()
	{
		// Captured once, so OnDisable can restore the starting scale.
		initialScale = gameObject.transform.localScale;
	}

	void OnEnable()
	{
		StartCoroutine( Animate());
	}

	void OnDisable()
	{
		// Disabling stops the coroutine, so a grow cut short is undone here.
		gameObject.transform.localScale = initialScale;
	}

	IEnumerator Animate()
	{
		while(true)
		{
			yield return new WaitForSeconds( timeToWait);

			// Ten steps of 0.005 add 0.05 to x and y; the next loop removes exactly that.
			for(int i=0; i<10; i++)
			{
				gameObject.transform.localScale += howMuch;
				yield return new WaitForFixedUpdate();
			}

			for(int i=0; i<10; i++)
			{
				gameObject.transform.localScale -= howMuch;
				yield return new WaitForFixedUpdate();
			}
		}
	}
}
