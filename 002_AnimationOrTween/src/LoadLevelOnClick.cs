using UnityEngine;

/// <summary>
/// Attach to buttons / widgets to load a specified level.
/// </summary>

[AddComponentMenu("NGUI/Examples/Load Level On Click")]
public class LoadLevelOnClick : MonoBehaviour
{
	public string levelName;

	/// <summary>
	/// NGUI sends OnClick. An empty name does nothing.
	/// </summary>
	void OnClick() { if (!string.IsNullOrEmpty(levelName)) Application.LoadLevel(levelName);  }
}
