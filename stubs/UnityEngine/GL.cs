// Stand-in for the Unity engine (UnityEngine): GL, immediate-mode drawing; nothing is drawn, the lines of a frame are kept
// (their end points in world space, after the pushed matrices) for the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GL
	{
		public const int LINES = 1;

		static Matrix4x4 s_matrix = Matrix4x4.identity;
		static readonly Stack<Matrix4x4> s_stack = new Stack<Matrix4x4>();
		static int s_mode;
		static List<Vector3> s_drawing = new List<Vector3>();
		internal static IReadOnlyList<Vector3> lastLines = new List<Vector3>();

		public static void PushMatrix() { s_stack.Push(s_matrix); }
		public static void PopMatrix() { if (s_stack.Count > 0) s_matrix = s_stack.Pop(); }
		public static void MultMatrix(Matrix4x4 mat) { s_matrix = s_matrix * mat; }
		public static void Begin(int mode) { s_mode = mode; }
		public static void End() { s_mode = 0; }
		public static void Color(Color c) { }

		public static void Vertex(Vector3 v)
		{
			if (s_mode == LINES) s_drawing.Add(s_matrix.MultiplyPoint(v));
		}

		// Frame loop: around the scripts' OnRenderObject.
		internal static void BeginFrame()
		{
			s_matrix = Matrix4x4.identity;
			s_stack.Clear();
			s_mode = 0;
			s_drawing = new List<Vector3>();
		}

		internal static void EndFrame()
		{
			lastLines = s_drawing.AsReadOnly();
		}
	}
}
