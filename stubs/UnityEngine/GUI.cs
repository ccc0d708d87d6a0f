// Stand-in for the Unity engine (UnityEngine): GUI, GUILayout, GUILayoutOption and GUIUtility (immediate mode;
// a frame's drawn texts are recorded and the host's click is answered).
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Nothing is drawn. Each frame records the texts that Label, Button, Toggle and GUILayout draw
    /// (empty ones skipped), and the name of each texture drawn as "[name]"; Engine.GuiDrawn gives the
    /// last completed frame's list. Button/Toggle answer the host's click (Engine.Click) of this frame
    /// when it falls inside their rectangle, placed by the open groups/areas and then GUI.matrix; the
    /// first control hit takes the click.
    /// </summary>
    public class GUI
    {
        // A group or area: its top-left in unscaled GUI space, its size, and the GUILayout line cursor.
        internal sealed class Group
        {
            public float x, y, width, height, cursorY;
        }

        static readonly List<Group> groups = new List<Group>();
        static List<string> drawing = new List<string>();
        internal static IReadOnlyList<string> lastDrawn = new List<string>();

        static GUISkin s_skin;
        static GUISkin s_defaultSkin;
        static Color s_color = Color.white;
        static Matrix4x4 s_matrix = Matrix4x4.identity;

        /// <summary>Setting null restores the default skin.</summary>
        public static GUISkin skin
        {
            get
            {
                if (s_skin == null)
                {
                    if (s_defaultSkin == null) s_defaultSkin = new GUISkin();
                    s_skin = s_defaultSkin;
                }
                return s_skin;
            }
            set { s_skin = value; }
        }

        public static Color color
        {
            get { return s_color; }
            set { s_color = value; }
        }

        public static int depth { get; set; }

        public static Matrix4x4 matrix
        {
            get { return s_matrix; }
            set { s_matrix = value; }
        }

        public static void Label(Rect position, string text) { Record(text); }
        public static void Label(Rect position, string text, GUIStyle style) { Record(text); }
        public static void Label(Rect position, Texture image, GUIStyle style) { RecordTexture(image); }

        public static bool Button(Rect position, string text)
        {
            Record(text);
            return TakeClick(position);
        }

        public static bool Toggle(Rect position, bool value, string text)
        {
            Record(text);
            return TakeClick(position) ? !value : value;
        }

        /// <summary>A click inside sets the value at the click's place along the slider.</summary>
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            float x, y;
            if (!ClickInside(position, out x, out y) || position.width <= 0f) return value;
            Input.clickPending = false;
            float t = Mathf.Clamp01((x - position.x) / position.width);
            return leftValue + (rightValue - leftValue) * t;
        }

        /// <summary>Returns the value unchanged (the scrollbar is not dragged).</summary>
        public static float VerticalScrollbar(Rect position, float value, float size, float topValue, float bottomValue)
        {
            return value;
        }

        public static void DrawTexture(Rect position, Texture image) { RecordTexture(image); }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { RecordTexture(image); }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { RecordTexture(image); }

        /// <summary>Controls inside are placed relative to the group's top-left.</summary>
        public static void BeginGroup(Rect position) { PushGroup(position); }

        public static void EndGroup() { PopGroup(); }

        // ---- frame loop hooks ----

        /// <summary>Before the frame's OnGUI calls: a fresh record; skin, colour, depth and matrix back to their defaults.</summary>
        internal static void BeginFrame()
        {
            drawing = new List<string>();
            groups.Clear();
            groups.Add(new Group { width = Screen.width, height = Screen.height });
            s_skin = null;
            s_color = Color.white;
            s_matrix = Matrix4x4.identity;
            depth = 0;
        }

        /// <summary>After the OnGUI calls: publishes the record as Engine.GuiDrawn; the click is used up.</summary>
        internal static void EndFrame()
        {
            lastDrawn = drawing.AsReadOnly();
            Input.clickPending = false;
        }

        internal static void ResetState()
        {
            drawing = new List<string>();
            lastDrawn = new List<string>();
            groups.Clear();
            s_skin = null;
            s_defaultSkin = null;
            s_color = Color.white;
            s_matrix = Matrix4x4.identity;
            depth = 0;
        }

        // ---- shared with GUILayout and GUIUtility ----

        internal static Group Current
        {
            get
            {
                if (groups.Count == 0) groups.Add(new Group { width = Screen.width, height = Screen.height });
                return groups[groups.Count - 1];
            }
        }

        internal static Group PushGroup(Rect position)
        {
            Group parent = Current;
            Group g = new Group { x = parent.x + position.x, y = parent.y + position.y, width = position.width, height = position.height };
            groups.Add(g);
            return g;
        }

        internal static void PopGroup()
        {
            if (groups.Count > 1) groups.RemoveAt(groups.Count - 1);
        }

        internal static void Record(string text)
        {
            if (!string.IsNullOrWhiteSpace(text)) drawing.Add(text);
        }

        static void RecordTexture(Texture image)
        {
            if (image != null && !string.IsNullOrEmpty(image.name)) drawing.Add("[" + image.name + "]");
        }

        /// <summary>True (and the click is used up) when this frame's click is inside the rectangle.</summary>
        internal static bool TakeClick(Rect position)
        {
            float x, y;
            if (!ClickInside(position, out x, out y)) return false;
            Input.clickPending = false;
            return true;
        }

        // The click in the current group's coordinates: back through GUI.matrix, minus the group offset.
        static bool ClickInside(Rect position, out float x, out float y)
        {
            x = y = 0f;
            if (!Input.clickPending) return false;
            Vector3 p = s_matrix.inverse.MultiplyPoint3x4(new Vector3(Input.clickX, Input.clickY, 0f));
            Group g = Current;
            x = p.x - g.x;
            y = p.y - g.y;
            return x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
        }
    }

    /// <summary>
    /// Automatic layout, top-down: each Label or Button takes a line of LineHeight pixels across the
    /// current area (the whole screen outside BeginArea/EndArea).
    /// </summary>
    public sealed class GUILayout
    {
        internal const float LineHeight = 22f;

        public static void Label(string text, params GUILayoutOption[] options)
        {
            GUI.Record(text);
            GUI.Current.cursorY += LineHeight;
        }

        public static bool Button(string text, params GUILayoutOption[] options)
        {
            GUI.Record(text);
            GUI.Group g = GUI.Current;
            Rect line = new Rect(0f, g.cursorY, g.width, LineHeight);
            g.cursorY += LineHeight;
            return GUI.TakeClick(line);
        }

        /// <summary>The area's text (its title) is recorded; controls inside are placed relative to it.</summary>
        public static void BeginArea(Rect screenRect, string text, GUIStyle style)
        {
            GUI.Record(text);
            GUI.PushGroup(screenRect);
        }

        public static void EndArea() { GUI.PopGroup(); }
    }

    /// <summary>Width/height hints of GUILayout; none is made by the scripts and layout ignores them.</summary>
    public sealed class GUILayoutOption
    {
        internal GUILayoutOption() { }
    }

    public class GUIUtility
    {
        /// <summary>GUI.matrix becomes a rotation by angle degrees around pivotPoint (GUI coordinates) applied after the old matrix.</summary>
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
            GUI.Group g = GUI.Current;
            Vector3 pivot = new Vector3(pivotPoint.x + g.x, pivotPoint.y + g.y, 0f);
            Matrix4x4 rotate = Matrix4x4.TRS(pivot, Quaternion.Euler(0f, 0f, angle), Vector3.one)
                * Matrix4x4.TRS(-pivot, Quaternion.identity, Vector3.one);
            GUI.matrix = rotate * GUI.matrix;
        }
    }
}
