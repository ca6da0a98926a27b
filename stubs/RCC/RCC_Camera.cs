// Stand-in for Realistic Car Controller's RCC_Camera (not the real thing): holds the camera, the
// followed car and the camera mode; it does not move the camera.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
    public static RCC_Camera Instance;

    public Camera cam;
    public Transform playerCar;

    public enum CameraMode
    {
        TPS,
        FPS,
        WHEEL
    }

    public CameraMode cameraMode;

    public float maximumFOV = 70f;
    public float speedf = 150f;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Moves to the next mode, wrapping from WHEEL back to TPS.
    /// </summary>
    public void ChangeCamera()
    {
        cameraMode = (CameraMode)(((int)cameraMode + 1) % 3);
    }
}
