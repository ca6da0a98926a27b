using UnityEngine;

/// <summary>
/// Spins the object about its vertical axis at speed degrees per second, independent of frame rate.
/// </summary>
public class CarContainerRotate : MonoBehaviour
{
    public float speed;
    // Update is called once per frame
    void Update()
    {
        this.transform.Rotate(Vector3.up * Time.deltaTime * speed);
    }
}
