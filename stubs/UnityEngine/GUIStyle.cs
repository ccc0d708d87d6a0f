// Stand-in for the Unity engine (UnityEngine): GUIStyle, GUIStyleState and GUISkin (data holders; styles by name).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GUIStyle
    {
        public GUIStyle()
        {
            name = "";
            normal = new GUIStyleState();
        }

        public GUIStyle(GUIStyle other)
        {
            name = other.name;
            normal = new GUIStyleState { background = other.normal.background, textColor = other.normal.textColor };
            fontSize = other.fontSize;
        }

        public string name { get; set; }
        public GUIStyleState normal { get; set; }
        public int fontSize { get; set; }

        /// <summary>The style of that name in the current skin (GUI.skin.GetStyle).</summary>
        public static implicit operator GUIStyle(string str)
        {
            return GUI.skin.GetStyle(str);
        }
    }

    public sealed class GUIStyleState
    {
        public Texture2D background { get; set; }
        public Color textColor { get; set; } = Color.black;
    }

    public sealed class GUISkin : ScriptableObject
    {
        public GUISkin()
        {
            label = new GUIStyle { name = "label" };
            button = new GUIStyle { name = "button" };
            box = new GUIStyle { name = "box" };
            window = new GUIStyle { name = "window" };
            customStyles = new GUIStyle[0];
        }

        public GUIStyle label { get; set; }
        public GUIStyle button { get; set; }
        public GUIStyle box { get; set; }
        public GUIStyle window { get; set; }
        public GUIStyle[] customStyles { get; set; }

        /// <summary>The built-in or custom style of that name (any case); an unknown name gets a new custom style.</summary>
        public GUIStyle GetStyle(string styleName)
        {
            foreach (GUIStyle s in new[] { label, button, box, window })
                if (s != null && string.Equals(s.name, styleName, StringComparison.OrdinalIgnoreCase)) return s;
            if (customStyles != null)
                foreach (GUIStyle s in customStyles)
                    if (s != null && string.Equals(s.name, styleName, StringComparison.OrdinalIgnoreCase)) return s;
            // Unity's GetStyle warns and returns GUIStyle.none for a name the skin lacks; this
            // stub never fails, and a later lookup of the same name finds the style added here.
            GUIStyle made = new GUIStyle { name = styleName ?? "" };
            List<GUIStyle> all = new List<GUIStyle>(customStyles ?? new GUIStyle[0]);
            all.Add(made);
            customStyles = all.ToArray();
            return made;
        }
    }
}
