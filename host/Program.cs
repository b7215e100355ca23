// The start: builds the scenes, runs the frame loop and takes the player's typed commands from stdin.
// Settings (environment): GAME_DATA data folder (default ./data), GAME_SCREEN WxH (default 854x480),
// GAME_SEED random seed (default: none).
using System;

static class Program
{
	static int Main()
	{
		string data = Environment.GetEnvironmentVariable("GAME_DATA") ?? "data";
		string[] size = (Environment.GetEnvironmentVariable("GAME_SCREEN") ?? "854x480").Split('x');
		string seed = Environment.GetEnvironmentVariable("GAME_SEED");
		var session = new Session(data, int.Parse(size[0]), int.Parse(size[1]), seed == null ? null : int.Parse(seed));
		Console.Write(session.Screen());
		string line;
		while (!session.Ended && (line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			Console.Write(session.Do(line));
		}
		return 0;
	}
}
