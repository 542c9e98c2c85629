using System;
using UnityEngine;

/// <summary>
/// The start: builds the scene, then runs the game on the commands read from standard input, one
/// a line. At the end of input the game quits, which saves PlayerPrefs. "--seed N" seeds Random,
/// so that a stage comes out the same again.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        int? seed = null;
        int at = Array.IndexOf(args, "--seed");
        if (at >= 0)
        {
            if (at + 1 >= args.Length || !int.TryParse(args[at + 1], out int value))
            {
                Console.Error.WriteLine("usage: Play [--seed N]");
                return 2;
            }
            seed = value;
        }

        var session = new Session(Console.Out, seed);
        string line;
        while ((line = Console.ReadLine()) != null)
            session.Run(line);
        World.Quit();
        return 0;
    }
}
