using UnityEngine;

/// <summary>
/// Script that adjusts all shaders demanding the specified quality level.
/// </summary>

[AddComponentMenu("NGUI/Examples/Shader Quality"), ExecuteInEditMode]
public class ShaderQuality : MonoBehaviour
{
	int mLOD = 600;

	/// <summary>
	/// Matches the shader LOD cap to the quality level: level 0 gives 100, level 5 gives 600.
	/// </summary>
	void Update ()
	{
		int lod = (QualitySettings.GetQualityLevel() + 1) * 100;

		// The global value is written only when the level changes, not every frame.
		if (mLOD != lod)
		{
			mLOD = lod;
			Shader.globalMaximumLOD = mLOD;
		}
	}
}
