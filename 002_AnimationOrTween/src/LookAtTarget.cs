/*
 * Turns this object toward target a little each frame, instead of snapping to face it.
 */
using UnityEngine;

/// <summary>
/// Rotates an object to look at a target.
/// </summary>

[AddComponentMenu("NGUI/Examples/Look At Target")]
public class LookAtTarget : MonoBehaviour
{
	public Transform target;
	
	public float speed = 8f;

	public int order = 0;

	Transform mTrans;

	void Start ()
	{
		mTrans = transform;
	}
	
	void LateUpdate ()
	{
		if (target != null)
		{
			Vector3 dir = target.position - mTrans.position;
			float mag = dir.magnitude;

			// Skips the turn when the target is almost at the same spot, because LookRotation
			// needs a direction that is not zero.
			if (mag > 0.001f)
			{
				Quaternion rot = Quaternion.LookRotation(dir);
				// At speed 8 and 60 fps, each frame covers about 0.13 of the remaining angle.
				mTrans.rotation = Quaternion.Slerp(mTrans.rotation, rot, Mathf.Clamp01(speed * Time.deltaTime));
			}
		}
	}	
}
