// Plays commands through the example host, as a player would, and keeps what it printed.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	// A fresh data folder for each game, unless a test gives one (to start again on the same files).
	public static string NewDataFolder()
	{
		// The hex GUID makes each folder new, so no game reads another's config or saves.
		string path = Path.Combine(Path.GetTempPath(), "reperfection-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(path);
		return path;
	}

	public static string Run(string commands, string dataPath = null)
	{
		// Console.Out is process-wide, which is why tests run one at a time. The finally puts it
		// back even when the host throws.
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
		// Written only when absent, so settings a caller put in the folder beforehand are kept.
		if (!File.Exists(Path.Combine(dataPath, "config.txt")))
			File.WriteAllText(Path.Combine(dataPath, "config.txt"), "Language=German\nVolumeMusic=10\nVolumeSFX=10\nVolumeAmbience=10\nBubbleTime=1\nPersistentRingMenu=0\n");
		return Run("wait 6\nclick Hotspot_0_LoadSave\nwait 15\n" + commands, dataPath);
	}

	public static Main Game { get { return Camera.main.GetComponent<Main>(); } }

	public static int Value(string name) { return Game.GetValue(name); }

	// A save as LoadSave writes it: the active scene's page, the values ("name=value", space-separated), the active
	// scene and the visible ones.
	public static string Save(string active, string values, params string[] visible)
	{
		// The page digit is the sixth character of the scene name, so "Scene12" gives
		// "ActivePage1". Values are split at spaces, so no value may hold one.
		return "ActivePage" + active[5] + "\n" + values.Replace(' ', '\n') + "\n" + active + " SCact\n"
			+ string.Concat(visible.Select(s => s + " SCvis\n"));
	}

	// Hold-and-release on a hotspot, then time to watch.
	public static string Act(string hotspot, string ring, float wait)
	{
		// Invariant culture keeps a wait of 2.5 as "2.5" under a German locale.
		return "press " + hotspot + "\nrelease Ring_" + ring + "\nwait " + wait.ToString(CultureInfo.InvariantCulture) + "\n";
	}

	// The lines were printed in this order, and no exception.
	public static void InOrder(string output, params string[] lines)
	{
		int at = 0;
		foreach (string line in lines)
		{
			// Each search starts after the end of the last match, so a line listed twice must be
			// printed twice.
			int next = output.IndexOf(line, at);
			Assert.True(next >= 0, "missing, or out of order: " + line);
			at = next + line.Length;
		}
		Assert.DoesNotContain("Exception", output);
	}

	public static void AssertScene(string page, string scene)
	{
		Assert.Equal(page, Game.GetCurrentPage());
		Assert.Equal(scene, Game.panel.currentScene.name);
	}

	// The cover after the first start: the options note closed again.
	public const string Cover = "wait 6\nclick ButtonOptionsOK\nwait 1\n";

	// A new game after its prolog (progress 600).
	public const string NewGame = Cover + "click Hotspot_0_NewGame\nwait 60\n";
}
