/// <summary>
/// Which indicators are on: none, right, left or all.
/// </summary>
public enum IndicatorsOn
{
    Off, Right, Left, All
}
