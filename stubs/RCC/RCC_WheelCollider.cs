// Stand-in for Realistic Car Controller's RCC_WheelCollider (not the real thing): a wheel that
// only says whether it touches the ground.
using UnityEngine;

public class RCC_WheelCollider : MonoBehaviour
{
    /// <summary>
    /// The stand-in's wheels are grounded; a test may lift them by setting it false.
    /// </summary>
    public bool isGrounded = true;
}
