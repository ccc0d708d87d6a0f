using UnityEngine;

public class camMover : MonoBehaviour
{
    public Vector3 targetPosition;
	public Vector3 lookAtPosition;
	public bool mainCameraLocked = false;
	public bool autoMove = false;
	private bool hasTargetPosition;
	private float camMoverSpeed = 0.5f;
	private Transform mTrans;
	public Camera mainCamera;
		
	private void Start ()
	{
		hasTargetPosition = false;
		// Overrides any value set in the inspector.
		mainCameraLocked = false;
		mTrans = transform;
	}
	
	public void lockToMain ()
	{
		mainCameraLocked = true;
	}
	
	public void setTargetPos (Vector3 aPos)
	{
		hasTargetPosition = true;
		targetPosition = aPos;	
	}
	
	public void setLookAt (Vector3 aPos)
	{
		lookAtPosition = aPos;
	}
	
	public void releaseCam ()
	{
		autoMove = false;
	}
	
	/// <summary>
	/// Empty, so no script moves the camera toward the stored targets.
	/// </summary>
	private void FixedUpdate ()
	{
	}
}
