using UnityEngine;

public class button_teller : MonoBehaviour {
	
	private float	lastRealTime;
	private float	curRealTime;
	private float	deltaRealTime;
	private float	sumDeltas = 0;
	private bool	shouldDelay;
	
	public GameObject target;
	public string methodName;
	
	public void  Awake (){
		shouldDelay = true;
	}
	
	public void  OnEnable (){
		shouldDelay = true;
		// The delay counts from now, not from before the object was last disabled.
		lastRealTime = Time.realtimeSinceStartup;
		sumDeltas = 0;
	}
	
	public void Update () {
		curRealTime   = Time.realtimeSinceStartup;
		deltaRealTime = curRealTime - lastRealTime;
		// Counts real time, so the delay still ends when Time.timeScale is 0.
		sumDeltas += Mathf.Abs(deltaRealTime);
	
		// About 0.25 seconds after enabling or doDelay, the delay is cleared.
		if(sumDeltas > (.25f) && shouldDelay){
			removeDelay();
			sumDeltas = 0;
		}
	
		lastRealTime = Time.realtimeSinceStartup;
	}
	
	// Handles mouse clicks and touches in a platform-independent manner.
	public void OnPress (bool didDoit){
		// Presses come in as true and releases as false; only presses are passed on.
		if(!didDoit){
			return;
		}
		
		// A press during the delay after enabling or doDelay is ignored.
		if(!gameObject.active || shouldDelay){
			return;
		}
		
		// No error is raised if target has no such method.
		target.SendMessage(methodName,SendMessageOptions.DontRequireReceiver);
	}
	
	public void doDelay (){
		shouldDelay = true;
		sumDeltas = 0;
	}
	
	void removeDelay (){
		shouldDelay = false;
		sumDeltas = 0;
	}
}
