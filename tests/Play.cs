// Plays commands through the example host, as a player would, and keeps what it printed.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	// A fresh data folder for each game, unless a test gives one (to start again on the same files).
	public static string NewDataFolder()
	{
		string path = Path.Combine(Path.GetTempPath(), "reperfection-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(path);
		return path;
	}

	public static string Run(string commands, string dataPath = null)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			new Host(dataPath ?? NewDataFolder()).Run(new StringReader(commands));
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	public static Main Game { get { return Camera.main.GetComponent<Main>(); } }

	// The cover after the first start: the options note closed again.
	public const string Cover = "wait 6\nclick ButtonOptionsOK\nwait 1\n";

	// A new game after its prolog (progress 600).
	public const string NewGame = Cover + "click Hotspot_0_NewGame\nwait 60\n";
}
