/*
 * Moves the bus around a loop of waypoints taken from the children of wayPointParents, heading
 * straight at moveS units per second and turning to face each waypoint. Coming within one unit of
 * a waypoint advances to the next child, wrapping to the first after the last.
 */
using UnityEngine;

public class PlayerAI : MonoBehaviour {

    public float distance;
    public Transform wayPointParents;
    public Transform[] wayPoints;

    public Transform targetWp;
    public int TargetWaypointIndex;

    public float moveS = 10f;
    public float rotateS = 80f;
	// Use this for initialization
	void Start ()
    {
        Getwaypoint();
        // TargetWaypointIndex comes from the inspector and must be below the child count; with no
        // children, this index is out of range.
        targetWp = wayPoints[TargetWaypointIndex];
	}
	
	// Update is called once per frame
	void Update () {
        followWayPoints();
	}
    void followWayPoints()
    {
        distance = Vector3.Distance(transform.position, wayPoints[TargetWaypointIndex].position);
        if (distance > 1f)
        {
            Vector3 direction = targetWp.position - transform.position;
            transform.rotation = Quaternion.LookRotation(direction);
            // The bus faces the waypoint and moves toward it in world space.
            transform.Translate(direction.normalized * moveS * Time.deltaTime, Space.World);
        }
        else
        {
            TargetWaypointIndex += 1;
            // With 4 waypoints, reaching index 3 makes the index 4, which equals Length and wraps
            // to 0.
            if (TargetWaypointIndex == wayPoints.Length)
            {
                TargetWaypointIndex = 0;
            }
            targetWp = wayPoints[TargetWaypointIndex];
        }
    }


    void Getwaypoint()
    {
        int numofchild = wayPointParents.childCount;
        wayPoints = new Transform[numofchild];
        for(int i = 0; i < wayPoints.Length; i++)
        {
            wayPoints[i] = wayPointParents.GetChild(i);
        }


    }
    public void adjSpeed(float newSpeed)
    {
        moveS = newSpeed;


    }
}
