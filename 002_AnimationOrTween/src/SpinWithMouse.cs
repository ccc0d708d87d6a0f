using UnityEngine;

/// <summary>
/// This is a rather crude example script that allows you to drag the widget in a circular motion around.
/// The rotation script has no constraints and doesn't care about widget's dimensions -- it's more of an example.
/// </summary>

[AddComponentMenu("NGUI/Examples/Spin With Mouse")]
public class SpinWithMouse : MonoBehaviour
{
	/// <summary>
	/// Optional target to drag.
	/// </summary>

	public Transform target;
	public float speed = 1f;

	Transform mTrans;

	void Start ()
	{
		mTrans = transform;
	}

	/// <summary>
	/// Rotate the widget.
	/// </summary>

	void OnDrag (Vector2 delta)
	{
		// Click notification is tied to the drag distance, so a drag does not also count as a
		// click.
		UICamera.currentTouch.clickNotification = UICamera.ClickNotification.BasedOnDelta;

		if (target != null)
			target.localRotation = Quaternion.Euler(0f, -0.5f * delta.x * speed, 0f) * target.localRotation;
		else
			mTrans.localRotation = Quaternion.Euler(0f, -0.5f * delta.x * speed, 0f) * mTrans.localRotation;
	}
}
