// The start: does the engine host's part and no more. It registers the build list, loads the
// splash scene, runs frames and reads one command a line from standard input (see Commands).
// With a FILE argument the saved data (PlayerPrefs) lives in that file, as on a device.
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        if (args.Length > 0)
            PlayerPrefs.Open(args[0]);
        GameScenes.Register();
        Host.LoadScene(0);
        Host.Run(1f);
        string line;
        while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
        {
            if (!Commands.Run(line, Console.Out))
                break;
        }
        PlayerPrefs.Save();
    }
}
