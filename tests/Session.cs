using System;
using System.IO;
using Host;
using UnityEngine;
using Xunit;

// One run of the host with a data folder of its own; what it prints is kept.
public sealed class Session
{
	public readonly string Data = Path.Combine(Path.GetTempPath(), "tennis-test-" + Path.GetRandomFileName());
	public readonly StringWriter Output = new StringWriter();
	public readonly Game Game;

	public Session(string playerXml = null, int seed = 1)
	{
		if (playerXml != null)
		{
			Directory.CreateDirectory(Path.Combine(Data, "save"));
			File.WriteAllText(Path.Combine(Data, "save", "Player.xml"), playerXml);
		}
		Console.SetError(TextWriter.Null);
		Game = new Game(Data, seed, Output);
	}

	public string SavePath(string file) { return Path.Combine(Data, "save", file); }

	// Runs the commands; returns what the last one printed.
	public string Run(params string[] commands)
	{
		string last = "";
		foreach (string command in commands)
		{
			int before = Output.ToString().Length;
			Game.Run(command);
			last = Output.ToString().Substring(before);
		}
		Assert.Empty(Engine.Exceptions);
		return last;
	}

	public string Show() { return Run("show"); }

	// From the title to the main menu with a profile named ROGER.
	public static Session AtMainMenu(string playerXml = "ROGER/1/0/0\n0/0/0/0\n0/0\n0/0\nNone\n", int seed = 1)
	{
		Session s = new Session(playerXml, seed);
		s.Run("wait 10");
		return s;
	}
}
