/*
 * Moves this object right each frame while isPlayerMoving is true; velocity stays zero until
 * SetVelocityDino sets it.
 */
using UnityEngine;

public class DinoMove: MonoBehaviour {

	float velocity;
	bool isPlayerMoving;
	Vector3 distanceToMove = new Vector3(1, 0, 0);

	void Awake()
	{
		velocity = 0.0f;
		isPlayerMoving = true;
	}
	
	// Update is called once per frame
	void Update()
	{
		if(isPlayerMoving){
			// Covers velocity × smoothDeltaTime units per frame, for example 5 × 0.02 = 0.1, and
			// at most one unit because Lerp clamps t.
			transform.position = Vector3.Lerp(transform.position, transform.position + distanceToMove, velocity * Time.smoothDeltaTime);
		}
	}

    public float GetVelocity()
	{
		return velocity;
	}

	public void SetVelocityDino(float f)
	{
		velocity = f;
	}

	public void SetIfPlayerIsMoving(bool moving)
	{
		isPlayerMoving = moving;
	}

	public bool IsPlayerMoving(){
		return isPlayerMoving;
	}
}
