using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, with its own save folder, and plays commands as a player
/// types them. Every error the game logs is kept, so a test can check there was none.
/// </summary>
public sealed class Session : IDisposable
{
    public readonly string Dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
    public readonly List<string> Log = new List<string>();
    public string Screen;

    public Session(bool start = true)
    {
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", Dir);
        Application.logMessageReceived = (text, stack, type) => Log.Add(type + " " + text);
        if (start)
        {
            Screen = Host.Start();
        }
    }

    /// <summary>Runs the commands; returns the screen after the last.</summary>
    public string Do(params string[] commands)
    {
        foreach (var command in commands)
        {
            Screen = Host.Execute(command);
        }
        return Screen;
    }

    public IEnumerable<string> Errors { get { return Log.Where(l => l.StartsWith("Error")); } }

    /// <summary>The value of a visible label, as printed.</summary>
    public string Label(string name)
    {
        var line = Screen.Split('\n').FirstOrDefault(l => l.StartsWith("  " + name + ": "));
        return line == null ? null : line.Substring(name.Length + 4);
    }

    public bool Shows(string panel)
    {
        return Screen.Contains("[" + panel + "]");
    }

    /// <summary>From the menu to a race on the given league's first track (or the row given).</summary>
    public string Race(string league = "btnAmateur", int row = 0)
    {
        Do("click btnPlay", "click btnNext", "click " + league, "click MapRow(Clone) " + row, "click btnPlay");
        return Do("wait 1.2", "wait 0.1");
    }

    public void Dispose()
    {
        UnityPurchasing.storePays = false;
        Application.logMessageReceived = null;
        Engine.Reset();
        if (Directory.Exists(Dir))
        {
            Directory.Delete(Dir, true);
        }
    }
}
