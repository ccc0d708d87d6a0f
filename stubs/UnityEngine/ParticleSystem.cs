// Stand-in for the Unity engine (UnityEngine): ParticleSystem, a data holder (no particles are made).
namespace UnityEngine
{
	public sealed class ParticleSystem : Component
	{
		public bool enableEmission { get; set; } = true;
		public float emissionRate { get; set; } = 10f;
		public float startSpeed { get; set; } = 5f;
	}
}
