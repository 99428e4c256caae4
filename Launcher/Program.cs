// The client's start outside Unity: loads the scene's objects and runs the Unity stand-in's frame loop until the game
// quits (Application.Quit, or "quit" typed). Typed lines on standard input act as the mouse and keyboard (see TypedInput).
// With "--server <settings>" the stand-in servers (stubs/Server) run in the same process.
using System;
using UnityEngine;

namespace Launcher
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            StandInServer.Servers servers = null;
            int at = Array.IndexOf(args, "--server");
            if (at >= 0 && at + 1 < args.Length)
                servers = new StandInServer.Servers(StandInServer.Settings.Read(args[at + 1]));
            try
            {
                Application.targetFrameRate = 30;
                Scene.Load();
                TypedInput.Start(Console.In, Console.Out);
                EngineLoop.RunUntilQuit();
            }
            finally
            {
                if (servers != null)
                    servers.Dispose();
            }
            return 0;
        }
    }
}
