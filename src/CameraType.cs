/// <summary>
/// Names five camera directions: left, right, center, back and forward.
/// </summary>
public enum CameraType
{
    Left,
    Right,
    Center,
    Back,
    Forward,
}
