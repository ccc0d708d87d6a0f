// The game's own constant holder Minotro (its text was not shipped): the component names that
// Minimap_Builder adds to and reads from the minimap object, as its casts and comments name them.

/// <summary>
/// Component names for the minimap object built by Minimap_Builder.
/// </summary>
public static class Minotro
{
	/// <summary>
	/// The filter that holds the minimap mesh (read back and cast to MeshFilter).
	/// </summary>
	public const string mMeshFilter = "MeshFilter";

	/// <summary>
	/// The collider added with the filter.
	/// </summary>
	public const string mBoxCollider = "BoxCollider";

	/// <summary>
	/// The collider on the mesh, added when more components are asked for.
	/// </summary>
	public const string mMeshCollider = "MeshCollider";
}
