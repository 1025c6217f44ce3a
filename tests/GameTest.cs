// The base of the tests: each test starts the game afresh through the host and plays it through
// the host's input, as a player would.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
    readonly StringWriter output = new StringWriter();
    protected readonly Host host;

    /// <summary>A fresh start: the host resets the engine; the menu's static flag is reset here.</summary>
    protected GameTest()
    {
        Console.SetOut(output);
        MainMenu.playing = false;
        host = new Host();
    }

    /// <summary>All that the game printed since it started.</summary>
    protected string Printed { get { return output.ToString(); } }

    /// <summary>Runs the input lines and returns what they printed.</summary>
    protected string Play(string input)
    {
        int start = output.GetStringBuilder().Length;
        host.Run(new StringReader(input));
        return output.ToString().Substring(start);
    }

    /// <summary>Loads the level from the menu and dismisses the second instruction panel.</summary>
    protected void StartLevel(int level)
    {
        Play("click MainMenu.level_load " + level + "\nwait 0.1\nclick LevelHandler.onClick2");
    }

    /// <summary>"on" or "off" for each named object.</summary>
    protected string States(string names)
    {
        return string.Join(" ", names.Split(' ').Select(n => host.Find(n).activeSelf ? "on" : "off"));
    }

    protected static string[] Lines(string printed)
    {
        return printed.Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    protected static void AssertFacing(Transform turned, Vector3 point)
    {
        Assert.Equal((point - turned.position).normalized.ToString(), turned.forward.ToString());
    }
}
