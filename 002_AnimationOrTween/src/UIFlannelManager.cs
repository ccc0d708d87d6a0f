using UnityEngine;

/// <summary>
/// The board UI that the main menu manager keeps a reference to (boardUI). Nothing calls into it.
/// </summary>
public class UIFlannelManager : MonoBehaviour {
}
