/// <summary>
/// Which currency, coins or tickets, a free reward request is for.
/// </summary>
public enum AdGetType
{
    Coins,Tickets
}
