// Stand-in for the Unity engine (UnityEngine): Skybox, the component that holds a camera's sky material.
namespace UnityEngine
{
	public sealed class Skybox : Behaviour
	{
		public Material material { get; set; }
	}
}
