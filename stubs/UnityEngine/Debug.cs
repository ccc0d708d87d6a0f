// Stand-in for the Unity engine (UnityEngine): Debug (each log call prints one line through Engine.Output).
using System;

namespace UnityEngine
{
    public sealed class Debug
    {
        public static void Log(object message) { Write("", message); }
        public static void LogWarning(object message) { Write("Warning: ", message); }
        public static void LogError(object message) { Write("Error: ", message); }
        public static void LogError(object message, Object context) { Write("Error: ", message); }

        public static void DrawLine(Vector3 start, Vector3 end) { }

        public static void Break() { }

        // An exception thrown by a script's message: logged, and the frame goes on, as in Unity.
        internal static void LogException(Exception e)
        {
            string where = e.TargetSite != null && e.TargetSite.DeclaringType != null
                ? " (at " + e.TargetSite.DeclaringType.Name + "." + e.TargetSite.Name + ")" : "";
            Write("Exception: ", e.GetType().Name + ": " + e.Message + where);
        }

        private static void Write(string prefix, object message)
        {
            string text = message == null || (message is Object && (Object)message == null) ? "Null" : message.ToString();
            text = text.Replace("\r\n", "\\n").Replace("\n", "\\n").Replace("\r", "\\n");
            Action<string> output = Engine.Output;
            if (output != null) output(prefix + text);
        }
    }
}
