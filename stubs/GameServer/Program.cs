// Stand-in for the game's servers, started from the command line: `GameServer.exe [loginPort [gamePort]]`
// (defaults 9100, the shipped settings' Port, and 9101) listens on 127.0.0.1 until the process is stopped.
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int loginPort = args.Length > 0 ? int.Parse(args[0]) : 9100;
            int gamePort = args.Length > 1 ? int.Parse(args[1]) : 9101;
            var server = new Server();
            server.Start(loginPort, gamePort);
            Console.WriteLine("[server] login server on 127.0.0.1:" + server.LoginPort + ", game server on 127.0.0.1:" + server.GamePort);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
