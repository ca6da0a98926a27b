using UnityEngine;

/// <summary>
/// Steers the player's car each frame from the control the player chose: 0 tilt, 1 buttons,
/// 2 wheel. Disabled (as GameOver does), it leaves the steering alone.
/// </summary>
public class InputSystem : MonoBehaviour
{
    public static InputSystem inputSystem;
    public RCC_CarControllerV3 carController;
    int controlType;

    void Awake()
    {
        inputSystem = this;
    }

    public void SwitchController(int type)
    {
        controlType = type;
    }

    void Update()
    {
        if (carController == null)
        {
            return;
        }
        switch (controlType)
        {
            case 0:
                carController.steerInput = Input.acceleration.x;
                break;
            case 1:
                carController.steerInput = Input.GetAxisRaw("Horizontal");
                break;
            case 2:
                carController.steerInput = Input.GetAxis("Horizontal");
                break;
        }
    }
}
