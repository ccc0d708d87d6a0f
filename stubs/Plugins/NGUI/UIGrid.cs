// Stand-in for the NGUI UI kit: UIGrid, which lays its children out in a row of equal cells.
using UnityEngine;

/// <summary>
/// Places its active children left to right, cellWidth apart, on Start and again at the next
/// Update after repositionNow is set.
/// </summary>
public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f;

	/// <summary>
	/// Set to lay the children out again in the next Update.
	/// </summary>
	public bool repositionNow = false;

	void Start ()
	{
		Reposition();
	}

	void Update ()
	{
		if (!repositionNow) return;
		repositionNow = false;
		Reposition();
	}

	public void Reposition ()
	{
		int x = 0;

		foreach (Transform child in transform)
		{
			if (!child.gameObject.activeInHierarchy) continue;
			child.localPosition = new Vector3(cellWidth * x, 0f, child.localPosition.z);
			x++;
		}
	}
}
