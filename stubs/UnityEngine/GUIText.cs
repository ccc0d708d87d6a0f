// Stand-in for the Unity engine (UnityEngine): GUIElement and GUIText (a screen text the host reads and shows).
namespace UnityEngine
{
    public class GUIElement : Behaviour
    {
    }

    public sealed class GUIText : GUIElement
    {
        Material m_material;

        public string text { get; set; } = "";

        /// <summary>Made on first use, so its colour can be set.</summary>
        public Material material
        {
            get
            {
                if (m_material == null) m_material = new Material("");
                return m_material;
            }
            set { m_material = value; }
        }

        public int fontSize { get; set; }
        public Vector2 pixelOffset { get; set; }
    }
}
