// Stand-in for the Unity engine (UnityEngine): Application (levels from the host's scene list, Quit, platform,
// blank screenshots).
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

        // A registered scene is all there at once; a name that is none can't be loaded.
        public static bool CanStreamedLevelBeLoaded(string levelName) { return Engine.SceneIndex(levelName) >= 0; }
        public static float GetStreamProgressForLevel(string levelName) { return CanStreamedLevelBeLoaded(levelName) ? 1f : 0f; }

        // Nothing is rendered: the shot is a blank PNG of the screen's size.
        public static void CaptureScreenshot(string filename)
        {
            // Rows of a filter byte and black RGB pixels, in the chunks of a PNG file.
            System.IO.MemoryStream rows = new System.IO.MemoryStream();
            using (System.IO.Compression.ZLibStream z = new System.IO.Compression.ZLibStream(rows, System.IO.Compression.CompressionLevel.Fastest))
                for (int y = 0; y < Screen.height; y++) z.Write(new byte[1 + Screen.width * 3]);
            byte[] header = new byte[13];
            System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(header, Screen.width);
            System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), Screen.height);
            header[8] = 8;
            header[9] = 2;
            using (System.IO.FileStream file = System.IO.File.Create(filename))
            {
                file.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
                WriteChunk(file, "IHDR", header);
                WriteChunk(file, "IDAT", rows.ToArray());
                WriteChunk(file, "IEND", new byte[0]);
            }
        }

        static void WriteChunk(System.IO.Stream file, string type, byte[] data)
        {
            byte[] typed = new byte[4 + data.Length];
            System.Text.Encoding.ASCII.GetBytes(type, 0, 4, typed, 0);
            data.CopyTo(typed, 4);
            byte[] number = new byte[4];
            System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(number, data.Length);
            file.Write(number);
            file.Write(typed);
            System.Buffers.Binary.BinaryPrimitives.WriteUInt32BigEndian(number, System.IO.Hashing.Crc32.HashToUInt32(typed));
            file.Write(number);
        }

        public static void Quit()
        {
            if (Engine.QuitRequested) return;
            Engine.QuitRequested = true;
            Engine.Broadcast(Engine.Msg.OnApplicationQuit);
        }
    }
}
