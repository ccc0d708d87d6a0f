// Stand-in for the waypoint-mover plug-in: iMove, which moves its object along a PathManager's
// waypoints at a constant speed, facing the waypoint it heads for.
using UnityEngine;

public class iMove : MonoBehaviour {

	public PathManager currentPath;
	public bool loop;
	public float speed = 5f;

	// index of the waypoint the object heads for
	int currentPoint;
	bool moving;

	// Puts the object on the path's first waypoint and starts it towards the next.
	public void SetPath(PathManager path) {
		Stop();
		currentPath = path;
		currentPoint = 0;
		Transform[] points = Points();
		if (points.Length == 0) return;
		transform.position = points[0].position;
		if (points.Length > 1) currentPoint = 1;
		StartMove();
	}

	// Goes on from where the object is, towards the waypoint it was heading for.
	public void StartMove() {
		if (currentPath == null) return;
		moving = true;
	}

	public void Stop() {
		moving = false;
	}

	// Stops and puts the object back on the first waypoint.
	public void Reset() {
		Stop();
		currentPoint = 0;
		Transform[] points = Points();
		if (points.Length > 0) transform.position = points[0].position;
	}

	void Update() {
		if (!moving) return;
		Transform[] points = Points();
		if (points.Length == 0) {
			moving = false;
			return;
		}
		if (currentPoint >= points.Length) currentPoint = 0;

		float step = speed * Time.deltaTime;
		// at most one pass over the path a frame, so waypoints on one spot cannot spin forever
		for (int n = 0; n <= points.Length && step > 0f; n++) {
			Vector3 target = points[currentPoint].position;
			Vector3 to = target - transform.position;
			float dist = to.magnitude;
			if (dist > step) {
				transform.position = transform.position + to * (step / dist);
				transform.LookAt(target);
				return;
			}
			transform.position = target;
			step -= dist;
			currentPoint++;
			if (currentPoint >= points.Length) {
				if (!loop) {
					currentPoint = points.Length - 1;
					moving = false;
					return;
				}
				currentPoint = 0;
			}
			transform.LookAt(points[currentPoint].position);
		}
	}

	Transform[] Points() {
		if (currentPath == null) return new Transform[0];
		return currentPath.waypoints;
	}
}
