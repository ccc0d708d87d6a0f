// Stand-in for the NGUI UI kit: UITable, which lays its children out one below the other.
using UnityEngine;

/// <summary>
/// When asked to (repositionNow), places its active children top to bottom at the next
/// LateUpdate: each child goes below the previous one by that one's height (a label's printed
/// height times its scale, otherwise its local y scale).
/// </summary>
public class UITable : MonoBehaviour
{
	/// <summary>
	/// Set to lay the children out again at the end of this frame.
	/// </summary>
	public bool repositionNow = false;

	void LateUpdate ()
	{
		if (!repositionNow) return;
		repositionNow = false;

		float y = 0f;

		foreach (Transform child in transform)
		{
			if (!child.gameObject.activeInHierarchy) continue;

			Vector3 pos = child.localPosition;
			pos.y = y;
			child.localPosition = pos;

			UILabel lbl = child.GetComponent<UILabel>();
			float height = (lbl != null) ? lbl.relativeSize.y : 1f;
			y -= height * child.localScale.y;
		}
	}
}
