// Stand-in for the Unity engine (UnityEngine): Sprite, an empty holder (the scripts only declare a field of it).
namespace UnityEngine
{
	public sealed class Sprite : Object
	{
	}
}
