// Stand-in for the waypoint-mover plug-in: PathManager, a path object whose children are its
// waypoints, in child order.
using System.Collections.Generic;
using UnityEngine;

public class PathManager : MonoBehaviour {

	// Read from the children each time, so clones and paths built child by child stay right.
	public Transform[] waypoints {
		get {
			List<Transform> list = new List<Transform>();
			foreach (Transform child in transform) {
				list.Add(child);
			}
			return list.ToArray();
		}
	}
}
