// Stand-in for the Unity engine (UnityEngine): the host's extra API for input and for reading what the GUI drew.
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class Engine
    {
        /// <summary>The key is down in the next frame and let go at its end (GetKeyUp in the frame after).</summary>
        public static void PressKey(KeyCode key) { Input.Press(key); }

        /// <summary>The key is down from the next frame until ReleaseKey.</summary>
        public static void HoldKey(KeyCode key) { Input.Hold(key); }

        public static void ReleaseKey(KeyCode key) { Input.Release(key); }

        /// <summary>Input.GetAxis(name) returns v until set again.</summary>
        public static void SetAxis(string name, float v) { Input.SetAxis(name, v); }

        /// <summary>
        /// A click at GUI screen point x,y (origin top-left) in the next frame: mouse position set,
        /// mouse button 0 pressed, and the first GUI.Button/Toggle (or GUILayout.Button) whose rectangle
        /// (after GUI.matrix) holds the point answers it.
        /// </summary>
        public static void Click(float x, float y) { Input.Click(x, y); }

        /// <summary>Input.inputString in the next frame.</summary>
        public static void TypeText(string text) { Input.TypeText(text); }

        /// <summary>The texts GUI and GUILayout drew in the last completed frame, in drawing order.</summary>
        public static IReadOnlyList<string> GuiDrawn { get { return GUI.lastDrawn; } }

        /// <summary>The end points of the lines GL drew in the last completed frame (world space), two a line.</summary>
        public static IReadOnlyList<Vector3> GlLines { get { return GL.lastLines; } }
    }
}
