// Stand-in for the Unity engine (UnityEngine): Application (levels from the host's scene list, Quit, platform).
using System;

namespace UnityEngine
{
    public sealed class Application
    {
        internal static int s_loadedLevel;
        internal static string s_loadedLevelName = "";

        public static void LoadLevel(int index)
        {
            Engine.RequestLoad(index);
        }

        public static void LoadLevel(string name)
        {
            Engine.RequestLoad(Engine.SceneIndex(name), name);
        }

        public static int loadedLevel { get { return s_loadedLevel; } }
        public static string loadedLevelName { get { return s_loadedLevelName; } }
        public static bool isEditor { get { return false; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.WindowsPlayer; } }
        public static string dataPath { get { return Environment.CurrentDirectory; } }

        public static bool CanStreamedLevelBeLoaded(string levelName) { return true; }
        public static float GetStreamProgressForLevel(string levelName) { return 1f; }
        public static void CaptureScreenshot(string filename) { }

        public static void Quit()
        {
            if (Engine.QuitRequested) return;
            Engine.QuitRequested = true;
            Engine.Broadcast(Engine.Msg.OnApplicationQuit);
        }
    }
}
