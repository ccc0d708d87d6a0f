using UnityEngine;
using System.Collections;

public class Minimap_Builder : MonoBehaviour {
    public string mMeshName = "Minimap_mesh";       // Name of the generated mesh
	public float mInitRayHeight = 100f;             // How high the ray from waypoint should be
	public float mPathWidth = 5f;                   // Width of the path in all directions
	public LayerMask mRayLayerMask = 0;             // A layer filter for the ray used to fit waypoints on ground
	public float mRenderYOffset = 0;                // Offset to render the minimap from ground
	
	// Use layer filter and Y location fitting
	public bool mUseAdvancedMinimap = false;
	
	// Adds additional components to the new gameobject
	public bool mUseMoreComponents = false;
	
	// Controller
	public Waypoints_Controller mController;
	
	// Material used to render the path
	public Material mMaterial;
		
	/// Private stuff
	
	// Temporary integers and stuff
	int mInt = 0;
	Transform mTempTransform;
	Transform mTempTransform2;
	int mMaxCount = 0;
	
	// Gameobject of the new route
	GameObject mNewRoute;
	
	// Array of child transforms
	Transform[] mChildTransforms;
	
	// Quad
	GameObject mQuad;
	
	//Array list
	ArrayList mWaypoints;
	
	// mesh
	Mesh mMesh;
	
	// Vertices
	Vector3[] mVertices;
	ArrayList mTempV3;
	
	// Triangles
	int mTriangleCount;

	void Start () {
		
		BuildMesh();
	}
	
	/// Method that builds the mesh procedurally
	/// Handle with care
	/// 
	
	void BuildMesh () {
		
		// Get controller
		mController = (Waypoints_Controller)FindObjectOfType(typeof(Waypoints_Controller));
		
		// Get all waypoints
		mWaypoints = mController.GetAllWaypoints();
		
		// Closing the loop joins the last waypoint back to the first.
		mMaxCount = mWaypoints.Count;
		Debug.Log("Amount of waypoints: " + mMaxCount);
		
		// Fit waypoints onto ground using a raycast
		if(mUseAdvancedMinimap){
			RaycastHit hit = new RaycastHit();
			
			// Fit all nodes onto ground
			foreach(Transform mTT in mWaypoints){
				// Casts down from mInitRayHeight above each waypoint and moves the waypoint object
				// itself to one unit above the hit. Waypoints with no hit stay put.
				if(Physics.Raycast(mTT.position + Vector3.up * mInitRayHeight,-Vector3.up,out hit, Mathf.Infinity, (int)mRayLayerMask)){
					mTT.position = hit.point + Vector3.up;				
				}	
			}
		}
		
		/// Create a game object to use as container
		if(mNewRoute == null){
			mNewRoute = new GameObject(mMeshName);
			mNewRoute.AddComponent(typeof(MeshFilter));
			mNewRoute.AddComponent<MeshRenderer>();
			
			// Add a collider
			mNewRoute.AddComponent(typeof(BoxCollider));
			
		}else{
			return;
		}
					
		mMesh = new Mesh();
		
		// Contain vertices
		mTempV3 = new ArrayList();
				
		// Triangles int array
		int[] mTriangles = new int[(mMaxCount+1) * 2 * 3];
		
		/// triangle fans
		for(int i = 0; i < mMaxCount; i++){
			
			mTempTransform = (Transform)mWaypoints[i];
			Vector3 mTempVector3 = mTempTransform.position;
			// Height is dropped here and set for the whole mesh by mRenderYOffset at the end.
			mTempVector3.y = 0;
			// Two vertices per waypoint, mPathWidth either side along its right axis. Width 5
			// gives a strip 10 units wide.
			Vector3 mPerp = mTempTransform.right * -mPathWidth;
			
			mTempV3.Add(mTempVector3 + mPerp);
			mTempV3.Add(mTempVector3 - mPerp);
			
			if(i != 0){
				mInt = i - 1;
				// Quad i-1 joins vertices 2(i-1) to 2(i-1)+3. E.g. i=1 gives triangles 2,3,1 and
				// 2,1,0.
				mTriangles[mInt * 6 + 5] = mInt * 2;
				mTriangles[mInt * 6 + 4] = mInt * 2 + 1;
				mTriangles[mInt * 6 + 3] = mInt * 2 + 2;
				mTriangles[mInt * 6 + 2] = mInt * 2 + 1;
				mTriangles[mInt * 6 + 1] = mInt * 2 + 3;
				mTriangles[mInt * 6 + 0] = mInt * 2 + 2;
			}
			
			// Close the loop
			if(i == mMaxCount-1){
				
				mTempTransform2 = (Transform)mWaypoints[0];
				Vector3 mPerp2 = mTempTransform2.right * -mPathWidth;
				
				Vector3 mTempVector3_2 = mTempTransform2.position;
				mTempVector3_2.y = 0;
				mTempV3.Add(mTempVector3_2 + mPerp2);
				mTempV3.Add(mTempVector3_2 - mPerp2);
				
				mInt = mMaxCount-1;
				mTriangles[mInt * 6 + 5] = mInt * 2;
				mTriangles[mInt * 6 + 4] = mInt * 2 + 1;
				mTriangles[mInt * 6 + 3] = mInt * 2 + 2;
				mTriangles[mInt * 6 + 2] = mInt * 2 + 1;
				mTriangles[mInt * 6 + 1] = mInt * 2 + 3;
				mTriangles[mInt * 6 + 0] = mInt * 2 + 2;
			}
		}
		
		
		/// Transfer from temp to public array vector3
		mVertices = new Vector3[mTempV3.Count];
		for(int i = 0; i < mTempV3.Count; i++){
			mVertices[i] = (Vector3)mTempV3[i];
		}
		
		mMesh.vertices 	= mVertices;	// vertices
		mMesh.triangles = mTriangles;	// triangles
		
		
		/// Uv mapping
		Vector2[] mUvs = new Vector2[mMesh.vertices.Length];
		for(int i = 0; i < mUvs.Length; i++){
			 // UVs are planar from x and z, one UV unit per world unit.
			 mUvs[i] = new Vector2(mMesh.vertices[i].x, mMesh.vertices[i].z);
		}
		mMesh.uv = mUvs;
		mMesh.RecalculateNormals();
		
		/// Add the mesh to the gameobject
		MeshFilter mMeshFilter = (MeshFilter)mNewRoute.GetComponent(typeof(MeshFilter));
		mMeshFilter.mesh = mMesh;
		
		/// Add a collider to the mesh
		if(mUseMoreComponents){
			mNewRoute.AddComponent(typeof(MeshCollider));
		}
		
		/// White layer fix
		mNewRoute.layer = this.gameObject.layer;
		
		/// Set materials
		mNewRoute.renderer.material = mMaterial;
				
		/// put the mesh on a specific y axis
		mNewRoute.transform.position = new Vector3(mNewRoute.transform.position.x,mRenderYOffset,mNewRoute.transform.position.z);
		
	}
}
