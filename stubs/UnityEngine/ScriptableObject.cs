// Stand-in for the Unity engine (UnityEngine): ScriptableObject (base of GUISkin).
namespace UnityEngine
{
    public class ScriptableObject : Object
    {
    }
}
