/*
 * Draws a mesh's triangle edges as GL lines over a flat-color fill. Start puts the fill material
 * on the MeshRenderer, creates a hidden line material, and collects edges from the MeshFilter's
 * shared mesh into the lines list, skipping duplicates. OnRenderObject then draws that list in the
 * object's local space after each camera render, and OnDestroy frees the line material.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class WireFrameRenderer : MonoBehaviour
{
	public Color wireColor;
	public Color fillColor;
	
	public bool drawTopEdge = true;
	public bool drawLeftEdge = true;
	public bool drawRightEdge = true;
	
	/// <summary>
	/// This sets how many edges of each triangle are kept: 3 adds all three, 2 the first two, and 1
	/// only the first; any other value adds none, which leaves the lines list empty.
	/// </summary>
	public int drawType = 3; // 1 = render point, 2 = Render Edge, 3 = Render Face
	
	public class Line 
	{ 
		public Vector3 A, B;

		public Line(Vector3 a, Vector3 b)
		{
			A = a;
			B = b;
		}
					
		/// <summary>
		/// Equality ignores direction, so a line from a to b equals one from b to a; this is what
		/// lets AddLine drop the edge that two adjacent triangles share.
		/// </summary>
		public static bool operator ==(Line lA, Line lB)
		{
			if(lA.A == lB.A && lA.B == lB.B)
				return true;
			if(lA.A == lB.B && lA.B == lB.A)
				return true;
			
			return false;
		}
		
		public static bool operator !=(Line lA, Line lB)
		{
			return !(lA == lB);
		}
	}
	
	public MeshRenderer meshRenderer;
	readonly List<Line> lines = new List<Line>();
	Vector3[] verts;
	Material lineMat;
		
	public void Start()
	{	
		// Attempt to find a mesh renderer if one doesn't exist
		meshRenderer = gameObject.GetComponent<MeshRenderer>();
		if (meshRenderer == null) meshRenderer = gameObject.AddComponent<MeshRenderer>();
		// Each edge flag that is false adds one Cull Back command to the inline fill shader's
		// pass.
		meshRenderer.material = new Material(
			"Shader \"Flat Color\" { " +
			"SubShader { Pass { " +
				(!drawTopEdge ? "Cull Back " : " ") + (!drawLeftEdge ? "Cull Back " : " ") + (!drawRightEdge ? "Cull Back " : " ") +
				"Material { Diffuse (1,1,1,0.5) } " +
			"} } }"
		);

		// Get some debug lines ready
		lineMat = new Material("Shader \"Lines/Colored Blended\" {" +
			"SubShader { Pass { " +
			"   BindChannels { Bind \"Color\",color } " +
			"  Blend OneMinusDstColor one " +
			"  ZWrite Off Cull Off Fog { Mode Off } " +
			"} } }");
		
		// Hidden and unsaved, so the runtime line material never shows in the hierarchy or gets
		// written to the scene; it goes with this component (OnDestroy).
		lineMat.hideFlags = HideFlags.HideAndDontSave;
		lineMat.shader.hideFlags = HideFlags.HideAndDontSave;
		
		MeshFilter meshFilter = this.GetComponent<MeshFilter>();
		Mesh mesh = meshFilter.sharedMesh;
		Vector3[] verts = mesh.vertices;
		int[] tris = mesh.triangles;
		
		// Triangles come as index triples, so triangle i uses tris[3i], tris[3i+1] and tris[3i+2];
		// for example, i = 2 reads entries 6, 7 and 8.
		for(int i = 0; i < tris.Length/3; i++)
		{
			int index = i * 3;
			
			Line l1 = new Line(verts[tris[index]], verts[tris[index + 1]]);
			Line l2 = new Line(verts[tris[index + 1]], verts[tris[index + 2]]);
			Line l3 = new Line(verts[tris[index + 2]], verts[tris[index]]);
			
			switch(drawType)
			{
			case 3:		// Face
				AddLine(l1);
				AddLine(l2);
				AddLine(l3);
				break;
			
			case 2:		// Edge
				AddLine(l1);
				AddLine(l2);
				break;
				
			case 1:		// Point
				AddLine(l1);
				break;
			default: break;
			}
		}
	}

	public void AddLine(Line l)
	{
		// Each new line is compared with every stored line, so adding n lines costs on the order
		// of n squared comparisons.
		bool found = lines.Any(_line => {
			return l == _line;
		});

		if(!found)
			lines.Add(l);
	}
	
	void OnDestroy()
	{
		Destroy(lineMat);
	}

	public void OnRenderObject()
	{		
		// Set the color of the material
		meshRenderer.sharedMaterial.color = fillColor;
		
		lineMat.SetPass(0);
		GL.PushMatrix();
		// Lines hold mesh-local vertex positions, so this matrix places them where the object is
		// in world space.
		GL.MultMatrix (transform.localToWorldMatrix);
		// Draw lines
		GL.Begin (GL.LINES);
			GL.Color(wireColor);
			
			foreach(Line l in lines)
			{
				GL.Vertex(l.A);
				GL.Vertex(l.B);
			}
		GL.End ();
		GL.PopMatrix();
	}
}
