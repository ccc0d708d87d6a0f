using UnityEngine;

/// <summary>
/// Attaching this script to an object will make it lag behind the parent's position.
/// </summary>

[AddComponentMenu("NGUI/Examples/Lag Position")]
public class LagPosition : MonoBehaviour
{
	/// <summary>
	/// Speed at which the object will try to catch up.
	/// </summary>

	public Vector3 speed = new Vector3(10f, 10f, 10f);

	/// <summary>
	/// Order used for the update.
	/// </summary>

	public int order = 0;
	
	/// <summary>
	/// Use timeScale to lag as well
	/// </summary>

	public bool ChangeWithTimescale = false;

	/// <summary>
	/// mRelative is the starting offset in parent space. mAbsolute is the world position being
	/// eased toward the target.
	/// </summary>
	Transform mTrans;
	Vector3 mRelative;
	Vector3 mAbsolute;

	void Start ()
	{
		mTrans = transform;
		// The offset is captured once here, so later changes to localPosition are not picked up as
		// the new target.
		mRelative = mTrans.localPosition;
		
		if(ChangeWithTimescale)
			UpdateManager.AddCoroutine(this, order , CoroutineUpdate);
		else	
			UpdateManager.AddLateUpdate(this, order , CoroutineUpdate);
	}

	void OnEnable ()
	{
		mTrans = transform;
		// On re-enable, trailing starts from the current position instead of sweeping in from
		// where it was when disabled.
		mAbsolute = mTrans.position;
	}

	void CoroutineUpdate (float delta)
	{
		Transform parent = mTrans.parent;

		if (parent != null)
		{
			Vector3 wp = parent.position + parent.rotation * mRelative;
			// Each axis closes its own fraction of the gap per update. The clamp keeps a large
			// delta from overshooting. For example, delta 0.02 at speed 10 covers 20% of the gap.
			mAbsolute.x = Mathf.Lerp(mAbsolute.x, wp.x, Mathf.Clamp01(delta * speed.x));
			mAbsolute.y = Mathf.Lerp(mAbsolute.y, wp.y, Mathf.Clamp01(delta * speed.y));
			mAbsolute.z = Mathf.Lerp(mAbsolute.z, wp.z, Mathf.Clamp01(delta * speed.z));
			mTrans.position = mAbsolute;
		}
	}
}
