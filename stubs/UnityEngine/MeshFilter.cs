// Stand-in for the Unity engine (UnityEngine): MeshFilter, the component that holds an object's mesh.
namespace UnityEngine
{
	public sealed class MeshFilter : Component
	{
		public Mesh sharedMesh { get; set; }

		/// <summary>
		/// This filter's own mesh: the first read copies a shared mesh (named "... Instance"), as
		/// Unity does, so that editing it changes no other object. A mesh assigned here is used as is.
		/// </summary>
		public Mesh mesh
		{
			get
			{
				Mesh shared = sharedMesh;
				if (shared != null && !ReferenceEquals(shared.owner, this))
				{
					Mesh copy = new Mesh(shared);
					copy.name = shared.name + " Instance";
					copy.owner = this;
					sharedMesh = copy;
				}
				return sharedMesh;
			}
			set
			{
				if (value != null)
					value.owner = this;
				sharedMesh = value;
			}
		}
	}
}
