// Stand-in for the Unity engine (UnityEngine): Shader, a named shader (no rendering).
namespace UnityEngine
{
	public sealed class Shader : Object
	{
		public static int globalMaximumLOD { get; set; } = int.MaxValue;

		/// <summary>A shader with that name (every name is found).</summary>
		public static Shader Find(string name)
		{
			Shader shader = new Shader();
			shader.name = name;
			return shader;
		}
	}
}
