using UnityEngine;

/// <summary>
/// Very simple example script that sets the attached widget's color depending on the passed string.
/// </summary>

[AddComponentMenu("NGUI/Examples/Set Color on Selection"), RequireComponent(typeof(UIWidget)), ExecuteInEditMode]
public class SetColorOnSelection : MonoBehaviour
{
	UIWidget mWidget;

	/// <summary>
	/// Receives the choice as a string; any value not listed here leaves the color unchanged.
	/// </summary>
	void OnSelectionChange (string val)
	{
		// The widget is fetched lazily, because with ExecuteInEditMode this can run before any
		// setup.
		if (mWidget == null) mWidget = GetComponent<UIWidget>();

		switch (val)
		{
			case "White":   mWidget.color = Color.white;   break;
			case "Red":     mWidget.color = Color.red;     break;
			case "Green":   mWidget.color = Color.green;   break;
			case "Blue":    mWidget.color = Color.blue;    break;
			case "Yellow":  mWidget.color = Color.yellow;  break;
			case "Cyan":    mWidget.color = Color.cyan;    break;
			case "Magenta": mWidget.color = Color.magenta; break;
		}
	}
}
