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
	/// Eases toward the stored target while it has one and releaseCam has not stopped it, turns to the
	/// look-at point, and carries the main camera while locked to it.
	/// </summary>
	private void FixedUpdate ()
	{
		if (hasTargetPosition && autoMove)
		{
			mTrans.position = Vector3.Lerp(mTrans.position, targetPosition, camMoverSpeed * Time.deltaTime);
			mTrans.LookAt(lookAtPosition);
		}
		if (mainCameraLocked && mainCamera != null)
		{
			mainCamera.transform.position = mTrans.position;
			mainCamera.transform.rotation = mTrans.rotation;
		}
	}
}
