// Stand-in for the Unity engine (UnityEngine): Event, the GUI event that OnGUI handles. The stand-in
// calls OnGUI once a frame, for the repaint, so the current event is always a repaint.
namespace UnityEngine
{
	public enum EventType
	{
		Repaint = 7
	}

	public sealed class Event
	{
		static readonly Event s_Current = new Event();

		public static Event current { get { return s_Current; } }

		public EventType type { get { return EventType.Repaint; } }
	}
}
