/*
 * Spins the object at speed turns per second, through its Rigidbody in FixedUpdate if it has one,
 * else through its transform in Update.
 */
using UnityEngine;

/// <summary>
/// Simple script that allows you to make something spin.
/// </summary>

[AddComponentMenu("NGUI/Examples/Spin")]
public class Spin : MonoBehaviour
{
	public Vector3 speed = new Vector3(0, 0.1f, 0);

	Rigidbody mRb;
	Transform mTrans;

	void Start ()
	{
		mTrans = transform;
		mRb = rigidbody;
	}

	void Update() { if (mRb == null) ApplyDelta( Time.deltaTime ); }
	void FixedUpdate()
	{
		if (mRb != null) ApplyDelta( Time.deltaTime );
	}

	public void ApplyDelta (float delta)
	{
		// E.g. a y speed of 0.1 over 0.02 s gives 0.1*0.02*360 = 0.72 degrees.
		delta *= 360f;
		Quaternion rot = Quaternion.Euler(speed * delta);

		if (mRb == null)
			mTrans.rotation = mTrans.rotation * rot;
		else
			mRb.MoveRotation(mRb.rotation * rot);
	}
}
