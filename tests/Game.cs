// Starts the game as the example does (splash, then the stadium) and runs typed commands.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    /// <summary>A fresh start with the given saved data; the splash loads the stadium.</summary>
    public static void Start(params (string key, int value)[] saved)
    {
        Reset();
        foreach ((string key, int value) in saved)
            PlayerPrefs.SetInt(key, value);
        GameScenes.Register();
        Host.LoadScene(0);
        Host.Run(1f);
    }

    /// <summary>Runs the example program with its saved data in file and the commands as its input; returns what it printed.</summary>
    public static string Launch(string file, params string[] commands)
    {
        Reset();
        TextReader input = Console.In;
        TextWriter output = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetIn(new StringReader(string.Join("\n", commands)));
        Console.SetOut(printed);
        try
        {
            Program.Main(new[] { file });
        }
        finally
        {
            Console.SetIn(input);
            Console.SetOut(output);
        }
        return printed.ToString();
    }

    static void Reset()
    {
        Host.Reset();
        DeviceServices.Log.Clear();
        DeviceServices.Achievements.Clear();
        DeviceServices.Scores.Clear();
        DeviceServices.Store = (type, id) => false;
    }

    /// <summary>Runs typed commands, one a line, and returns what they printed.</summary>
    public static string Run(params string[] commands)
    {
        StringWriter output = new StringWriter();
        foreach (string command in commands)
            Commands.Run(command, output);
        return output.ToString();
    }

    public static T Find<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    public static string Text(string name)
    {
        return Find<GUIText>(name).text;
    }

    public static bool Active(string name)
    {
        return GameObject.Find(name) != null;
    }

    public static bool Asked(string request)
    {
        return DeviceServices.Log.Any(line => line.Contains(request));
    }
}
