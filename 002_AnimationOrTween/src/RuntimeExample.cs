/*
 * An IMGUI demo of iMove movers, rebuilt on every OnGUI pass. Each example spawns a mover from
 * prefabA and a path object from prefabB, registers the path with WaypointManager.AddPath, then
 * gives the mover the path stored under that object's name. The fields keep objects and scripts
 * between passes, and each button shows only when they allow it: spawn, then assign, then move,
 * stop or clear.
 */
using UnityEngine;
using System;

public class RuntimeExample : MonoBehaviour
{
	public GameObject prefabA;
	public GameObject prefabB;
	public Transform spawnPointA;
	public Transform spawnPointB;
	public Transform movePosition;

	GameObject objA;
	GameObject objB;
	iMove script1;
	
	GameObject objC;
	GameObject objD;
	iMove script2;
	
	void OnGUI()
	{
		Example1();
		Example2();
		GUI.Label(new Rect(10, Screen.height - 30, Screen.width, 30), "iMove is developed by \u00A9 Alex Sample");
	}
	
	#region Example 1
	
	void Example1()
	{
		GUI.Label( new Rect(10, 5, 120, 30), "Example 1 - Teleport:");
		if (!objA && GUI.Button( new Rect(10, 30, 130, 25), "Spawn 2 objects"))
		{
			objA = (GameObject)Instantiate(prefabA, spawnPointA.position, Quaternion.identity);
			// The time-of-day suffix makes the name unique, because WaypointManager.PathByName is
			// looked up by this name.
			objA.name = "A-" + DateTime.Now.TimeOfDay;
			objB = (GameObject)Instantiate(prefabB, spawnPointA.position, Quaternion.identity);
			objB.name = "B-" + DateTime.Now.TimeOfDay;
			WaypointManager.AddPath(objB);
		}
		
		// Shares its rectangle with "Clear path"; whether script1 is set decides which of the two
		// is drawn.
		if (objA && !script1 && GUI.Button( new Rect(140, 30, 130, 25), "Assign path"))
		{
			script1 = objA.GetComponent<iMove>();
			script1.SetPath( WaypointManager.PathByName[objB.name] );
		}
		
		if (objB && GUI.Button( new Rect(10, 30, 130, 25), "Change location"))
		{
			Transform t = objB.transform;
			// At spawnPointA it jumps to movePosition; from anywhere else it goes back to
			// spawnPointA.
			if (t.position == spawnPointA.position)
			{
				t.position = movePosition.position;	
			} else {
				t.position = spawnPointA.position;
			}
			
		}
		
		if (objA && script1 && GUI.Button (new Rect(140, 30, 130, 25), "Clear path"))
		{
			script1.Reset();
			// Null again lets "Assign path" reappear.
			script1 = null;
		}
		
		if (objA && script1 && GUI.Button (new Rect(270, 30, 100, 25), "Stop"))
		{
			script1.Stop();
		}
		
		if (objA && script1 && GUI.Button (new Rect(370, 30, 100, 25), "Move"))
		{
			script1.loop = true;
			script1.StartMove();
		}
	}
	
	#endregion
	
	#region Example 2
	
	void Example2()
	{
		GUI.Label( new Rect(10, 60, 120, 30), "Example 2 - Animate:");
		if (!objC && GUI.Button( new Rect(10, 85, 130, 25), "Spawn 2 objects"))
		{
			objC = (GameObject)Instantiate(prefabA, spawnPointB.position, Quaternion.identity);
			objC.name = "A-" + DateTime.Now.TimeOfDay;
			objD = (GameObject)Instantiate(prefabB, spawnPointB.position, Quaternion.identity);
			objD.name = "B-" + DateTime.Now.TimeOfDay;
			WaypointManager.AddPath(objD);
		}
		
		if (objC && !script2 && GUI.Button( new Rect(140, 85, 130, 25), "Assign path"))
		{
			script2 = objC.GetComponent<iMove>();
			script2.SetPath( WaypointManager.PathByName[objD.name] );
		}
		
		// Also needs objB from Example 1, whose path the toggle swaps with objD's.
		if (objB && objD && GUI.Button( new Rect(10, 85, 130, 25), "Toggle loop"))
		{	
			if (!script2) {
				// Lets the toggle run before "Assign path" was pressed.
				script2 = objC.GetComponent<iMove>();
			}
			script2.loop = true;
			// Following objB's path switches to objD's; any other path switches to objB's.
			if (script2.currentPath == WaypointManager.PathByName[objB.name])
			{
				script2.SetPath( WaypointManager.PathByName[objD.name] );
			} else {
				script2.SetPath( WaypointManager.PathByName[objB.name] );
			}
		}
	}
	
	#endregion
}
