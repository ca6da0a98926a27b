using System;

/// <summary>
/// The start: plays the Unity player's part. Loads the Garage, runs frames and reads one command a
/// line from standard input, printing the screen after each.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Console.Write(Host.Start());
        string line;
        while (!Host.Quit && (line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "quit")
            {
                break;
            }
            Console.Write(Host.Execute(line));
        }
    }
}
