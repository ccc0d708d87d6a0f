using UnityEngine;

/// <summary>
/// Demonstration script that makes it easy to make the window shift as it gets dragged around.
/// </summary>

[AddComponentMenu("NGUI/Examples/Window Drag Tilt")]
public class WindowDragTilt : MonoBehaviour
{
	public int updateOrder = 0;
	
	/// <summary>
	/// How much tilt the window undergoes as it's being dragged.
	/// </summary>

	public float degrees = 30f;

	Vector3 mLastPos;
	Transform mTrans;
	float mAngle = 0f;
	bool mInit = true;

	void Start ()
	{
		// Registration happens once in Start, so disabling and re-enabling only resets the
		// baseline through mInit rather than registering again.
		UpdateManager.AddCoroutine(this, updateOrder, CoroutineUpdate);
	}

	void OnEnable () { mInit = true; }


	void CoroutineUpdate (float delta)
	{
		// Re-reading the position after enable keeps a jump made while disabled from showing up as
		// one huge drag delta and tilt.
		if (mInit)
		{
			mInit = false;
			mTrans = transform;
			mLastPos = mTrans.position;
		}

		Vector3 deltaPos = mTrans.position - mLastPos;
		mLastPos = mTrans.position;

		// Only horizontal motion tilts; with degrees 30, a move of 0.1 units right adds 3 degrees
		// before the spring pulls back toward zero.
		mAngle += deltaPos.x * degrees;
		mAngle = NGUIMath.SpringLerp(mAngle, 0f, 20f, delta);
		mTrans.localRotation = Quaternion.Euler(0f, 0f, -mAngle);
	}
}
