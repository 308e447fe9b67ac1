// The Player: does the engine player's part. Loads the first scene and runs frames (--frames N, or until
// Application.Quit), printing each scene as it loads and the visible windows; --log keeps the game's own log on;
// --input first carries out the commands read from standard input (see Commands).
using System;
using System.Linq;
using UnityEngine;

namespace Player
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int frames = -1;
            for (int i = 0; i < args.Length - 1; i++)
            {
                if (args[i] == "--frames" && !int.TryParse(args[i + 1], out frames))
                {
                    Console.Error.WriteLine("usage: Player [--frames N] [--log] [--input]");
                    return 2;
                }
            }
            GamePlayer.KeepLog = args.Contains("--log");
            GamePlayer.Start();
            if (args.Contains("--input"))
            {
                string line;
                while (!PlayerLoop.QuitRequested && (line = Console.In.ReadLine()) != null)
                {
                    Commands.Execute(line);
                }
            }
            GamePlayer.Run(frames);
            GamePlayer.Stop();
            return 0;
        }
    }
}
