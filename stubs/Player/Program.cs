// The Player: does the engine player's part. Loads the first scene and runs frames (--frames N, or until
// Application.Quit), printing each scene as it loads and the visible windows; --scene NAME starts that scene instead;
// --log keeps the game's own log on; --input first carries out the commands read from standard input (see Commands); --validation-server PORT
// serves the purchase-validation stand-in on that loopback port for the run.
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
            int validationPort = 0;
            string scene = SceneRoots.FirstScene;
            for (int i = 0; i < args.Length - 1; i++)
            {
                if (args[i] == "--frames" && !int.TryParse(args[i + 1], out frames)
                    || args[i] == "--validation-server" && !int.TryParse(args[i + 1], out validationPort)
                    || args[i] == "--scene" && !SceneRoots.Scenes.ContainsKey(scene = args[i + 1]))
                {
                    Console.Error.WriteLine("usage: Player [--frames N] [--scene NAME] [--log] [--input] [--validation-server PORT]");
                    return 2;
                }
            }
            using var validationServer = validationPort > 0 ? new ValidationServer(validationPort) : null;
            GamePlayer.KeepLog = args.Contains("--log");
            GamePlayer.Start(scene);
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
