// Stand-in for the Unity engine (UnityEngine): Input, keyboard, mouse and axis state that the host sets
// through Engine.PressKey/HoldKey/ReleaseKey/SetAxis/Click/TypeText.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// State is set by the host between frames and read by the scripts during the next frame;
    /// Input.EndFrame (end of every frame) clears what lasts one frame only.
    /// Keys: a held key is GetKey; GetKeyDown is true in the first frame it is held, GetKeyUp in the
    /// first frame after it was let go. Mouse buttons are the keys Mouse0..Mouse6.
    /// Axes: GetAxis/GetAxisRaw return the value the host set with Engine.SetAxis (0 if never set);
    /// no key feeds an axis.
    /// Buttons: there is no input manager. A button of name N is held when the host holds a key of
    /// that name (the names of GetKey(string), e.g. "space", "left shift", "a") or when the axis N is
    /// not zero; GetButtonDown/Up are the frames where that starts or ends.
    /// </summary>
    public sealed class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
        // Keys given by Engine.PressKey: let go at the end of the frame that saw them go down.
        static readonly HashSet<KeyCode> releaseAfterFrame = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly Dictionary<string, float> axesLastFrame = new Dictionary<string, float>();
        static Vector3 m_mousePosition;
        static string m_inputString = "";

        // The click of this frame (GUI coordinates, origin top-left), consumed by GUI.EndFrame.
        internal static bool clickPending;
        internal static float clickX, clickY;

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }

        public static bool GetKeyUp(string name) { return GetKeyUp(KeyFromName(name)); }

        public static float GetAxis(string axisName) { return AxisValue(axes, axisName); }

        public static bool GetButtonUp(string buttonName)
        {
            return GetKeyUp(buttonName)
                || (AxisValue(axes, buttonName) == 0f && AxisValue(axesLastFrame, buttonName) != 0f);
        }

        public static bool anyKeyDown { get { return down.Count > 0; } }

        /// <summary>Pixels, origin bottom-left (Unity's screen space).</summary>
        public static Vector3 mousePosition { get { return m_mousePosition; } }

        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }

        public static string inputString { get { return m_inputString; } }

        /// <summary>No joystick is connected.</summary>
        public static string[] GetJoystickNames() { return new string[0]; }

        // ---- set by Engine (the host) ----

        internal static void Press(KeyCode key)
        {
            Hold(key);
            releaseAfterFrame.Add(key);
        }

        internal static void Hold(KeyCode key)
        {
            if (held.Add(key)) down.Add(key);
        }

        internal static void Release(KeyCode key)
        {
            if (held.Remove(key)) up.Add(key);
        }

        internal static void SetAxis(string name, float value) { axes[name] = value; }

        internal static void Click(float x, float y)
        {
            m_mousePosition = new Vector3(x, Screen.height - y, 0f);
            Press(KeyCode.Mouse0);
            clickPending = true;
            clickX = x;
            clickY = y;
        }

        internal static void TypeText(string text) { m_inputString += text; }

        // ---- frame loop hooks ----

        /// <summary>End of frame: keys down/up, typed text and the click last one frame.</summary>
        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
            foreach (KeyCode key in releaseAfterFrame) Release(key);
            releaseAfterFrame.Clear();
            axesLastFrame.Clear();
            foreach (KeyValuePair<string, float> pair in axes) axesLastFrame[pair.Key] = pair.Value;
            m_inputString = "";
            clickPending = false;
        }

        /// <summary>
        /// Engine.Reset: no key held, axes 0, mouse at 0. Also resets the other static state of the
        /// physics, audio and GUI stand-ins (gravity, contacts, listener volume, GUI record).
        /// </summary>
        internal static void ResetAll()
        {
            held.Clear();
            down.Clear();
            up.Clear();
            releaseAfterFrame.Clear();
            axes.Clear();
            axesLastFrame.Clear();
            m_mousePosition = new Vector3(0f, 0f, 0f);
            m_inputString = "";
            clickPending = false;
            Physics.ResetState();
            AudioListener.ResetState();
            GUI.ResetState();
        }

        static float AxisValue(Dictionary<string, float> values, string name)
        {
            float v;
            return name != null && values.TryGetValue(name, out v) ? v : 0f;
        }

        /// <summary>Unity's key names: "a", "1", "up", "space", "left shift", "mouse 0", "joystick button 0", "[1]", "f1" ...</summary>
        static KeyCode KeyFromName(string name)
        {
            if (string.IsNullOrEmpty(name)) return KeyCode.None;
            string n = name.Trim().ToLowerInvariant();
            if (n.Length == 1 && n[0] >= '0' && n[0] <= '9') return KeyCode.Alpha0 + (n[0] - '0');
            if (n.Length == 3 && n[0] == '[' && n[2] == ']' && n[1] >= '0' && n[1] <= '9') return KeyCode.Keypad0 + (n[1] - '0');
            switch (n)
            {
                case "up": return KeyCode.UpArrow;
                case "down": return KeyCode.DownArrow;
                case "left": return KeyCode.LeftArrow;
                case "right": return KeyCode.RightArrow;
                case "enter": return KeyCode.KeypadEnter;
                case "left ctrl": return KeyCode.LeftControl;
                case "right ctrl": return KeyCode.RightControl;
                case "left cmd": return KeyCode.LeftCommand;
                case "right cmd": return KeyCode.RightCommand;
            }
            string compact = n.Replace(" ", "");
            if (compact.Length == 0 || char.IsDigit(compact[0]) || compact[0] == '-') return KeyCode.None;
            KeyCode key;
            return Enum.TryParse(compact, true, out key) ? key : KeyCode.None;
        }
    }
}
