// The paper note of the inventory and the cover: save, load, options, new game and quit, pause.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the inventory's note menu and the cover. Saves are built by Save over all 28 scenes, and
/// a data folder from Play.NewDataFolder holds the save files and config.txt. A second Play.Run on
/// the same folder stands for a restart, so a test can check what an earlier run wrote. Values
/// snapshots every game value by name, so a save can be compared with what a later load restores.
/// </summary>
public class MenuTests
{
	/// <summary>
	/// Gives the order of the scene lines in every save Save builds.
	/// </summary>
	static readonly string[] scenes = { "Scene11", "Scene12", "Scene13", "Scene14", "Scene15", "Scene21", "Scene22", "Scene23",
		"Scene24", "Scene25", "Scene31", "Scene32", "Scene33", "Scene34", "Scene41", "Scene42", "Scene43", "Scene44", "Scene45",
		"Scene51", "Scene52", "Scene53", "Scene54", "Scene55", "Scene61", "Scene62", "Scene63", "Scene64" };

	// A save as LoadSave writes it: the page, the values, then every scene active, visible or not.
	static string Save(string page, string active, string visible, string values)
	{
		// Each scene is marked SCact if it is the active one, SCvis if it is the visible one, and
		// SCinv otherwise. A null active marks no scene active, and values must bring their own
		// newlines.
		return "Active" + page + "\n" + values + string.Concat(scenes.Select(s =>
			s + (s == active ? " SCact" : s == visible ? " SCvis" : " SCinv") + "\n"));
	}

	// After the prolog in the living room, with the rag.
	static readonly string house = Save("Page4", "Scene41", "Scene43",
		"progress=600\nIsDead=0\nSarahAtHome=1\nHouseTVOn=1\nBenCouchPotato=1\nClipTime=214\nUI_CalendarEntry0=1\nUI_ItemRag=1\n");

	// In the cellar, with screwdriver and hammer; calendar entry 3 shown, entry 0 greyed.
	static readonly string cellar = Save("Page1", "Scene12", "Scene11",
		"progress=1410\nIsDead=0\nUI_ItemScrewdriver=1\nUI_ItemHammer=1\nUI_CalendarEntry0=1\nUI_CalendarColor0=1\nUI_CalendarEntry3=1\n");

	/// <summary>
	/// Opens the inventory and clicks the note that holds the menu buttons.
	/// </summary>
	const string Menu = "key i\nwait 1\nclick Note\nwait 1\n";

	static Dictionary<string, int> Values()
	{
		Main c = Play.Game;
		// Pairs each name with the value at the same index. A duplicate name would make
		// ToDictionary throw.
		return c.valueNameArray.Select((n, i) => new { n, v = c.valueContentArray[i] }).ToDictionary(p => p.n, p => p.v);
	}

	static bool Has(string item)
	{
		// First throws when no item has that name, so only existing item names may be passed.
		return Play.Game.itemScript.itemArray.First(i => i.name == item).GetComponent<Item>().hasItem;
	}

	static string SaveFile(string data, string name) { return Path.Combine(data, "Savegames", name + ".sav"); }

	[Fact]
	public void SaveWritesTheGameTurnsTheBackupsAndReadsBackAfterARestart()
	{
		string data = Play.NewDataFolder();
		Directory.CreateDirectory(Path.Combine(data, "Savegames"));
		// Two backups are seeded with known text so their rotation can be seen after the save.
		File.WriteAllText(SaveFile(data, "Backup0"), "zero");
		File.WriteAllText(SaveFile(data, "Backup1"), "one");

		string output = Play.Load(house, Menu + "click ButtonMenuSave\nwait 3\n", data);
		Dictionary<string, int> saved = Values();
		// Reperfection.sav is the save the menu writes.
		string[] lines = File.ReadAllLines(SaveFile(data, "Reperfection"));

		Assert.Contains("[GuiText] Spiel gespeichert.", output);
		Assert.Equal("ActivePage4", lines[0]);
		Assert.Contains("progress=600", lines);
		Assert.Contains("UI_ItemRag=1", lines);
		Assert.Contains("UI_CalendarEntry0=1", lines);
		Assert.Contains("Scene41 SCact", lines);
		Assert.Contains("Scene43 SCvis", lines);
		Assert.Contains("Scene11 SCinv", lines);
		// Backup0 now holds the house save that was there before saving, Backup0's old text moved
		// to Backup1, and Backup1's to Backup2.
		Assert.Equal(house, File.ReadAllText(SaveFile(data, "Backup0")));
		Assert.Equal("zero", File.ReadAllText(SaveFile(data, "Backup1")));
		Assert.Equal("one", File.ReadAllText(SaveFile(data, "Backup2")));

		// A new run on the same folder loads from the cover after six waits.
		Play.Run("wait 6\nclick Hotspot_0_LoadSave\nwait 15\n", data);
		Dictionary<string, int> loaded = Values();
		// Every value saved must come back with the same number. Names that exist only after
		// loading are allowed.
		foreach (KeyValuePair<string, int> value in saved)
			Assert.True(loaded.ContainsKey(value.Key) && loaded[value.Key] == value.Value, value.Key + "=" + value.Value + " read back");
	}

	[Fact]
	public void LoadRestoresTheSavedGameFromTheCoverAndFromTheMenu()
	{
		// Play.Load itself loads the save, which prints the loaded message.
		string output = Play.Load(cellar, "key i\nwait 2\n");
		Main c = Play.Game;

		Assert.Contains("[GuiText] Spiel geladen.", output);
		Assert.Contains("[Item_Screwdriver]", output);
		Assert.Contains("[CalendarEntry3]", output);
		Assert.Equal("Page1", c.GetCurrentPage());
		Assert.Equal("Scene12", c.panel.currentScene.name);
		Assert.Equal(1410, c.GetValue("progress"));
		Assert.True(Has("Screwdriver") && Has("Hammer") && !Has("Rag"));
		Assert.True(c.guiControl.calendarEntryLabels[3].enabled);
		// UI_CalendarColor0 greys entry 0 to alpha 0.1.
		Assert.Equal(0.1f, c.guiControl.calendarEntryLabels[0].color.a, 3);
		Assert.True(GameObject.Find("Scene11").GetComponent<Scene>().visible);

		// The scene is changed to Scene11 first, so the menu load must bring back Scene12.
		output = Play.Load(cellar, "key m\nwait 3\nclick Scene11\nwait 5\n" + Menu + "click ButtonMenuLoad\nwait 1\nclick ButtonQuestionYes\nwait 20\n");

		Assert.Contains("-- Page1, Scene11", output);
		Assert.Contains("[QuestionLabel] Spielstand laden?", output);
		// One "LOADING SAVEGAME" comes from Play.Load and one from the menu.
		Assert.Equal(2, output.Split("--- LOADING SAVEGAME ---").Length - 1);
		Assert.Equal("Scene12", Play.Game.panel.currentScene.name);
		Assert.False(GameObject.Find("Scene11").GetComponent<Scene>().activated);
		Assert.True(Has("Screwdriver"));

		// Saved on the map of the last page, where no scene is current: the book turns there and play goes on from the map.
		output = Play.Load(Save("Page7", null, "Scene41", "progress=600\nIsDead=0\nSarahAtHome=1\n"),
			"key left\nwait 3\nkey left\nwait 3\nkey left\nwait 3\nclick Scene41\nwait 8\n");

		// The save names Page7, so loading turns the book there. Three left keys reach Page4,
		// where Scene41 is entered.
		Play.InOrder(output, "Changing page from Page6 to Page7", "[GuiText] Spiel geladen.", "Changing page from Page5 to Page4", "-- Page4, Scene41");
	}

	[Fact]
	public void LoadWithoutASaveLoadsNothingAndTheCoverGoesOn()
	{
		// The folder holds no save, so the cover's load finds none and the new game still starts
		// after it.
		string output = Play.Run(Play.Cover + "click Hotspot_0_LoadSave\nwait 2\nclick Hotspot_0_NewGame\nwait 2\n");

		Assert.Contains("--- NO SAVEGAME FOUND ---", output);
		Assert.DoesNotContain("--- LOADING SAVEGAME ---", output);
		Assert.True(output.IndexOf("--- NO SAVEGAME FOUND ---") < output.IndexOf("STARTING NEW GAME"));
	}

	[Fact]
	public void OptionsFromTheMenuAreWrittenAndTheNextStartShowsThemOnTheCover()
	{
		string data = Play.NewDataFolder();
		Play.Load(house, Menu + "click ButtonMenuOptions\nwait 1\nslide SliderMusic 0.3\nslide SliderEffects 0.5\n"
			+ "slide SliderAmbience 0.8\nslide SliderBubble 1\ncheck CheckRing on\nclick ButtonOptionsOK\nwait 1\n", data);

		// Volumes are written in tenths, for example 0.3 as 3. A bubble slider of 1 gives
		// BubbleTime=10, and the checked ring gives PersistentRingMenu=1.
		Assert.Equal(new[] { "Language=German", "VolumeMusic=3", "VolumeSFX=5", "VolumeAmbience=8", "BubbleTime=10", "PersistentRingMenu=1" },
			File.ReadAllLines(Path.Combine(data, "config.txt")));

		// The restart reads config.txt, and the cover's options show the read values.
		string output = Play.Run("wait 6\nclick Hotspot_0_Options\nwait 1\n", data);
		Main c = Play.Game;
		GameObject[] options = c.guiControl.optionSlider;

		Assert.Contains("Reading Settings - VolumeMusic: 3", output);
		Assert.Equal(0.3f, c.sound.mainTheme.volume, 3);
		Assert.Equal(0.5f, c.sound.audioSource.volume, 3);
		Assert.Equal(0.8f, c.sound.ambienceSource.volume, 3);
		Assert.True(c.bubble.bubbleTimeInfinite);
		Assert.Equal(1, c.ringMenuPersistent);
		// Slider values are rounded to three places before being compared.
		Assert.Equal(new[] { 0.3f, 0.5f, 0.8f, 1f }, options.Take(4).Select(o => (float)System.Math.Round(o.GetComponent<UISlider>().sliderValue, 3)));
		Assert.True(options[4].GetComponent<UICheckbox>().isChecked);
	}

	// Main.OnBubbleSliderChange's steps (up to 0.3 fast, up to 0.7 middle) and their way through config.txt (tenths).
	[Theory]
	[InlineData(0.3f, 0.04f, "BubbleTime=0", 0f)]
	[InlineData(0.7f, 0.08f, "BubbleTime=1", 0.5f)]
	public void BubbleSpeedStepsComeBackToTheirStepAfterARestart(float slide, float perCharacter, string line, float shown)
	{
		// A slider at 0.3 gives 0.04 per character and BubbleTime=0, which shows as 0 after a
		// restart. A slider at 0.7 gives 0.08 and BubbleTime=1, which shows as 0.5.
		string data = Play.NewDataFolder();
		Play.Run(Play.Cover + "click Hotspot_0_Options\nwait 1\nslide SliderBubble " + slide.ToString(System.Globalization.CultureInfo.InvariantCulture)
			+ "\nclick ButtonOptionsOK\nwait 1\n", data);
		Assert.Equal(perCharacter, Play.Game.bubble.bubbleTime, 3);
		Assert.Contains(line, File.ReadAllLines(Path.Combine(data, "config.txt")));

		Play.Run("wait 6\nclick Hotspot_0_Options\nwait 1\n", data);
		Assert.Equal(shown, Play.Game.guiControl.optionSlider[3].GetComponent<UISlider>().sliderValue, 3);
		// Neither step is the infinite one.
		Assert.False(Play.Game.bubble.bubbleTimeInfinite);
	}

	[Fact]
	public void SettingsAreReadLineByLineAndMissingOnesKeepTheirDefaults()
	{
		string data = Play.NewDataFolder();
		// The keys come in another order, and Language and VolumeSFX are left out.
		File.WriteAllText(Path.Combine(data, "config.txt"), "PersistentRingMenu=1\nVolumeAmbience=2\nBubbleTime=9\nVolumeMusic=0\n");

		string output = Play.Run("wait 1\n", data);
		Main c = Play.Game;

		Assert.DoesNotContain("Settings not found", output);
		Assert.Equal(1, c.ringMenuPersistent);
		Assert.Equal(0f, c.sound.mainTheme.volume, 3);
		// VolumeSFX is missing, so the effects volume keeps 1.
		Assert.Equal(1f, c.sound.volumeEffects, 3);
		Assert.Equal(0.2f, c.sound.ambienceSource.volume, 3);
		Assert.True(c.bubble.bubbleTimeInfinite, "BubbleTime 9 is 0.9: until clicked");

		Play.Run("wait 6\nclick Hotspot_0_Options\nwait 1\n", data);
		// BubbleTime 9 puts the bubble slider at its end, 1.
		Assert.Equal(1f, Play.Game.guiControl.optionSlider[3].GetComponent<UISlider>().sliderValue, 3);
		Assert.True(Play.Game.guiControl.optionSlider[4].GetComponent<UICheckbox>().isChecked);
	}

	[Fact]
	public void MenuNewGameAndQuitAskFirstAndTheCoverQuits()
	{
		// New and Quit are each declined with No. The later Yes finds no question open, and the TV
		// look shows the game goes on.
		string output = Play.Load(house, Menu + "click ButtonMenuNew\nwait 1\nclick ButtonQuestionNo\nwait 1\nclick Note\nwait 1\n"
			+ "click ButtonMenuQuit\nwait 1\nclick ButtonQuestionNo\nwait 1\nclick ButtonQuestionYes\nwait 1\nkey i\nwait 2\npress Hotspot_41_TV\nrelease Ring_LookAt\nwait 2\n");

		Assert.Contains("ButtonQuestionYes is not on screen.", output);
		Assert.Contains("[QuestionLabel] Neues Spiel beginnen?", output);
		Assert.Contains("[QuestionLabel] Spiel beenden?", output);
		Assert.Contains("[BubbleText] Der Fernseher - mit Spielekonsole.", output);
		Assert.DoesNotContain("New Game", output);
		Assert.DoesNotContain("Quit Game", output);
		Assert.False(Play.Game.guiControl.calendarQuestionThere);

		output = Play.Load(house, Menu + "click ButtonMenuNew\nwait 1\nclick ButtonQuestionYes\nwait 10\n");
		// "New Game" must be printed before progress reaches 500, and the rag is gone.
		Assert.True(0 < output.IndexOf("New Game") && output.IndexOf("New Game") < output.IndexOf("--PROGRESS: 500 --"));
		Assert.Equal("Page4", Play.Game.GetCurrentPage());
		Assert.False(Has("Rag"));

		// The key after Yes must print nothing, so the output ends with Application.Quit.
		output = Play.Load(house, Menu + "click ButtonMenuQuit\nwait 1\nclick ButtonQuestionYes\nkey i\n");
		Assert.True(Application.hasQuit);
		Assert.Contains("Quit Game", output);
		Assert.EndsWith("Application.Quit", output.TrimEnd());

		// After the cover's quit, a click on New Game starts nothing.
		output = Play.Run(Play.Cover + "click Hotspot_0_Quit\nclick Hotspot_0_NewGame\n");
		Assert.True(Application.hasQuit);
		Assert.DoesNotContain("STARTING NEW GAME", output);
	}

	[Fact]
	public void PauseStopsGameTimeUntilPIsPressedAgain()
	{
		string output = Play.Load(house, "press Hotspot_41_TV\nrelease Ring_LookAt\nkey p\nwait 10\nkey p\nwait 10\n");
		int pause = output.IndexOf("[GuiText] Pause");
		// The first "wait 10" is the paused one. The last "key p" ends the pause.
		int paused = output.IndexOf("> wait 10");
		int goOn = output.LastIndexOf("> key p");

		Assert.True(0 < pause && pause < paused && 0 < output.IndexOf("[BubbleText] Der Fernseher"));
		// No bubble line may be printed between the paused wait and the second P.
		Assert.DoesNotContain("[BubbleText]", output.Substring(paused, goOn - paused));
		Assert.True(goOn < output.IndexOf("[BubbleText] Wenn ich mal dazu komme"));
		// The second P puts the time scale back to 1.
		Assert.Equal(1f, Time.timeScale);
	}
}
