// Stand-in for the NGUI UI kit: UIPopupList, a button that opens a list of choices.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the choices (items) and the chosen one (selection). Changing the selection sends
/// functionName(selection) to eventReceiver, or to this object when no receiver is set.
/// A click opens the list: one child object per item, named after it and showing it in a label;
/// a click on one of them selects that item and closes the list (so the host's "press ITEM"
/// chooses it). A second click on the popup closes the list.
/// </summary>
public class UIPopupList : MonoBehaviour
{
	/// <summary>
	/// Object told about selection changes (this object when null).
	/// </summary>
	public GameObject eventReceiver;

	/// <summary>
	/// Message sent on a selection change, with the new selection as argument.
	/// </summary>
	public string functionName = "OnSelectionChange";

	/// <summary>
	/// The choices, in order.
	/// </summary>
	public List<string> items = new List<string>();

	[SerializeField] string mSelection;
	GameObject mMenu;

	/// <summary>
	/// The chosen item; setting a different value sends the selection message.
	/// </summary>
	public string selection
	{
		get { return mSelection; }
		set
		{
			if (mSelection == value) return;
			mSelection = value;

			GameObject target = (eventReceiver != null) ? eventReceiver : gameObject;
			if (!string.IsNullOrEmpty(functionName))
				target.SendMessage(functionName, mSelection, SendMessageOptions.DontRequireReceiver);
		}
	}

	void OnClick ()
	{
		if (mMenu != null) { Close(); return; }

		mMenu = new GameObject(name + " list");
		mMenu.layer = gameObject.layer;
		mMenu.transform.parent = transform;
		mMenu.transform.localPosition = Vector3.zero;

		for (int i = 0; i < items.Count; ++i)
		{
			GameObject go = new GameObject(items[i]);
			go.layer = gameObject.layer;
			go.transform.parent = mMenu.transform;
			go.transform.localPosition = new Vector3(0f, -(i + 1), 0f);
			go.AddComponent<UILabel>().text = items[i];
			go.AddComponent<Choice>().list = this;
		}
	}

	void OnDisable () { Close(); }

	void Close ()
	{
		if (mMenu != null) Destroy(mMenu);
		mMenu = null;
	}

	/// <summary>
	/// One entry of the open list.
	/// </summary>
	class Choice : MonoBehaviour
	{
		public UIPopupList list;

		void OnClick ()
		{
			if (list == null) return;
			list.Close();
			list.selection = name;
		}
	}
}
