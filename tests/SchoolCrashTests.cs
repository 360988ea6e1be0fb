// Page3, the school, and Page5, the crash site, played through the host from saves near each step.
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Saves here are written as raw text in the same line form Play.Save produces, and every game is
/// loaded through the local Load so its bubbles run at the fastest setting.
/// </summary>
public class SchoolCrashTests
{
	// Danny's funeral, at his open coffin (Scene64).
	const string DannysCoffin = "ActivePage6\nprogress=1100\nIsDead=2\nplayedCutscene61a=1\nplayedCutscene62a=1\nBenIsNowInScene=64\nScene61 SCvis\nScene62 SCvis\nScene63 SCvis\nScene64 SCact\n";
	// Just after the crash, Sarah dead (Scene53).
	const string Crash = "ActivePage5\nprogress=1300\nIsDead=1\nBenIsNowInScene=53\nScene53 SCact\n";
	/// <summary>
	/// Yard sets no progress; the rows that use it append progress and whereIsDanny after its scene
	/// line.
	/// </summary>
	const string Yard = "ActivePage3\nFirstTimeAtSchool=1\nBenIsNowInScene=31\nScene31 SCact\n";
	/// <summary>
	/// Starts in the gym with whereIsDanny at 4, the value the schedule in Scene33 leaves.
	/// </summary>
	const string Gym = "ActivePage3\nprogress=1100\nwhereIsDanny=4\nFirstTimeAtSchool=1\nBenIsNowInScene=34\nScene34 SCact\nScene31 SCvis\n";

	// Loaded with the quickest bubbles: BubbleTime=0 is what the options write for their fastest setting (each bubble 1 s).
	static string Load(string save, string commands)
	{
		string data = Play.NewDataFolder();
		// Written before Play.Load, which writes its own config only when none exists, so this one
		// is kept.
		File.WriteAllText(Path.Combine(data, "config.txt"), "Language=German\nVolumeMusic=10\nVolumeSFX=10\nVolumeAmbience=10\nBubbleTime=0\nPersistentRingMenu=0\n");
		return Play.Load(save, commands, data);
	}

	/// <summary>
	/// Opens the map with the m key and clicks the named scene, waiting 3 units after each.
	/// </summary>
	static string Map(string scene) { return "key m\nwait 3\nclick " + scene + "\nwait 3\n"; }

	[Fact]
	public void ThroughDannysEyesToTheSchoolTheGymDannyAndTheCrash()
	{
		// One chain of hotspot uses, map trips and dialog answers runs from the coffin to Danny;
		// the 30 units after the last use leave time for everything up to the crash.
		string output = Load(DannysCoffin, Play.Act("Hotspot_64_Eyes", "TimeTravel", 25)
			+ Play.Act("Hotspot_31_Entrance", "Use", 6) + Play.Act("Hotspot_32_Schedule", "Use", 6) + Play.Act("Hotspot_33_Classes", "LookAt", 5)
			+ Map("Scene32") + Play.Act("Hotspot_32_Paintings", "LookAt", 4) + Map("Scene33") + "click Room8\nwait 3\n"
			+ Map("Scene32") + Play.Act("Hotspot_32_Window", "Use", 5) + Play.Act("Hotspot_31_Colors", "Use", 3) + Play.Act("Hotspot_31_Window", "Use", 4)
			+ Play.Act("Hotspot_32_Exit", "Use", 5) + Play.Act("Hotspot_31_GymWall", "Item", 3) + Play.Act("Hotspot_31_Gym", "Use", 4)
			+ Play.Act("Hotspot_34_Worker", "Use", 4) + "click Answer0\nwait 10\n" + Play.Act("Hotspot_34_Hall1", "Use", 4)
			+ Play.Act("Hotspot_34_LockerRooms", "Use", 4) + Play.Act("Hotspot_34_RoomLeft", "Use", 3) + "click Answer1\nwait 8\n"
			+ Play.Act("Hotspot_34_Boy", "Use", 3) + "click Answer1\nwait 6\nclick Answer0\nwait 4\nclick Answer0\nwait 4\n"
			+ Play.Act("Hotspot_34_RoomLeft", "Use", 3) + Play.Act("Hotspot_34_Hall2", "Use", 2) + Play.Act("Hotspot_34_Danny", "Use", 30));

		// The checked lines are a sparse sample of the walk; each must follow the one before it.
		Play.InOrder(output, "[NarratorText] Dienstag, 14 Uhr", "[BubbleText] Danny muss hier in der Nähe sein - lebendig.",
			"[BubbleText] Verdammt, ich hab's vergessen...", "[BubbleText] Und hier steht auch, was ich wissen muss: 'Daniel, 2b'.",
			"[BubbleText] Die Klasse 2b hat heute in der Turnhalle Unterricht.", "--- Acquired Colors",
			"[BubbleText] Das wollte ich schon immer mal machen.", "-- Page3, Scene34",
			"[BubbleText] Aber ich hab die Eimer doch weit weg gestellt!", "[BubbleText] Hey! Was haben Sie denn vor?! Raus hier!",
			"[BubbleText] Kannst du den Mattenwagen nach links schieben?", "[BubbleText] Gut, der Coach hat mich nicht gesehen.",
			"[BubbleText] Gut, dass ich dich gefunden habe!", "[NarratorText] Quietschende Reifen sind zu hören.",
			"[BubbleText] Ich muss zur Unfallstelle.", "[BubbleText] Das reinste Inferno.");
		// The game ends on Page5, Scene53 with progress 1300 and IsDead 1, the state the Crash
		// save starts the next test from.
		Assert.Equal("Page5", Play.Game.GetCurrentPage());
		Assert.Equal("Scene53", Play.Game.panel.currentScene.name);
		Assert.Equal(1300, Play.Game.GetValue("progress"));
		Assert.Equal(1, Play.Game.GetValue("IsDead"));
	}

	[Fact]
	public void SarahsCarTheGloveBoxTheHearseAndKimsEyesToPage1()
	{
		// From the crash it goes to Sarah's car and its glove box, back to Scene53 by the map, to
		// the hearse and its iron bar, and ends at the eyes in Scene55 with 25 units for the
		// travel.
		string output = Load(Crash, Play.Act("Hotspot_53_CarSarah", "Use", 3) + Play.Act("Hotspot_51_CarSarah", "Use", 4)
			+ Play.Act("Hotspot_52_GloveBox", "Use", 3) + Play.Act("Hotspot_52_GloveBox", "Pickup", 4) + Map("Scene53")
			+ Play.Act("Hotspot_53_Hearse", "Use", 3) + Play.Act("Hotspot_54_Ironbar", "Pickup", 4) + Play.Act("Hotspot_54_Car", "Item", 4)
			+ Play.Act("Hotspot_54_Coffin", "Item", 4) + Play.Act("Hotspot_54_Corpse", "Use", 4) + Play.Act("Hotspot_55_Eyes", "Use", 25));

		// The screwdriver is acquired and lost again only after the iron bar is acquired, and the
		// page change comes before the arrival line.
		Play.InOrder(output, "[BubbleText] Oh Sarah...", "[BubbleText] Mein Schraubendreher liegt noch hier drin.",
			"--- Acquired Screwdriver", "--- Acquired Ironbar", "--- Lost Screwdriver", "[BubbleText] Das wird bestimmt kein schöner Anblick.",
			"[BubbleText] Vielleicht kann sie mir helfen Sarah zu retten.", "[BubbleText] Mal sehen wieviel Zeit du mir verschaffen kannst...",
			"Changing page from Page5 to Page1", "[BubbleText] Wo bin ich hier?");
		Assert.Equal("Scene11", Play.Game.panel.currentScene.name);
		// The travel ends in Scene11 with progress 1400 and IsDead back at 0.
		Assert.Equal(1400, Play.Game.GetValue("progress"));
		Assert.Equal(0, Play.Game.GetValue("IsDead"));
	}

	// Ben looks into other dead eyes at the crash site: the trucker's, the kite car's, Sarah's. From the truck, Scene53 is put
	// out: the hearse takes no click (its ring never opens) and the truck's panel hotspot still does.
	[Theory]
	[InlineData(Crash, "53_Truck|Use|20 53_Hearse|Use|3 53_EP_Trucker|Use|14", "[BubbleText] Scheißpillen verdammt.", "Page5", "IsDead", 1)]
	[InlineData("ActivePage5\nprogress=1700\nIsDead=1\nsawTheKiteFestivalNews=1\nBenIsNowInScene=53\nScene53 SCact\nScene54 SCvis\n",
		"53_Hearse|Use|8 54_KiteCar|Use|40 55_Kite|LookAt|10", "[BubbleText] Ich muss also zum Fest bei den Kalkfelsen.", "Page5", "progress", 1750)]
	public void OthersEyesAtTheCrashSite(string save, string actions, string line, string page, string name, int value)
	{
		// Each action reads scene_hotspot|ring|wait: 53_Truck|Use|20 becomes
		// Play.Act("Hotspot_53_Truck", "Use", 20); int.Parse throws on a wait that is not a whole
		// number.
		string commands = "";
		foreach (string a in actions.Split(' '))
			commands += Play.Act("Hotspot_" + a.Split('|')[0], a.Split('|')[1], int.Parse(a.Split('|')[2]));
		string output = Load(save, commands);

		Play.InOrder(output, line);
		Assert.Equal(page, Play.Game.GetCurrentPage());
		Assert.Equal(value, Play.Game.GetValue(name));
		// Only the truck row checks that Ben's lying figure in Scene53 is active.
		if (actions.Contains("Trucker"))
			Assert.True(GameObject.Find("Char_Ben_53_Down") != null, "Ben lies on the ground after the truck's crash");
	}

	/// <summary>
	/// Each row sets its values on Page5 and checks one printed line and one value.
	/// </summary>
	[Theory]
	[InlineData("progress=1200\nusedCarToSchool=1", "[BubbleText] Hoffentlich hat Danny sich an der Bushaltestelle", "progress", 1300)]
	[InlineData("progress=1300\nBenComesFromAnOtherPageThanPage5=1", "[BubbleText] Rette ich Sarah - stirbt Danny.", "playCutscene53a", 1)]
	[InlineData("progress=1300\nBenComesFromAnOtherPageThanPage5=1\nplayCutscene53a=1", "[BubbleText] Zu spät. Ich bin wieder - zu spät.", "playCutscene53a", 2)]
	[InlineData("progress=1860\nTheKiteComesFromHeaven=1", "-- Ending Cutscene 'AtTheCrashSite3'.", "IsDead", 2)]
	[InlineData("progress=1700\nIsDead=1", "-- Page5, Scene53", "playCutscene53b", 1)]
	public void Page5CutsceneArrivals(string values, string line, string name, int value)
	{
		// Every row starts in Scene53 with Scene54 visible and only waits 20 units, so what is
		// checked comes from arriving with the given values.
		string output = Load("ActivePage5\n" + values + "\nBenIsNowInScene=53\nScene53 SCact\nScene54 SCvis\n", "wait 20\n");

		Play.InOrder(output, line);
		Assert.Equal(value, Play.Game.GetValue(name));
		// Scene54 is expected hidden exactly in the row that checks playCutscene53b and visible in
		// all others.
		Assert.Equal(name == "playCutscene53b", !GameObject.Find("Scene54").GetComponent<Scene>().visible);
	}

	/// <summary>
	/// Rows differ in save, the hotspot used and the answers clicked, then one printed line, the
	/// page and one value are checked.
	/// </summary>
	[Theory]
	[InlineData(Yard + "progress=1300\nwhereIsDanny=5\n", "31_Gym|3", "click Answer0\nwait 30", "[BubbleText] Danny! Du gehst auf keinen Fall zur Bushaltestelle!", "Page5", "IsDead", 1)]
	[InlineData(Yard + "progress=1300\nwhereIsDanny=5\n", "31_Street|3", "click Answer2\nwait 5", "[Answer2] Nichts tun.", "Page3", "IsDead", 0)]
	[InlineData(Gym + "GraffitiDemolition=1\n", "34_Worker|4", "click Answer0\nwait 10", "[BubbleText] Draußen hat eins der Kinder ein riesen Graffiti an die Wand gemalt.", "Page3", "MGGymProgress", 1)]
	[InlineData(Gym + "MGGymProgress=2\n", "34_RoomLeft|4", "click Answer1\nwait 8", "[BubbleText] Der Typ hat sie nicht mehr alle.", "Page3", "OneTimeCoachClay", 1)]
	[InlineData(Gym + "MGGymProgress=2\nOneTimeCoachClay=1\nGotFoodForBoy=1\nUI_ItemLunch=1\n", "34_Boy|4", "click Answer1\nwait 6\nclick Answer1\nwait 6",
		"[BubbleText] Kannst du den Mattenwagen nach links schieben?", "Page3", "MatWagonLeft", 1)]
	public void Page3DialogAnswers(string save, string hotspot, string answers, string line, string page, string name, int value)
	{
		// The hotspot field reads scene_hotspot|wait and is always used with the Use ring; the
		// answers follow as given, with a newline ending the last command.
		string output = Load(save, Play.Act("Hotspot_" + hotspot.Split('|')[0], "Use", int.Parse(hotspot.Split('|')[1])) + answers + "\n");

		Play.InOrder(output, line);
		Assert.Equal(page, Play.Game.GetCurrentPage());
		Assert.Equal(value, Play.Game.GetValue(name));
		Assert.False(Play.Game.inDialog);
	}

	// In Granny's car Scene53 is put out: the hearse takes no click, the car's panel hotspot does.
	[Theory]
	[InlineData(Crash, "53_CarOldWoman|20 53_Hearse|3 53_EP_Granny|3", "click Answer0\nwait 15", "[BubbleText] Wie heißen Sie? Mein Name ist Ben Freeman.", "Page5", "IsDead", 1)]
	[InlineData(Crash, "53_CarOldWoman|20 53_EP_Granny|3", "click Answer1\nwait 15", "[BubbleText] Langsamer fahren!", "Page5", "SittingInSomeonesCar", 0)]
	[InlineData("ActivePage5\nprogress=1860\nIsDead=2\nBenIsNowInScene=53\nScene53 SCact\n", "53_SchoolBus|3", "click Answer0\nwait 20",
		"Changing page from Page5 to Page2", "Page2", "IsDead", 0)]
	[InlineData("ActivePage5\nprogress=1860\nIsDead=2\nBenIsNowInScene=53\nScene53 SCact\n", "53_SchoolBus|3", "click Answer1\nwait 20",
		"[BubbleText] Ich will da nicht reinschauen, aber ich tue es trotzdem. Für Danny.", "Page3", "IsDead", 0)]
	[InlineData("ActivePage5\nprogress=1860\nIsDead=1\nBenIsNowInScene=52\nScene52 SCact\nScene53 SCvis\n", "52_SarahEyes|3", "click Answer1\nwait 20",
		"[BubbleText] Sarah... Gib mir etwas mehr Zeit...", "Page4", "SarahAtHome", 1)]
	[InlineData("ActivePage5\nprogress=1860\nIsDead=2\nBenIsNowInScene=53\nScene53 SCact\n", "53_SchoolBus|3", "click Answer2\nwait 5",
		"[Answer2] Nichts.", "Page5", "IsDead", 2)]
	public void Page5DialogAnswers(string save, string hotspots, string answers, string line, string page, string name, int value)
	{
		// Same hotspot form as in Page3DialogAnswers; several uses in one row play in order, so
		// the first row tries the hearse while sitting in Granny's car.
		string commands = "";
		foreach (string h in hotspots.Split(' '))
			commands += Play.Act("Hotspot_" + h.Split('|')[0], "Use", int.Parse(h.Split('|')[1]));
		string output = Load(save, commands + answers + "\n");

		Play.InOrder(output, line);
		Assert.Equal(page, Play.Game.GetCurrentPage());
		Assert.Equal(value, Play.Game.GetValue(name));
		// No dialog, minigame or cutscene may still be running when the checks are made.
		Assert.False(Play.Game.inDialog || Play.Game.inMinigame || Play.Game.inCutscene);
		// GameObject.Find returns only active objects, so every row also requires that no active
		// Hotspot_53_EP_Granny is left.
		Assert.Null(GameObject.Find("Hotspot_53_EP_Granny"));
	}
}
