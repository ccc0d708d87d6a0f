/*
 * Merges several meshes or sub-meshes into one new Mesh, baking each instance's matrix into its
 * positions, normals and tangents. Combine first sums vertex counts and, when strips are
 * requested, strip lengths plus stitching indices. If a sub-mesh gives an empty strip, strips are
 * turned off and triangle index counts are summed instead. Each vertex attribute is then filled in
 * its own pass, and each pass resets a shared offset that the private copy helpers advance by one
 * mesh's vertex count. Finally, the indices are appended, shifted by the running vertex offset;
 * entries without a mesh are skipped in every pass.
 */
using UnityEngine;

public class MeshCombineUtility {
	public struct MeshInstance {
		public Mesh mesh;
		public int subMeshIndex;
		public Matrix4x4 transform;
	}

	public static Mesh Combine (MeshCombineUtility.MeshInstance[] combines, bool generateStrips) {
		int vertexcount = 0;
		int indexcount = 0;
		int triStripIndexCount = 0;
		foreach (var combine in combines) {
			if (combine.mesh) {
				// Collect vertex and index counts
				vertexcount += combine.mesh.vertexCount;
				if (generateStrips) {
					int len = combine.mesh.GetTriangleStrip(combine.subMeshIndex).Length;
					if (len == 0) {
						// cannot initialize triangle strip from subMesh (not a tri-mesh?)
						generateStrips = false;
					} else {
						// stitch the triangles together by repeating the last and next first indices (hence the +2)
						if (triStripIndexCount != 0)
							triStripIndexCount += ((triStripIndexCount & 1) == 1) ? 3 : 2;
						triStripIndexCount += len;
					}
				}
			}
		}
		// Triangle counts are summed only when no strip will be built, so the triangles array is
		// empty in strip mode.
		if (!generateStrips) {
			foreach (var combine in combines) {
				if (combine.mesh)
					indexcount += combine.mesh.GetTriangles(combine.subMeshIndex).Length;
			}
		}

		Vector3[] vertices = new Vector3[vertexcount];
		Vector3[] normals = new Vector3[vertexcount];
		Vector4[] tangents = new Vector4[vertexcount];
		Vector2[] uv = new Vector2[vertexcount];
		Vector2[] uv1 = new Vector2[vertexcount];
		int[] triangles = new int[indexcount];
		int[] triStrip = new int[triStripIndexCount];

		int offset = 0;
		foreach (var combine in combines) {
			if (combine.mesh)
				Copy(combine.mesh.vertexCount, combine.mesh.vertices, vertices, ref offset, combine.transform);
		}

		offset = 0;
		foreach (var combine in combines) {
			if (combine.mesh)
			{
				// Normals use the inverse transpose so they stay perpendicular to surfaces under
				// non-uniform scale.
				Matrix4x4 transformInvTranspose = combine.transform.inverse.transpose;
				CopyNormal (combine.mesh.vertexCount, combine.mesh.normals, normals, ref offset, transformInvTranspose);
			}
		}

		offset = 0;
		foreach (var combine in combines) {
			if (combine.mesh)
			{
				Matrix4x4 transformInvTranspose = combine.transform.inverse.transpose;
				CopyTangents (combine.mesh.vertexCount, combine.mesh.tangents, tangents, ref offset, transformInvTranspose);
			}
		}

		offset = 0;
		foreach (var combine in combines) {
			if (combine.mesh)
				Copy(combine.mesh.vertexCount, combine.mesh.uv, uv, ref offset);
		}

		offset = 0;
		foreach (var combine in combines) {
			if (combine.mesh)
				Copy(combine.mesh.vertexCount, combine.mesh.uv1, uv1, ref offset);
		}

		int triangleoffset = 0;
		int triStripOffset = 0;
		int vertexoffset = 0;
		foreach (var combine in combines) {
			if (combine.mesh) {
				if (generateStrips) {
					int[] strip = combine.mesh.GetTriangleStrip(combine.subMeshIndex);
					if (triStripOffset != 0) {
						// Degenerate indices join strips while keeping winding parity: after a
						// 5-index strip (odd) three are added, so the next strip starts at index
						// 8; after a 4-index strip (even) only two are added.
						if ((triStripOffset & 1) == 1) {
							// duplicate the strip's first index
							triStrip[triStripOffset] = triStrip[triStripOffset - 1];
							// insert an extra index to keep winding correctly
							triStrip[triStripOffset + 1] = strip[0] + vertexoffset;
							// duplicate the strip's start index
							triStrip[triStripOffset + 2] = strip[0] + vertexoffset;
							triStripOffset += 3;
						} else {
							// duplicate the strip's first index
							triStrip[triStripOffset] = triStrip[triStripOffset - 1];
							// duplicate the strip's start index
							triStrip[triStripOffset + 1] = strip[0] + vertexoffset;
							triStripOffset += 2;
						}
					}
					for (int j = 0; j < strip.Length; j++)
						triStrip[j + triStripOffset] = strip[j] + vertexoffset;
					triStripOffset += strip.Length;
				} else {
					int[] triangle = combine.mesh.GetTriangles(combine.subMeshIndex);
					for (int j = 0;j < triangle.Length;j++)
						triangles[j+triangleoffset] = triangle[j] + vertexoffset;

					triangleoffset += triangle.Length;
				}

				// Shifts later indices into this mesh's vertex block: if the first mesh has 24
				// vertices, the second mesh's index 0 becomes 24.
				vertexoffset += combine.mesh.vertexCount;
			}
		}

		Mesh mesh = new Mesh();
		mesh.name = "Combined Mesh";
		mesh.vertices = vertices;
		mesh.normals = normals;
		mesh.uv = uv;
		mesh.uv1 = uv1;
		mesh.tangents = tangents;
		// The whole stitched strip goes into sub-mesh 0, so input sub-mesh boundaries are not
		// kept.
		if (generateStrips)
			mesh.SetTriangleStrip(triStrip, 0);
		else
			mesh.triangles = triangles;
		return mesh;
	}
	
	/// <summary>
	/// Offset advances by vertexcount, not src.Length, so every block stays aligned with its
	/// vertices even when an attribute array is shorter; unfilled slots keep their default zero
	/// values.
	/// </summary>
	private static void Copy (int vertexcount, Vector3[] src, Vector3[] dst, ref int offset, Matrix4x4 transform) {
		for (int i=0;i<src.Length;i++) {
			dst[i + offset] = transform.MultiplyPoint(src[i]);
		}
		offset += vertexcount;
	}

	private static void CopyNormal (int vertexcount, Vector3[] src, Vector3[] dst, ref int offset, Matrix4x4 transform) {
		for (int i=0;i<src.Length;i++) {
			dst[i + offset] = transform.MultiplyVector(src[i]).normalized;
		}
		offset += vertexcount;
	}
	
	private static void Copy (int vertexcount, Vector2[] src, Vector2[] dst, ref int offset) {
		for (int i=0;i<src.Length;i++)
			dst[i + offset] = src[i];
		offset += vertexcount;
	}

	private static void CopyTangents (int vertexcount, Vector4[] src, Vector4[] dst, ref int offset, Matrix4x4 transform) {
		for (int i=0;i<src.Length;i++) {
			Vector4 p = src[i];
			Vector3 t = new Vector3(p.x, p.y, p.z);
			t = transform.MultiplyVector(t).normalized;
			// Only the xyz direction is transformed and renormalized; the original w component is
			// carried over unchanged.
			dst[i + offset] = new Vector4(t.x, t.y, t.z, p.w);
		}
		offset += vertexcount;
	}
}
