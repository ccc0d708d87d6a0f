// Stand-in for the NGUI UI kit: UICamera, which delivers presses, drags and clicks to UI objects.
using UnityEngine;

/// <summary>
/// Delivers a touch to a named UI object the way the kit's camera does after its raycast:
/// OnPress(true), then OnDrag(delta) for a drag, then OnPress(false), then OnClick when the
/// touch's click notification allows it. A press also makes the object the selected one
/// (UIInput reads the selection). The host calls Press for its "press NAME" command.
/// </summary>
public class UICamera : MonoBehaviour
{
	/// <summary>
	/// When a touch's release counts as a click: always, or only when the touch moved less than
	/// the drag threshold.
	/// </summary>
	public enum ClickNotification
	{
		Always,
		BasedOnDelta,
	}

	/// <summary>
	/// One touch (or mouse press) in progress.
	/// </summary>
	public class MouseOrTouch
	{
		public Vector2 totalDelta;
		public ClickNotification clickNotification = ClickNotification.Always;
	}

	/// <summary>
	/// Movement in pixels below which a BasedOnDelta touch still clicks.
	/// </summary>
	const float ClickThreshold = 10f;

	/// <summary>
	/// The touch being delivered (the last one once delivery is over).
	/// </summary>
	static public MouseOrTouch currentTouch = new MouseOrTouch();

	/// <summary>
	/// The object that the last press selected.
	/// </summary>
	static public GameObject selectedObject;

	/// <summary>
	/// Presses and releases the active object of that name (a path with '/' works too, as for
	/// GameObject.Find). False when there is no such active object.
	/// </summary>
	static public bool Press (string name)
	{
		GameObject go = GameObject.Find(name);
		return Touch(go, Vector2.zero, false);
	}

	/// <summary>
	/// Presses the object, drags it by delta pixels, and releases it.
	/// </summary>
	static public bool Drag (GameObject go, Vector2 delta) { return Touch(go, delta, true); }

	static bool Touch (GameObject go, Vector2 delta, bool drag)
	{
		if (go == null || !go.activeInHierarchy) return false;

		MouseOrTouch touch = new MouseOrTouch();
		currentTouch = touch;
		selectedObject = go;

		go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);

		if (drag && go != null)
		{
			touch.totalDelta += delta;
			go.SendMessage("OnDrag", delta, SendMessageOptions.DontRequireReceiver);
		}

		if (go != null) go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);

		bool click = touch.clickNotification == ClickNotification.Always ||
			(touch.clickNotification == ClickNotification.BasedOnDelta && touch.totalDelta.magnitude < ClickThreshold);

		if (click && go != null && go.activeInHierarchy)
			go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		return true;
	}
}
