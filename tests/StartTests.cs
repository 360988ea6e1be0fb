/*
 * Checks the first and later starts of the game through Play.Run on one shared data folder, and a
 * new game run through its prolog. The first run creates config.txt and shows the options note;
 * each later run on the same folder reads those settings back, also after the file is rewritten
 * with Windows line endings.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void FirstStartWritesTheSettingsAndOpensTheOptionsThenTheNextStartReadsThem()
	{
		string data = Play.NewDataFolder();
		MouseCursorScript cursor = null;

		string first = Play.Run("click Hotspot_0_Options\nwait 6\n", data);

		Assert.True(File.Exists(Path.Combine(data, "config.txt")));
		Assert.Contains("[Hotspot_0_NewGame] Neues Spiel", first);
		Assert.Contains("[Hotspot_0_Quit] Beenden", first);
		Assert.Contains("[ButtonOptionsOK] OK", first);

		string second = Play.Run("wait 1\nclick Hotspot_0_Options\n", data);
		cursor = Play.Game.mouseCursor;

		Assert.Contains("Reading Settings - PersistentRingMenu: 0", second);
		Assert.DoesNotContain("[ButtonOptionsOK]", second);
		Assert.True(cursor.cursorType[3].enabled, "the wait cursor while the game fades in");
		Assert.Equal(Input.mousePosition, cursor.transform.localPosition);

		Play.Run("wait 6\nrelease Hotspot_0_Options\n", data);
		Assert.True(Play.Game.mouseCursor.cursorType[1].enabled, "the hotspot cursor over a cover button");

		// The settings as written on Windows, with a carriage return before each newline.
		File.WriteAllText(Path.Combine(data, "config.txt"), File.ReadAllText(Path.Combine(data, "config.txt")).Replace("\n", "\r\n"));
		Play.Run("wait 1\n", data);
		Assert.Equal("German", Play.Game.usedLanguage);
	}

	[Fact]
	public void NewGamePlaysTheProlog()
	{
		string output = Play.Run(Play.NewGame);

		Assert.Equal("Page4", Play.Game.GetCurrentPage());
		Assert.Equal("Scene41", Play.Game.panel.currentScene.name);
		Assert.Equal(600, Play.Game.GetValue("progress"));
		int narration = output.IndexOf("[NarratorText] Dienstag, 14 Uhr - Prolog");
		int sarah = output.IndexOf("[BubbleText] Oh, du bist schon da?");
		int ben = output.IndexOf("[BubbleText] War nicht viel los");
		int p550 = output.IndexOf("--PROGRESS: 550 --");
		// IndexOf gives -1 for a missing line, so requiring 0 < narration and a strict chain up to
		// progress 600 fails on any missing or out-of-order line.
		Assert.True(0 < narration && narration < sarah && sarah < ben && ben < p550 && p550 < output.IndexOf("--PROGRESS: 600 --"));
	}
}
