// Stand-in for the Unity engine (UnityEngine): GL, immediate-mode drawing; records nothing, draws nothing.
namespace UnityEngine
{
	public sealed class GL
	{
		public const int LINES = 1;

		public static void PushMatrix() { }
		public static void PopMatrix() { }
		public static void MultMatrix(Matrix4x4 mat) { }
		public static void Begin(int mode) { }
		public static void End() { }
		public static void Color(Color c) { }
		public static void Vertex(Vector3 v) { }
	}
}
