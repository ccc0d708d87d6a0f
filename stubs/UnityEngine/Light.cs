// Stand-in for the Unity engine (UnityEngine): Light, a data holder (nothing is lit).
namespace UnityEngine
{
	public sealed class Light : Behaviour
	{
		public Color color { get; set; } = Color.white;
	}
}
