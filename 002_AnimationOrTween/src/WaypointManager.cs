/*
 * Keeps a static registry that maps names to PathManager components and is shared by every
 * instance. Awake registers each direct child of this object and then starts HOTween with its
 * overwrite manager and path gizmos turned on. OnDestroy empties the registry.
 */
using System;
using System.Collections.Generic;
using Holoville.HOTween;
using UnityEngine;

public class WaypointManager : MonoBehaviour
{
    public static readonly Dictionary<String, PathManager> PathByName = new Dictionary<String, PathManager>();

    void Awake()
    {
        foreach (Transform child in transform)
        {
            AddPath(child.gameObject);
        }

		HOTween.Init(true, true, true);
		HOTween.EnableOverwriteManager();
		HOTween.showPathGizmos = true;
    }

    public static void AddPath(GameObject path)
    {
        // Remove magic "Waypoints_Controller" in name to get correct key
        if (path.name.Contains("Waypoints_Controller"))
        {
            // This renames the GameObject itself, so the key is the shortened name. For example,
            // "RouteWaypoints_Controller" becomes "Route".
            path.name = path.name.Replace("Waypoints_Controller", String.Empty);
        }

        // If a name is already registered, the first registration stays and later ones are skipped
        // with a warning.
        if (PathByName.ContainsKey(path.name))
        {
            Debug.LogWarning("Path already registered: " + path.name + ".");
            return;
        }

        var newPath = path.GetComponent<PathManager>();

        if (newPath == null)
        {
            Debug.LogWarning("Path not found: " + path.name + ".");
            return;
        }
        
        PathByName.Add(path.name, newPath);
    }

    void OnDestroy()
    {
        PathByName.Clear();
    }
}
