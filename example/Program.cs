using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The start: registers the build order, loads scene 0 and runs the input script named on the
/// command line (or read from standard input), printing what the commands and the scripts print.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        TextReader script;
        if (args.Length > 0)
        {
            if (!File.Exists(args[0]))
            {
                Console.Error.WriteLine("no such script file: " + args[0]);
                return 2;
            }
            script = File.OpenText(args[0]);
        }
        else script = Console.In;

        // Repeatable runs: the same script gives the same output.
        UnityEngine.Random.InitState(1);
        Game.Start();
        new ScriptRunner(Console.Out).Run(script);
        return 0;
    }
}
