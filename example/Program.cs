// The start: does the Unity player's part for one level. It builds the level, then runs its frames
// in real time for the seconds given on the command line (10 by default); the scripts' log goes to
// standard output.
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using UnityEngine;

static class Program
{
    static void Main(string[] args)
    {
        float seconds = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 10;
        const float dt = 1 / 30f;
        Level.Build();
        var clock = Stopwatch.StartNew();
        for (int frame = 1; frame * dt <= seconds; frame++)
        {
            Engine.Frame(dt);
            var ahead = TimeSpan.FromSeconds(frame * dt) - clock.Elapsed;
            if (ahead > TimeSpan.Zero) Thread.Sleep(ahead);
        }
    }
}
