// Stand-in for the HOTween tweening plug-in: only the setup calls WaypointManager makes, which
// store their flags. No tween is run.
namespace Holoville.HOTween {

	public static class HOTween {

		public static bool showPathGizmos;

		internal static bool initialized;
		internal static bool[] initFlags = new bool[3];
		internal static bool overwriteManagerEnabled;

		public static void Init(bool flag0, bool flag1, bool flag2) {
			initialized = true;
			initFlags = new bool[] { flag0, flag1, flag2 };
		}

		public static void EnableOverwriteManager() {
			overwriteManagerEnabled = true;
		}
	}
}
