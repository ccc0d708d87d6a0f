// Stand-in for the Unity engine (UnityEngine): Screen, the simulated screen (1280x800 until
// SetResolution), and Resolution.
namespace UnityEngine
{
	public struct Resolution
	{
		public int width { get; set; }
		public int height { get; set; }
		public int refreshRate { get; set; }
	}

	public sealed class Screen
	{
		static int s_Width = 1280;
		static int s_Height = 800;

		public static int width { get { return s_Width; } }
		public static int height { get { return s_Height; } }

		public static bool fullScreen { get; set; }
		public static bool showCursor { get; set; } = true;

		/// <summary>Engine.Reset: the screen as at start (1280x800, windowed, cursor shown).</summary>
		internal static void ResetState()
		{
			s_Width = 1280;
			s_Height = 800;
			fullScreen = false;
			showCursor = true;
		}

		/// <summary>The sizes the simulated display offers, smallest first.</summary>
		public static Resolution[] resolutions
		{
			get
			{
				return new Resolution[]
				{
					Make(640, 480), Make(800, 600), Make(1024, 768), Make(1280, 720),
					Make(1280, 800), Make(1366, 768), Make(1600, 900), Make(1920, 1080)
				};
			}
		}

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			s_Width = width;
			s_Height = height;
			fullScreen = fullscreen;
		}

		static Resolution Make(int w, int h)
		{
			Resolution r = new Resolution();
			r.width = w;
			r.height = h;
			r.refreshRate = 60;
			return r;
		}
	}
}
