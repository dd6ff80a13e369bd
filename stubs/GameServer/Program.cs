// Stand-in for the game server (not the real server): the console start. Usage: GameServer [port] [static data folder];
// the port defaults to 8000, the one the client's server list (Resources Setting/ServerList) names.
using System;
using System.Threading;

namespace GameServer
{
	public static class Program
	{
		public const int DEFAULT_PORT = 8000;

		public static int Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : DEFAULT_PORT;
			int bound = GameServerStub.Start(port, args.Length > 1 ? args[1] : null);
			Console.WriteLine("game server stand-in listening on 127.0.0.1:" + bound + " (Ctrl+C to stop)");
			ManualResetEvent stop = new ManualResetEvent(false);
			Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
			stop.WaitOne();
			GameServerStub.Stop();
			return 0;
		}
	}
}
