using UnityEngine;

/// <summary>
/// Attaching this script to an object will make it lag behind the parent's rotation.
/// </summary>

[AddComponentMenu("NGUI/Examples/Lag Rotation")]
public class LagRotation : MonoBehaviour
{
	/// <summary>
	/// Speed at which the object will try to catch up.
	/// </summary>

	public float speed = 10f;

	/// <summary>
	/// Order used for the update.
	/// </summary>

	public int order = 0;

	/// <summary>
	/// Use timeScale to lag as well
	/// </summary>

	public bool ChangeWithTimescale = false;

	Transform mTrans;
	Quaternion mRelative;
	Quaternion mAbsolute;

	void Start ()
	{
		mTrans = transform;
		mRelative = mTrans.localRotation;
		// Trailing starts from the current world rotation and heads toward the parent rotation
		// times the starting local rotation.
		mAbsolute = mTrans.rotation;
		if(ChangeWithTimescale)
			UpdateManager.AddCoroutine(this, order , CoroutineUpdate);
		else	
			UpdateManager.AddLateUpdate(this, order , CoroutineUpdate);
	}

	void CoroutineUpdate (float delta)
	{
		Transform parent = mTrans.parent;

		if (parent != null)
		{
			// Quaternion.Slerp clamps t to 0..1, so delta 0.02 at speed 10 turns 20% of the
			// remaining way.
			mAbsolute = Quaternion.Slerp(mAbsolute, parent.rotation * mRelative, delta * speed);
			mTrans.rotation = mAbsolute;
		}
	}
}
