/// <summary>
/// Members take implicit values 0 to 5 in declaration order, with Custom last.
/// </summary>
public enum BehaviorType
{
    Simulator, // can be used for simulator games..
    Racing, // can be used for racing games..
    SemiArcade, // can be used for open world games..
    Drift, // can be used for drifting games..
    Fun, // can be used for kids games..
    Custom, // custom rcc controller..
} 
