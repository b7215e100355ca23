/*
 * Tests of the game's ad scene and of install-id registration with an analytics server, each
 * driving a fresh Play through scripted steps and then checking the scene, the printed lines and
 * the files. The nested Server runs AnalyticsServer.dll as a child process on Play.ServerPort with
 * a temporary data folder. On disposal it kills that process and deletes the folder. Server.File
 * reads a file the server wrote, or gives "" when there is none. Id reads a trimmed id file from
 * the game's data folder and gives null when the file is absent. One test first holds the port
 * with an HttpListener, then frees it and starts the real server.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Xunit;

public class AdsAndAnalyticsTests
{
	[Fact]
	public void InterstitialPlaysItsAdAndMovesOnAndTheRewardedButtonPlaysOne()
	{
		using var p = new Play();
		p.ToMenu().NewGameForm("Kasia").Do("click Create channel", "wait 2.2");
		Assert.Equal("ADS", p.Scene);
		p.See("Advertisement");
		Assert.Contains("log Ad playing: defaultVideoAndPictureZone", p.History);
		p.Do("wait 1", "click rewarded_ad");
		Assert.Contains("log Ad playing: rewardedVideoZone", p.Screen);
		p.Do("wait 3");
		Assert.Contains("log Ad finished: defaultVideoAndPictureZone", p.History);
		Assert.Equal("Game", p.Scene);
	}

	sealed class Server : IDisposable
	{
		public readonly string Data = Directory.CreateTempSubdirectory("tt-server-").FullName;
		readonly Process process;
		public Server()
		{
			process = Process.Start(new ProcessStartInfo("dotnet", new[] { Path.Combine(AppContext.BaseDirectory, "AnalyticsServer.dll"), "" + Play.ServerPort, Data }) { RedirectStandardOutput = true });
			// Reading one line blocks, so the constructor does not return before the process has
			// written its first output.
			process.StandardOutput.ReadLine();
		}
		public string File(string name) { string f = Path.Combine(Data, name); return System.IO.File.Exists(f) ? System.IO.File.ReadAllText(f) : ""; }
		public void Dispose() { process.Kill(); process.WaitForExit(); Directory.Delete(Data, true); }
	}

	static string Id(Play p, string file) { string f = Path.Combine(p.Data, file); return File.Exists(f) ? File.ReadAllText(f).Trim() : null; }

	[Fact]
	public void FirstRunRegistersAnInstallIdWritesBothFilesLogsInAndPostsStats()
	{
		using var server = new Server();
		using var p = new Play();
		p.ToMenu().Do("wait 1");
		string id = Id(p, "IdGame.txt");
		Assert.NotNull(id);
		Assert.Equal(id, Id(p, "System/data/TT/IdTT.txt"));
		Assert.Contains(id + "\n", server.File("ids.txt"));
		Assert.Contains("log Login to: " + id + "\n", p.History);
		Assert.Contains("log Bralenix", p.History);
		Assert.Contains("language=en\tversion=10\ttexturelow=0\tsystem=andr\tid=" + Uri.EscapeDataString(id), server.File("stats.txt"));
	}

	[Fact]
	public void AnIdTheServerHasIsRefusedAndANewOneIsMade()
	{
		using var server = new Server();
		using var p = new Play();
		p.ToMenu().Do("wait 1");
		string taken = Id(p, "IdGame.txt");
		File.Delete(Path.Combine(p.Data, "IdGame.txt"));
		File.Delete(Path.Combine(p.Data, "System/data/TT/IdTT.txt"));
		Analytics an = Play.Component<Analytics>();
		// The stats post switched AnalyticsBase's object off; a fresh install would still have it on.
		an.BazaDanych.gameObject.SetActive(true);
		// KeyGenerate is set to the id the server already holds; the asserts below expect the
		// refusal message, then a different id in IdGame.txt and in ids.txt.
		an.CreateID = true; an.etapCreateIdGame = 1; an.Generate = false; an.KeyGenerate = taken;
		p.Do("wait 1");
		Assert.Contains("log A IdGame with this name already exists, please choose another one!", p.History);
		string id = Id(p, "IdGame.txt");
		Assert.NotNull(id);
		Assert.NotEqual(taken, id);
		Assert.Contains(id + "\n", server.File("ids.txt"));
	}

	[Fact]
	public void AServerErrorOnRegistrationIsTriedAgainUntilAnIdIsMade()
	{
		using var failing = new HttpListener();
		failing.Prefixes.Add("http://+:" + Play.ServerPort + "/");
		failing.Start();
		// Every request gets a 500 until Close makes GetContext throw, and the empty catch then
		// ends the loop.
		Task.Run(() => { try { while (true) { var c = failing.GetContext(); c.Response.StatusCode = 500; c.Response.Close(); } } catch (Exception) { } });
		using var p = new Play();
		p.ToMenu();
		// ToMenu alone has already run the failed registration attempt.
		Assert.Contains("log Error: 500 Internal Server Error", p.History);
		// The listener must be closed before the Server starts, so that the real server can take
		// the same port.
		failing.Close();
		using var server = new Server();
		p.Do("wait 1");
		Assert.NotNull(Id(p, "IdGame.txt"));
	}

	[Fact]
	public void WithNoServerTheGameGoesOnAndRetries()
	{
		using var p = new Play();
		p.ToMenu();
		p.See("New game");
		// The pattern accepts any number in the "(x…)" suffix, so the test does not depend on how
		// many attempts have been made.
		Assert.Matches("log Error: couldn't connect to host \\(x\\d+\\)", p.History);
		Assert.Null(Id(p, "IdGame.txt"));
	}
}
