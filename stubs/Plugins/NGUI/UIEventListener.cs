// Stand-in for the NGUI UI kit: UIEventListener, delegates called by the UI events of its object.
using UnityEngine;

/// <summary>
/// Turns the click message that UICamera sends to this object into a delegate call.
/// </summary>
public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate (GameObject go);

	/// <summary>
	/// Called with this object when it is clicked.
	/// </summary>
	public VoidDelegate onClick;

	void OnClick () { if (onClick != null) onClick(gameObject); }
}
