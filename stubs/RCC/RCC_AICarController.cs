// Stand-in for Realistic Car Controller's RCC_AICarController (not the real thing): while enabled
// it drives its car with full gas, capped at maximumSpeed. CalculateDis and CalculateRank are the
// game's own race rules kept on this class, so they do the real work.
using System.Collections.Generic;
using UnityEngine;

public class RCC_AICarController : MonoBehaviour
{
    public RCC_CarControllerV3 carController;
    /// <summary>
    /// km/h.
    /// </summary>
    public float maximumSpeed = 100f;
    public int rank;
    /// <summary>
    /// Laps completed, counted each time the car comes round to waypoint 0.
    /// </summary>
    public int lap;
    public int nextWaypoint;

    private RCC_AIWaypointsContainer waypointsContainer;
    /// <summary>
    /// Distance to waypoints[nextWaypoint], from the last CalculateDis.
    /// </summary>
    private float distance;
    private bool reachedWaypoint;

    void Awake()
    {
        if (carController == null)
        {
            carController = GetComponent<RCC_CarControllerV3>();
        }
    }

    void OnEnable()
    {
        carController.AIController = true;
    }

    void OnDisable()
    {
        carController.AIController = false;
    }

    /// <summary>
    /// Measures the distance to the next waypoint; within 5 m the car has reached it and heads
    /// for the one after (a lap more when the reached one is waypoint 0 after others).
    /// </summary>
    public void CalculateDis()
    {
        List<Transform> waypoints = Waypoints();
        distance = Vector3.Distance(transform.position, waypoints[nextWaypoint].position);
        if (distance <= 5f)
        {
            if (nextWaypoint == 0 && reachedWaypoint)
            {
                lap++;
            }
            reachedWaypoint = true;
            nextWaypoint = (nextWaypoint + 1) % waypoints.Count;
            distance = Vector3.Distance(transform.position, waypoints[nextWaypoint].position);
        }
    }

    /// <summary>
    /// rank is 1 plus the number of cars ahead: more laps; else a later next waypoint; else
    /// nearer to it.
    /// </summary>
    public void CalculateRank(List<RCC_AICarController> cars)
    {
        int ahead = 0;
        for (int i = 0; i < cars.Count; i++)
        {
            if (cars[i] != this && cars[i].IsAheadOf(this))
            {
                ahead++;
            }
        }
        rank = 1 + ahead;
    }

    private bool IsAheadOf(RCC_AICarController other)
    {
        if (lap != other.lap)
        {
            return lap > other.lap;
        }
        if (LapWaypoint() != other.LapWaypoint())
        {
            return LapWaypoint() > other.LapWaypoint();
        }
        return distance < other.distance;
    }

    /// <summary>
    /// nextWaypoint, except that heading back to waypoint 0 after having reached others counts as
    /// the end of the lap (waypoint count).
    /// </summary>
    private int LapWaypoint()
    {
        if (nextWaypoint == 0 && reachedWaypoint)
        {
            return Waypoints().Count;
        }
        return nextWaypoint;
    }

    private List<Transform> Waypoints()
    {
        if (waypointsContainer == null)
        {
            waypointsContainer = FindObjectsOfType<RCC_AIWaypointsContainer>()[0];
        }
        return waypointsContainer.waypoints;
    }
}
