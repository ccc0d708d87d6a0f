// Stand-in for the Unity engine (UnityEngine): Mesh, vertex data and triangles kept as arrays (no rendering).
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Mesh : Object
	{
		Vector3[] m_Vertices = new Vector3[0];
		Vector3[] m_Normals = new Vector3[0];
		Vector4[] m_Tangents = new Vector4[0];
		Vector2[] m_UV = new Vector2[0];
		Vector2[] m_UV1 = new Vector2[0];
		Color[] m_Colors = new Color[0];
		// Per sub-mesh: the triangle list, and the strip when it was given as one.
		List<int[]> m_Triangles = new List<int[]> { new int[0] };
		List<int[]> m_Strips = new List<int[]> { null };
		Bounds m_Bounds;

		/// <summary>The mesh filter that made this mesh as its own copy (see MeshFilter.mesh).</summary>
		internal MeshFilter owner;

		public Mesh()
		{
			name = "";
		}

		/// <summary>A copy of source's data, for MeshFilter.mesh.</summary>
		internal Mesh(Mesh source)
		{
			name = source.name;
			m_Vertices = (Vector3[])source.m_Vertices.Clone();
			m_Normals = (Vector3[])source.m_Normals.Clone();
			m_Tangents = (Vector4[])source.m_Tangents.Clone();
			m_UV = (Vector2[])source.m_UV.Clone();
			m_UV1 = (Vector2[])source.m_UV1.Clone();
			m_Colors = (Color[])source.m_Colors.Clone();
			m_Triangles = new List<int[]>();
			foreach (int[] t in source.m_Triangles)
				m_Triangles.Add((int[])t.Clone());
			m_Strips = new List<int[]>();
			foreach (int[] s in source.m_Strips)
				m_Strips.Add(s == null ? null : (int[])s.Clone());
			m_Bounds = source.m_Bounds;
		}

		// The array properties hand out and take copies, as Unity does.
		public Vector3[] vertices
		{
			get { return (Vector3[])m_Vertices.Clone(); }
			set { m_Vertices = value == null ? new Vector3[0] : (Vector3[])value.Clone(); }
		}

		public Vector3[] normals
		{
			get { return (Vector3[])m_Normals.Clone(); }
			set { m_Normals = value == null ? new Vector3[0] : (Vector3[])value.Clone(); }
		}

		public Vector4[] tangents
		{
			get { return (Vector4[])m_Tangents.Clone(); }
			set { m_Tangents = value == null ? new Vector4[0] : (Vector4[])value.Clone(); }
		}

		public Vector2[] uv
		{
			get { return (Vector2[])m_UV.Clone(); }
			set { m_UV = value == null ? new Vector2[0] : (Vector2[])value.Clone(); }
		}

		/// <summary>The second UV set (the same as uv2).</summary>
		public Vector2[] uv1
		{
			get { return (Vector2[])m_UV1.Clone(); }
			set { m_UV1 = value == null ? new Vector2[0] : (Vector2[])value.Clone(); }
		}

		public int vertexCount { get { return m_Vertices.Length; } }

		public int subMeshCount
		{
			get { return m_Triangles.Count; }
			set
			{
				while (m_Triangles.Count < value)
				{
					m_Triangles.Add(new int[0]);
					m_Strips.Add(null);
				}
				if (value >= 0 && m_Triangles.Count > value)
				{
					m_Triangles.RemoveRange(value, m_Triangles.Count - value);
					m_Strips.RemoveRange(value, m_Strips.Count - value);
				}
			}
		}

		/// <summary>All sub-meshes' triangles; setting makes a single sub-mesh and, as in Unity, recalculates the bounds.</summary>
		public int[] triangles
		{
			get
			{
				List<int> all = new List<int>();
				foreach (int[] t in m_Triangles)
					all.AddRange(t);
				return all.ToArray();
			}
			set
			{
				m_Triangles = new List<int[]> { value == null ? new int[0] : (int[])value.Clone() };
				m_Strips = new List<int[]> { null };
				RecalculateBounds();
			}
		}

		public int[] GetTriangles(int submesh)
		{
			return (int[])m_Triangles[submesh].Clone();
		}

		/// <summary>
		/// The strip given with SetTriangleStrip; a sub-mesh given as a triangle list has none here and
		/// gives an empty array (callers then fall back to GetTriangles).
		/// </summary>
		public int[] GetTriangleStrip(int submesh)
		{
			int[] strip = m_Strips[submesh];
			return strip == null ? new int[0] : (int[])strip.Clone();
		}

		/// <summary>Keeps the strip and its triangle list (degenerate triangles left out).</summary>
		public void SetTriangleStrip(int[] triangles, int submesh)
		{
			if (submesh >= subMeshCount)
				subMeshCount = submesh + 1;
			m_Strips[submesh] = (int[])triangles.Clone();
			List<int> list = new List<int>();
			for (int i = 0; i + 2 < triangles.Length; i++)
			{
				int a = triangles[i], b = triangles[i + 1], c = triangles[i + 2];
				if (a == b || b == c || a == c)
					continue;
				// Every other triangle of a strip has its winding flipped.
				if ((i & 1) == 0)
					list.AddRange(new[] { a, b, c });
				else
					list.AddRange(new[] { b, a, c });
			}
			m_Triangles[submesh] = list.ToArray();
		}

		public Bounds bounds
		{
			get { return m_Bounds; }
			set { m_Bounds = value; }
		}

		public void RecalculateBounds()
		{
			m_Bounds = VertexBounds();
		}

		/// <summary>The box around the vertices (an empty box at the origin when there are none).</summary>
		internal Bounds VertexBounds()
		{
			if (m_Vertices.Length == 0)
				return new Bounds(Vector3.zero, Vector3.zero);
			Bounds b = new Bounds(m_Vertices[0], Vector3.zero);
			for (int i = 1; i < m_Vertices.Length; i++)
				b.Encapsulate(m_Vertices[i]);
			return b;
		}

		/// <summary>Each vertex normal is the normalized sum of the face normals around it.</summary>
		public void RecalculateNormals()
		{
			Vector3[] n = new Vector3[m_Vertices.Length];
			foreach (int[] tris in m_Triangles)
			{
				for (int i = 0; i + 2 < tris.Length; i += 3)
				{
					int a = tris[i], b = tris[i + 1], c = tris[i + 2];
					if (a >= n.Length || b >= n.Length || c >= n.Length)
						continue;
					Vector3 face = Vector3.Cross(m_Vertices[b] - m_Vertices[a], m_Vertices[c] - m_Vertices[a]);
					n[a] += face;
					n[b] += face;
					n[c] += face;
				}
			}
			for (int i = 0; i < n.Length; i++)
				n[i] = n[i].normalized;
			m_Normals = n;
		}
	}
}
