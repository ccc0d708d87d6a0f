// Stand-in for the NGUI UI kit: UpdateManager, per-frame callbacks run in a set order.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs registered callbacks every frame, lowest order first (then in the order added), each
/// with its frame's delta time. AddCoroutine callbacks run in Update with the game's delta time
/// (they follow Time.timeScale); AddLateUpdate callbacks run in LateUpdate with the real time
/// passed (they ignore it). A callback runs only while its owner is enabled and active, and is
/// dropped once its owner is destroyed. The work is done by a hidden object that is created on
/// first use and kept across scene loads.
/// </summary>
public class UpdateManager : MonoBehaviour
{
	public delegate void OnUpdate (float delta);

	class Entry
	{
		public MonoBehaviour owner;
		public int order;
		public OnUpdate func;
	}

	static UpdateManager mInst;
	static List<Entry> mCoroutines = new List<Entry>();
	static List<Entry> mLate = new List<Entry>();

	float mRealTime;

	/// <summary>
	/// Calls func(Time.deltaTime) in each Update while mb is enabled.
	/// </summary>
	static public void AddCoroutine (MonoBehaviour mb, int order, OnUpdate func) { Add(mCoroutines, mb, order, func); }

	/// <summary>
	/// Calls func(real seconds since the previous frame) in each LateUpdate while mb is enabled.
	/// </summary>
	static public void AddLateUpdate (MonoBehaviour mb, int order, OnUpdate func) { Add(mLate, mb, order, func); }

	static void Add (List<Entry> list, MonoBehaviour mb, int order, OnUpdate func)
	{
		if (mInst == null)
		{
			GameObject go = new GameObject("_UpdateManager");
			go.hideFlags = HideFlags.HideAndDontSave;
			DontDestroyOnLoad(go);
			mInst = go.AddComponent<UpdateManager>();
			mInst.mRealTime = Time.realtimeSinceStartup;
		}

		Entry e = new Entry();
		e.owner = mb;
		e.order = order;
		e.func = func;

		// After the last entry whose order is not greater, so equal orders keep their adding order.
		int index = list.Count;
		while (index > 0 && list[index - 1].order > order) --index;
		list.Insert(index, e);
	}

	void Update () { Run(mCoroutines, Time.deltaTime); }

	void LateUpdate ()
	{
		float time = Time.realtimeSinceStartup;
		float delta = time - mRealTime;
		mRealTime = time;
		Run(mLate, delta);
	}

	static void Run (List<Entry> list, float delta)
	{
		list.RemoveAll(e => e.owner == null);

		// A copy, since a callback may add entries.
		foreach (Entry e in list.ToArray())
		{
			if (e.owner != null && e.owner.enabled && e.owner.gameObject.activeInHierarchy)
				e.func(delta);
		}
	}
}
