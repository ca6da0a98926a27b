// Stand-in for Realistic Car Controller's RCC_CarControllerV3 (not the real thing): no physics.
// An enabled, non-kinematic car drives along the loop of the scene's waypoints at a speed that
// moves toward maxspeed * gasInput.
using System.Collections.Generic;
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public Rigidbody rigid;

    public float maxspeed = 220f;
    public float engineTorque = 2000f;
    public float brakeTorque = 2000f;
    public float maxEngineRPM = 7000f;

    public float gasInput;
    public float brakeInput;
    /// <summary>
    /// Kept for the input code; steering does not move the car off the waypoint line.
    /// </summary>
    public float steerInput;
    /// <summary>
    /// Set while an enabled RCC_AICarController drives this car.
    /// </summary>
    public bool AIController;
    /// <summary>
    /// km/h.
    /// </summary>
    public float CurrentSpeed;
    public bool driftingNow;

    public Transform carHead;
    public GameObject Flame1;
    public GameObject Flame2;
    public AudioSource NOSSound;
    public AudioSource engineSoundOn;

    public RCC_WheelCollider FrontLeftWheelCollider;
    public RCC_WheelCollider FrontRightWheelCollider;
    public RCC_WheelCollider RearLeftWheelCollider;
    public RCC_WheelCollider RearRightWheelCollider;

    private RCC_AIWaypointsContainer waypointsContainer;
    private int targetWaypoint;

    void Awake()
    {
        rigid = GetComponent<Rigidbody>();
    }

    void FixedUpdate()
    {
        if (rigid.isKinematic)
        {
            return;
        }
        float target = maxspeed * gasInput;
        if (AIController)
        {
            RCC_AICarController ai = GetComponent<RCC_AICarController>();
            if (ai != null && ai.enabled)
            {
                target = Mathf.Min(maxspeed, ai.maximumSpeed);
            }
        }
        CurrentSpeed = Mathf.MoveTowards(CurrentSpeed, target, engineTorque / 100f * Time.fixedDeltaTime);
        CurrentSpeed = Mathf.Max(0f, CurrentSpeed - brakeInput * brakeTorque / 100f * Time.fixedDeltaTime);
        Drive(CurrentSpeed / 3.6f * Time.fixedDeltaTime);
    }

    /// <summary>
    /// Moves step metres toward the target waypoint; on reaching it the rest of the step goes on
    /// toward the next one, round the loop (at most one round per step).
    /// </summary>
    private void Drive(float step)
    {
        if (waypointsContainer == null)
        {
            waypointsContainer = FindObjectsOfType<RCC_AIWaypointsContainer>()[0];
        }
        List<Transform> points = waypointsContainer.waypoints;
        for (int i = 0; i <= points.Count && step > 0f; i++)
        {
            Vector3 toTarget = points[targetWaypoint].position - transform.position;
            float distance = toTarget.magnitude;
            if (distance > 0f)
            {
                Vector3 angles = transform.localEulerAngles;
                angles.y = Mathf.Atan2(toTarget.x, toTarget.z) * Mathf.Rad2Deg;
                transform.localEulerAngles = angles;
            }
            if (distance > step)
            {
                transform.position += toTarget / distance * step;
                return;
            }
            transform.position = points[targetWaypoint].position;
            step -= distance;
            targetWaypoint = (targetWaypoint + 1) % points.Count;
        }
    }
}
