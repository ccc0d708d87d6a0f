using UnityEngine;

/// <summary>
/// Dents meshes by pushing vertices near a collision point, with damage fading to zero at range.
/// </summary>
public class CarDamage2 : MonoBehaviour {
	
	public float maxDamageOnImpulse = 1.0f;
	public float impulseDivider = 50.0f;
	public float upwardsDamping = 0.1f;
	
	public float offsetMultiplier;
	
	public MeshFilter[] damagableMeshes;
	
	public float range = 0.5f;
	float range_sq;
	
	public void Start() {
		
		// Use damagableMeshes if set	
		if (damagableMeshes.Length > 0)
			meshes = damagableMeshes;
	
		// ...or all meshes under this GameObject if not
		else
			meshes = this.GetComponentsInChildren<MeshFilter>();
		
		range_sq = range * range;
	}
	
	float impactSpeed;
	Vector3 relativeVelocity;
	Vector3 dir;
	float relativeImpulse;
	public void OnCollisionEnter(Collision collision) {
		
		
		impactSpeed=collision.relativeVelocity.magnitude;
		
	
		
		// Impact speed is scaled up and its vertical part damped so bumps from below dent less.
		relativeVelocity = collision.relativeVelocity * 4;
		relativeVelocity.y = relativeVelocity.y * upwardsDamping;
		
		dir = transform.position - collision.contacts[0].point;
		// Only the component of impact along the contact normal toward this object's centre
		// counts; glancing hits give little or negative impulse, and the clamp below turns
		// negatives into zero.
		relativeImpulse = relativeVelocity.magnitude * Vector3.Dot(collision.contacts[0].normal, dir.normalized);
			
		OnMeshForce(collision.contacts[0].point, Mathf.Clamp01(relativeImpulse / impulseDivider));
	}
	

	public void OnMeshForce(Vector4 originPosAndForce) {
		
		// Packed form: xyz is the origin, w the force.
		OnMeshForce(originPosAndForce, originPosAndForce.w);
	}

	Vector3 meshVertexPos;
	Vector3 worldPointPos;
	Vector3 worldPointDiff;
	Vector3 diffMod;
	MeshFilter[] meshes;
	public void OnMeshForce(Vector3 originPos, float force) {
		
		
		if(meshes==null){return;}
		
		force = Mathf.Clamp01(force);	
		

		
	
		for (int j=0; j<meshes.Length;j++){
		
			Vector3[] vertices = meshes[j].mesh.vertices;
	
			// Damage all of the vertices
			for (int i=0; i<vertices.Length; i++){
				
				// Calculate world-space position of vertex (accounting for scale and rotation)
				meshVertexPos = Vector3.Scale(vertices[i], transform.localScale);
				worldPointPos = meshes[j].transform.position + meshes[j].transform.rotation * 
								meshVertexPos;
				
				// Work out vector to this vertex from our specified origin in world space
				worldPointDiff = worldPointPos - originPos;
				
				// Find distance vector
				diffMod = transform.position - worldPointPos;
				// Flattened so the inward push never moves vertices up or down.
				diffMod.y = 0.0f;
				
				// Apply mesh control and falloff
				if (worldPointDiff.sqrMagnitude < (range_sq)) {
					
					
					// Falloff from squared distance: a vertex at half range has calc 0.25, so it
					// gets 75% of the full offset.
					float calc = Mathf.Clamp01(worldPointDiff.sqrMagnitude/(range_sq));
					float offsetSize = force * (1f - calc) * maxDamageOnImpulse;
					
					// Control direction
					Vector3 dmgOffset = Vector3.Slerp(worldPointDiff, diffMod, offsetMultiplier).normalized * offsetSize;
					
					// Offset is in world space; the inverse rotation brings it back into the
					// mesh's local space before it is added.
					vertices[i] += Quaternion.Inverse(transform.rotation) * dmgOffset;
				}
				
	
			}
			// The mesh has to be reassigned and its bounds recomputed, or the edited vertices
			// won't show or cull properly.
			meshes[j].mesh.vertices = vertices;
			meshes[j].mesh.RecalculateBounds();
		}	
	}
}
