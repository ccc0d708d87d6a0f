// Stand-in for the NGUI UI kit: NGUITools, helper functions for UI objects and text.
using UnityEngine;

/// <summary>
/// Helpers used by the UI scripts.
/// </summary>
static public class NGUITools
{
	/// <summary>
	/// Activates or deactivates the object (its children follow through the hierarchy).
	/// </summary>
	static public void SetActive (GameObject go, bool state)
	{
		go.SetActive(state);
	}

	/// <summary>
	/// A random integer from min to max, both included.
	/// </summary>
	static public int RandomRange (int min, int max)
	{
		if (min >= max) return min;
		return Random.Range(min, max + 1);
	}

	/// <summary>
	/// Length of the color markup starting at index: 3 for "[-]", 8 for "[RRGGBB]" (hex digits),
	/// 0 when there is none.
	/// </summary>
	static internal int ParseSymbol (string text, int index)
	{
		int length = text.Length;
		if (index + 2 < length && text[index] == '[' && text[index + 1] == '-' && text[index + 2] == ']') return 3;

		if (index + 7 < length && text[index] == '[' && text[index + 7] == ']')
		{
			for (int i = index + 1; i < index + 7; ++i)
				if (!System.Uri.IsHexDigit(text[i])) return 0;
			return 8;
		}
		return 0;
	}

	/// <summary>
	/// The text without its color markup.
	/// </summary>
	static public string StripSymbols (string text)
	{
		if (text == null) return null;
		System.Text.StringBuilder sb = new System.Text.StringBuilder(text.Length);

		for (int i = 0; i < text.Length; ++i)
		{
			int n = ParseSymbol(text, i);
			if (n > 0) i += n - 1;
			else sb.Append(text[i]);
		}
		return sb.ToString();
	}

	/// <summary>
	/// The nearest component of type T on the object or on one of its parents, or null.
	/// </summary>
	static public T FindInParents<T> (GameObject go) where T : Component
	{
		if (go == null) return null;

		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T comp = t.GetComponent<T>();
			if (comp != null) return comp;
		}
		return null;
	}

	/// <summary>
	/// The first active camera that draws the given layer, or null.
	/// </summary>
	static public Camera FindCameraForLayer (int layer)
	{
		int mask = 1 << layer;

		foreach (Object o in Object.FindObjectsOfType(typeof(Camera)))
		{
			Camera cam = o as Camera;
			if (cam != null && cam.enabled && (cam.cullingMask & mask) != 0) return cam;
		}
		return null;
	}

	/// <summary>
	/// Makes a copy of the prefab (an empty object when there is none) under the parent, with the
	/// parent's layer and an identity local position, rotation and scale.
	/// </summary>
	static public GameObject AddChild (GameObject parent, GameObject prefab)
	{
		GameObject go = (prefab != null) ? (GameObject)Object.Instantiate(prefab) : new GameObject();

		if (go != null && parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}
}
