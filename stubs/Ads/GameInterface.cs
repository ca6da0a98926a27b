// Stand-in for the platform's GameInterface (not the real thing): nothing sets it here, so
// gameInterface stays null.
public class GameInterface
{
    public static GameInterface gameInterface;
}
