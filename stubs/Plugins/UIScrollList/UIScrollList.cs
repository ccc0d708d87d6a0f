// Stand-in for the EZ GUI scroll list: UIScrollList with the item it is snapped to, and the list
// item interface IUIListObject. Only what mainMenuManager reads.
using UnityEngine;

public interface IUIListObject {
	GameObject gameObject { get; }
}

public class UIScrollList : MonoBehaviour {

	// The item the list has come to rest on; null when nothing is snapped. Set by whoever scrolls
	// the list (the host).
	public IUIListObject SnappedItem { get; set; }
}
