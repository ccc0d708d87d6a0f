/*
 * Keeps an ordered list of this object's child transforms as waypoints and can drop them onto the
 * ground with downward raycasts. It turns each waypoint to face the next one, with the last facing
 * the first, and draws debug lines between them. The component runs in edit mode. The query
 * methods build the list on first use.
 */
using System.Collections;
using UnityEngine;

[ExecuteInEditMode]
public class Waypoints_Controller : MonoBehaviour
{
    private ArrayList wp;
    private Vector3 currentPos;
    private float shortestDist_sqr;
    private Transform currentTrans;
    private int current_i;
    private int total;
    private Vector3 thisPos;
    private Vector3 lastPos;
    private int update_wps_every_frames = 0;
    private bool isUpdated = false;
    private Transform bestTrans;
    private Vector3 diff;
    private float dist_sqr = 0;
    private bool follow_in_order = true;
    private bool flatten_points = true;
    public int ray_height = 100;
    public LayerMask ground_layer;
    private int index;

    private void Start()
    {
        isUpdated = false;
        GetTransforms();
        FlattenThem();
        doPointing();
    }

    private void OnDrawGizmos()
    {
        doPointing();
    }


    private void Update()
    {
        // Nothing happens until GetTransforms has built the list, which Start does first.
        if (!isUpdated) return;
        update_wps_every_frames++;
        // Every 100 updates the children are scanned again, so added or removed children show up
        // only after that delay.
        if (update_wps_every_frames >= 100)
        {
            GetTransforms();
            update_wps_every_frames = 0;
        }
        doPointing();
    }


    private void doPointing()
    {
        if (wp == null)
        {
            GetTransforms();
        }
        // With fewer than two waypoints there is nothing to point at.
        if (wp.Count < 2)
        {
            return;
        }
        currentTrans = (Transform)wp[0];
        currentPos = currentTrans.position;
        Transform lastTrans = currentTrans;
        lastPos = currentPos;
        for (int i = 1; i < wp.Count; i++)
        {
            currentTrans = (Transform)wp[i];
            thisPos = currentTrans.position;
            Debug.DrawLine(currentPos, thisPos);
            // With waypoints A, B and C, A looks at B and B looks at C. After the loop, C looks
            // back at A, and lastPos still holds A's position.
            if (follow_in_order) lastTrans.LookAt(thisPos);
            currentPos = thisPos;
            lastTrans = (Transform)wp[i];
        }
        Debug.DrawLine(thisPos, lastPos);
        currentTrans.LookAt(lastPos);
    }

    public void FlattenThem()
    {
        if (flatten_points)
        {
            RaycastHit thehit = new RaycastHit();
            // This needs wp to be built already, and Start calls GetTransforms before it.
            foreach (Transform child in wp)
            {
                // The ray starts ray_height units above the point and goes straight down, hitting
                // only ground_layer. Only points with a hit are moved, and they end up one unit
                // above the surface.
                if (Physics.Raycast(child.position + Vector3.up * ray_height, -Vector3.up, out thehit, Mathf.Infinity, ground_layer))
                {
                   
                    child.position = thehit.point + Vector3.up;
                }
            }
        }
    }

    [ContextMenu("Update Waypoints")]
    private void GetTransforms()
    {

         // The list is rebuilt from scratch each time and follows the children's order in the
         // hierarchy.
         wp = new ArrayList();
        foreach (Transform child in transform)
        {
            wp.Add(child);
        }
        total = wp.Count;
        isUpdated = true;
    }

    public Transform GetWaypoint(int index)
    {
        if (wp == null)
        {
            GetTransforms();
        }
        // An index past the end gives the last waypoint. For example, 7 with 5 waypoints returns
        // element 4.
        if (index >= wp.Count)
        {
            index = wp.Count - 1;
        }
        return (Transform)wp[index];
    } 
    public int GetTotal()
    {
        // This is the count from the last GetTransforms call, or 0 before the first one.
        return total;
    } 

    public ArrayList GetAllWaypoints()
    {
        if (wp == null)
        {
            GetTransforms();
        }
        return wp;
    }

    public Transform GetNearestWaypoint(Vector3 aPos)
    {
        if (wp == null)
        {
            GetTransforms();
        }
        // Squared distances are compared, which avoids square roots. The search starts at index 1,
        // so element 0 is never a candidate.
        shortestDist_sqr = Mathf.Infinity;
        for (int i = 1; i < wp.Count; i++)
        {
            currentTrans = (Transform)wp[i];
            diff = (currentTrans.position - aPos);
            dist_sqr = diff.sqrMagnitude;
            if (dist_sqr < shortestDist_sqr)
            {
                bestTrans = currentTrans;
                shortestDist_sqr = dist_sqr;
            }
        }
        return bestTrans;
    }


    public int GetNearestWaypointIndex(Vector3 aPos)
    {
        if (wp == null)
        {
            GetTransforms();
        }
        shortestDist_sqr = Mathf.Infinity;
        for (int i = 1; i < wp.Count; i++)
        {
            currentTrans = (Transform)wp[i];
            diff = (currentTrans.position - aPos);
            dist_sqr = diff.sqrMagnitude;
            if (dist_sqr < shortestDist_sqr)
            {
                index = i;
                shortestDist_sqr = dist_sqr;
            }
        }
        return index;
    }

}
