// Stand-in for Realistic Car Controller's RCC_AIWaypointsContainer (not the real thing): the
// race's loop of waypoints.
using System.Collections.Generic;
using UnityEngine;

public class RCC_AIWaypointsContainer : MonoBehaviour
{
    public List<Transform> waypoints = new List<Transform>();
}
