// Stand-in for the Unity engine (UnityEngine): Renderer, the component that holds an object's materials
// (nothing is drawn).
namespace UnityEngine
{
	public class Renderer : Component
	{
		Material[] m_Materials = new Material[0];

		public bool enabled { get; set; } = true;

		/// <summary>True while the renderer is enabled and its object is active (there is no culling).</summary>
		public bool isVisible
		{
			get { return enabled && gameObject != null && gameObject.activeInHierarchy; }
		}

		public Material sharedMaterial
		{
			get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
			set
			{
				if (m_Materials.Length == 0)
					m_Materials = new Material[1];
				m_Materials[0] = value;
			}
		}

		public Material[] sharedMaterials
		{
			get { return (Material[])m_Materials.Clone(); }
			set { m_Materials = value == null ? new Material[0] : (Material[])value.Clone(); }
		}

		/// <summary>
		/// This renderer's own first material: the first read copies a shared material (named
		/// "... (Instance)"), as Unity does, so that changing it changes no other object.
		/// </summary>
		public Material material
		{
			get
			{
				if (m_Materials.Length == 0)
					return null;
				return Own(0);
			}
			set { sharedMaterial = value; }
		}

		/// <summary>This renderer's own materials (copied on first read, as material is).</summary>
		public Material[] materials
		{
			get
			{
				for (int i = 0; i < m_Materials.Length; i++)
					Own(i);
				return (Material[])m_Materials.Clone();
			}
			set { sharedMaterials = value; }
		}

		Material Own(int index)
		{
			Material shared = m_Materials[index];
			if (shared != null && !ReferenceEquals(shared.owner, this))
			{
				Material copy = new Material(shared);
				copy.name = shared.name + " (Instance)";
				copy.owner = this;
				m_Materials[index] = copy;
			}
			return m_Materials[index];
		}
	}
}
