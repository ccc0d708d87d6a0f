// Stand-in for the Unity engine (UnityEngine): ParticleEmitter (legacy particles), a data holder.
namespace UnityEngine
{
	public sealed class ParticleEmitter : Component
	{
		public bool emit { get; set; } = true;
	}
}
