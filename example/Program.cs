// The start: does the engine host's part and no more. It registers the build list, loads the
// splash scene, runs frames and reads one command a line from standard input (see Commands).
using System;
using UnityEngine;

static class Program
{
    static void Main()
    {
        GameScenes.Register();
        Host.LoadScene(0);
        Host.Run(1f);
        string line;
        while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
        {
            if (!Commands.Run(line, Console.Out))
                break;
        }
    }
}
