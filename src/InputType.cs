/// <summary>
/// Mobile is 0, so a field of this type left at its default is Mobile.
/// </summary>
public enum InputType
{
    /// <summary>
    /// The mobile.
    /// </summary>
    Mobile, 
    /// <summary>
    /// The keyboard.
    /// </summary>
    Keyboard,
} 
