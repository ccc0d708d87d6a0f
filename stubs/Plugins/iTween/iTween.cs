// Stand-in for the iTween tweening plug-in: Init, Stop and MoveTo with the keys "x", "y", "z",
// "time" and "delay", run by an iTween component that is added to the moved object. Eased like
// iTween's default (exponential ease-out).
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour {

	class Move {
		public bool hasX, hasY, hasZ;
		public float x, y, z;
		public float time = 1f;
		public float delay;
		public float elapsed;
		public bool started;
		public Vector3 from;
	}

	List<Move> moves = new List<Move>();

	public static void Init(GameObject target) {
		Runner(target);
	}

	public static void Stop(GameObject target) {
		iTween t = target.GetComponent<iTween>();
		if (t != null) t.moves.Clear();
	}

	// Moves the object's position to the given coordinates over "time" seconds (default 1),
	// starting after "delay" seconds. A move that starts stops the moves already running.
	public static void MoveTo(GameObject target, Hashtable args) {
		Move m = new Move();
		if (args.ContainsKey("x")) { m.hasX = true; m.x = System.Convert.ToSingle(args["x"]); }
		if (args.ContainsKey("y")) { m.hasY = true; m.y = System.Convert.ToSingle(args["y"]); }
		if (args.ContainsKey("z")) { m.hasZ = true; m.z = System.Convert.ToSingle(args["z"]); }
		if (args.ContainsKey("time")) m.time = System.Convert.ToSingle(args["time"]);
		if (args.ContainsKey("delay")) m.delay = System.Convert.ToSingle(args["delay"]);
		Runner(target).moves.Add(m);
	}

	static iTween Runner(GameObject target) {
		iTween t = target.GetComponent<iTween>();
		if (t == null) t = target.AddComponent<iTween>();
		return t;
	}

	void Update() {
		float dt = Time.deltaTime;
		for (int i = 0; i < moves.Count; i++) {
			Move m = moves[i];
			if (!m.started) {
				m.delay -= dt;
				if (m.delay > 0f) continue;
				m.started = true;
				m.from = transform.position;
				// the new move replaces the ones already running
				for (int j = moves.Count - 1; j >= 0; j--) {
					if (j != i && moves[j].started) {
						moves.RemoveAt(j);
						if (j < i) i--;
					}
				}
			} else {
				m.elapsed += dt;
			}
			float t = m.time <= 0f ? 1f : Mathf.Clamp01(m.elapsed / m.time);
			float f = t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
			Vector3 p = transform.position;
			if (m.hasX) p.x = Mathf.Lerp(m.from.x, m.x, f);
			if (m.hasY) p.y = Mathf.Lerp(m.from.y, m.y, f);
			if (m.hasZ) p.z = Mathf.Lerp(m.from.z, m.z, f);
			transform.position = p;
			if (t >= 1f) {
				moves.RemoveAt(i);
				i--;
			}
		}
	}
}
