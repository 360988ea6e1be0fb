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

	// Starts from a saved game, loaded from the cover as a player does: the save's lines as LoadSave writes them
	// ("ActivePageN", "name=value", "SceneNN SCact|SCvis|SCinv"), with the settings of an earlier start.
	public static string Load(string save, string commands, string dataPath = null)
	{
		dataPath = dataPath ?? NewDataFolder();
		Directory.CreateDirectory(Path.Combine(dataPath, "Savegames"));
		File.WriteAllText(Path.Combine(dataPath, "Savegames", "Reperfection.sav"), save);
		if (!File.Exists(Path.Combine(dataPath, "config.txt")))
			File.WriteAllText(Path.Combine(dataPath, "config.txt"), "Language=German\nVolumeMusic=10\nVolumeSFX=10\nVolumeAmbience=10\nBubbleTime=1\nPersistentRingMenu=0\n");
		return Run("wait 6\nclick Hotspot_0_LoadSave\nwait 15\n" + commands, dataPath);
	}

	public static Main Game { get { return Camera.main.GetComponent<Main>(); } }

	// The cover after the first start: the options note closed again.
	public const string Cover = "wait 6\nclick ButtonOptionsOK\nwait 1\n";

	// A new game after its prolog (progress 600).
	public const string NewGame = Cover + "click Hotspot_0_NewGame\nwait 60\n";
}
