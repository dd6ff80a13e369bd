using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one world (frame loop, paths, prefs), as Unity does: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Setup
{
	/// <summary>The repository root, found from the test's output folder.</summary>
	public static string Root
	{
		get
		{
			string dir = System.AppContext.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "Game.sln")))
			{
				dir = Path.GetDirectoryName(dir);
			}
			return dir;
		}
	}

	/// <summary>Points the engine stand-in at the client's shipped data and resources, on a fresh world; the link the last
	/// test left is dropped as the game's exit drops it, so requests it queued never reach the next test's server.</summary>
	public static void Client()
	{
		SocketManager.destroyInstance();
		FrameLoop.Reset();
		Application.SetRootFolder(Root);
		Resources.SetRootFolder(null);
	}
}
