using UnityEngine;

/// <summary>
/// Loops the credits: after the first pause it moves from resetYpos toward normalYpos and restarts
/// once y passes ScrollEnd.
/// </summary>
public class scrollCredits : MonoBehaviour {
	
	public float resetYpos;
	public float normalYpos;
	public float ScrollEnd;
	private Vector3 setPos;
	private Vector3 goPos;
	public float waitTime = 2;
	
	// Use this for initialization
	void Start () {
		//Wait for Pause then reset
		Invoke("resetPos",waitTime);
	}
	
	// Update is called once per frame
	void Update () {
		// Lerp each frame eases toward goPos, so it slows down near the target.
		transform.localPosition = Vector3.Lerp(transform.localPosition, goPos, Time.deltaTime * 0.01f);
		// ScrollEnd must lie between resetYpos and normalYpos, or the reset never fires.
		if(transform.localPosition.y > ScrollEnd)
		{
			resetPos();
		} 
	}
	
	void resetPos()
	{
		setPos = transform.localPosition; //Sets setPos to value of current position.
		setPos.y = resetYpos; //Makes new values same as old values for x and z--the y is what we want to change here.
		transform.localPosition = setPos; //Assigns new position to old
		// goPos keeps x and z from the current position, so only y is animated.
		goPos = transform.localPosition;
		goPos.y = normalYpos;
	}
}
