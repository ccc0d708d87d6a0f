// Stand-in for the Unity engine (UnityEngine): AudioClip, a silent clip with a name and a length in seconds.
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		/// <summary>Seconds; set by the host (internals access) when it makes a placeholder clip.</summary>
		public float length { get; internal set; }
	}
}
