// Stand-in server (not the game's servers): starts the HTTP side and the game and chat Spin endpoints on
// the host and ports of server.json, until standard input closes or the process is stopped.
using System;
using System.IO;
using System.Threading;
using System.Linq;
using Pelnerix.OMG.Player;

namespace StandInServer
{
    public sealed class Servers : IDisposable
    {
        public readonly HttpService Http;
        public readonly GameService Game;
        public readonly ChatService Chat;

        public Servers(Settings settings)
        {
            // every protocol class of the messages' assembly, nested message types found by reflection
            var protocols = typeof(PlayerPublicProtocol).Assembly.GetTypes().Where(t => !t.IsNested).ToList();
            Http = new HttpService(settings);
            Game = new GameService(settings, settings.GamePort, protocols);
            Chat = new ChatService(settings, settings.ChatPort, protocols);
            Game.Servers = Chat.Servers = this;
            Http.Start();
            Game.Start();
            Chat.Start();
        }

        public void Dispose()
        {
            Http.Dispose();
            Game.Dispose();
            Chat.Dispose();
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            var path = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "server.json");
            var settings = Settings.Read(path);
            using (new Servers(settings))
            {
                Console.WriteLine("stand-in server on {0}: http {1}, game {2}, chat {3}",
                    settings.Host, settings.HttpPort, settings.GamePort, settings.ChatPort);
                if (Console.IsInputRedirected)
                    while (Console.ReadLine() != null) { }
                else
                    Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
