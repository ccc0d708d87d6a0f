// Stand-in for the NGUI UI kit: UISprite, a widget showing one named sprite of an atlas.
using UnityEngine;

/// <summary>
/// Keeps the name of the sprite it shows. There is no atlas, so the sprite has no pixel size:
/// MakePixelPerfect only rounds the position.
/// </summary>
public class UISprite : UIWidget
{
	[SerializeField] string mSpriteName;

	/// <summary>
	/// Name of the sprite shown.
	/// </summary>
	public string spriteName
	{
		get { return mSpriteName; }
		set { if (mSpriteName != value) { mSpriteName = value; MarkAsChanged(); } }
	}
}
