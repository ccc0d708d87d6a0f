// Stand-in for the object-pool plug-in: PoolManager.Pools[name] gives the SpawnPool of that name
// (made on first use); a pool reuses the instances it has despawned before making new ones.
using System.Collections.Generic;
using UnityEngine;

public static class PoolManager {

	public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
}

public class SpawnPoolsDict {

	Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();

	public SpawnPool this[string poolName] {
		get {
			SpawnPool pool;
			if (!pools.TryGetValue(poolName, out pool)) {
				pool = new SpawnPool(poolName);
				pools.Add(poolName, pool);
			}
			return pool;
		}
	}
}

public class SpawnPool {

	internal readonly string poolName;

	// prefab -> its instances that are despawned and may be reused
	Dictionary<Transform, List<Transform>> idle = new Dictionary<Transform, List<Transform>>();
	// instance -> the prefab it was made from
	Dictionary<Transform, Transform> prefabOf = new Dictionary<Transform, Transform>();

	public SpawnPool(string poolName) {
		this.poolName = poolName;
	}

	// A despawned instance of the prefab if there is one (destroyed ones, e.g. by a scene load,
	// are dropped), else a new one; activated, then sent OnSpawned.
	public Transform Spawn(Transform prefab) {
		Transform inst = null;
		List<Transform> free;
		if (idle.TryGetValue(prefab, out free)) {
			while (free.Count > 0 && inst == null) {
				Transform t = free[free.Count - 1];
				free.RemoveAt(free.Count - 1);
				if (t != null) inst = t;
				else prefabOf.Remove(t);
			}
		}
		if (inst == null) {
			GameObject go = (GameObject)Object.Instantiate(prefab.gameObject);
			inst = go.transform;
			prefabOf[inst] = prefab;
		}
		inst.gameObject.SetActive(true);
		inst.gameObject.SendMessage("OnSpawned", SendMessageOptions.DontRequireReceiver);
		return inst;
	}

	// Sends OnDespawned, then deactivates the instance and keeps it for reuse.
	public void Despawn(Transform instance) {
		if (instance == null) return;
		Transform prefab;
		if (!prefabOf.TryGetValue(instance, out prefab)) prefab = instance;
		List<Transform> free;
		if (!idle.TryGetValue(prefab, out free)) {
			free = new List<Transform>();
			idle.Add(prefab, free);
		}
		if (free.Contains(instance)) return;
		instance.gameObject.SendMessage("OnDespawned", SendMessageOptions.DontRequireReceiver);
		instance.gameObject.SetActive(false);
		free.Add(instance);
	}
}
