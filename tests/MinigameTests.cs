// The time travels and the five minigames, each started from a save near its step.
using System.Linq;
using Xunit;

/// <summary>
/// Every test writes a save with Play.Save, loads it from the cover through Play.Load and checks
/// the printed lines and the values left in Main; all tests share the static Play and Camera.main.
/// </summary>
public class MinigameTests
{

	////

	[Theory]
	[InlineData("Scene64", "progress=1100 IsDead=2 BenIsNowInScene=64", "Hotspot_64_Eyes", "TimeTravel", "Page3", "Scene31", "[BubbleText] Es hat scheinbar funktioniert. Es ist wieder Dienstag.")]
	[InlineData("Scene12", "progress=1425 KimDied=1 KimIsDead=1 usedIronbar=1 BenIsNowInScene=12", "Hotspot_12_Torture", "TimeTravel", "Page1", "Scene11", "--PROGRESS: 1410 --")]
	[InlineData("Scene52", "progress=1300 IsDead=1 BenIsNowInScene=52", "Hotspot_52_SarahEyes", "Use", "Page4", "Scene41", "[BubbleText] Da bin ich wieder...")]
	[InlineData("Scene55", "progress=1300 IsDead=1 BenIsNowInScene=55", "Hotspot_55_Eyes", "Use", "Page1", "Scene11", "[BubbleText] Wo bin ich hier?")]
	public void TimeTravelThroughTheEyesLeadsToTheTargetSceneAndItsArrival(string scene, string values, string hotspot, string ring, string targetPage, string targetScene, string arrival)
	{
		// Play.Save takes the page from the sixth character of the scene name, so Scene64 gives
		// ActivePage6 and Scene12 ActivePage1; the 50 units after the press leave time for the
		// whole travel.
		string output = Play.Load(Play.Save(scene, values), "wait 4\n" + Play.Act(hotspot, ring, 50));

		// InOrder searches each piece only after the end of the previous match, so the travel
		// cutscene must start before the target scene is entered and before the arrival line.
		Play.InOrder(output, "-- Starting Cutscene 'TimeTravel_", "-- " + targetPage + ", " + targetScene, arrival);
		Play.AssertScene(targetPage, targetScene);
		Assert.False(Play.Game.inTimeTravel, "the time-travel effect ended");
		// The Kim save marks her death in KimIsDead and the others in IsDead (1 or 2), so reading
		// 0 back shows the travel undid the death the save began with.
		Assert.Equal(0, Play.Value(scene == "Scene12" ? "KimIsDead" : "IsDead"));
	}

	////

	const string HookSave = "progress=1550 CellarPulledChair=1 CellarGotBelt=1 CellarBroomDown=3 UI_ItemBroom=1 BenIsNowInScene=12";

	[Fact]
	public void HookTakesTheBowlAt99AndTheBoneSawAt102()
	{
		// From 100 one Left press brings the hook to 99, where Center takes the bowl; three Right
		// presses bring it to 102, where Center takes the bone saw, matching the two center lines
		// checked below.
		string output = Play.Load(Play.Save("Scene12", HookSave, "Scene11"), Play.Act("Hotspot_12_B_Remote", "Use", 2)
			+ Play.Act("Hotspot_12_MG_Left", "Use", 1) + Play.Act("Hotspot_12_MG_Center", "Use", 6)
			+ Play.Act("Hotspot_12_MG_Right", "Use", 1) + Play.Act("Hotspot_12_MG_Right", "Use", 1) + Play.Act("Hotspot_12_MG_Right", "Use", 1)
			+ Play.Act("Hotspot_12_MG_Center", "Use", 8));

		Play.InOrder(output, "0, 99, dir: center", "[BubbleText] Die Schale hängt am Haken!", "1, 102, dir: center", "[BubbleText] Eine Knochensäge!", "--- Acquired Bonesaw");
		Assert.DoesNotContain("Exception", output);
		Assert.True(Play.Game.HasItem("Bonesaw"));
		Assert.Equal(1, Play.Value("HookAndBowl"));
		Assert.Equal(100, Play.Value("MG_Hook"));
		Assert.False(Play.Game.inMinigame);
	}

	// The hook runs from 96 to 103: a move past an end is not made, and quitting walks the hook back to 100.
	[Theory]
	[InlineData("Left", 5, "0, 96, dir: right")]
	[InlineData("Right", 4, "0, 103, dir: left")]
	public void HookStopsAtItsEndsAndQuitReturnsItTo100(string button, int moves, string firstStepBack)
	{
		string commands = Play.Act("Hotspot_12_B_Remote", "Use", 2);
		// From 100, five Left presses aim at 95 and four Right presses at 104, one step past an
		// end, so the last press of each row is refused.
		for (int i = 0; i < moves; i++)
			commands += Play.Act("Hotspot_12_MG_" + button, "Use", 1);

		string output = Play.Load(Play.Save("Scene12", HookSave, "Scene11"), commands + Play.Act("Hotspot_12_MG_Quit", "Use", 4));

		// Only the text before the ring release of the Quit press is counted, so the steps printed
		// while the hook walks back to 100 are left out.
		string beforeQuit = output.Substring(0, output.IndexOf("release Ring_Use", output.IndexOf("press Hotspot_12_MG_Quit")));
		// Splitting gives one piece more than there are matches; Left with five presses expects
		// four left lines, 100 down to 96.
		Assert.Equal(moves - 1, beforeQuit.Split("dir: " + button.ToLower()).Length - 1);
		Assert.Contains(firstStepBack, output);
		Assert.Equal(100, Play.Value("MG_Hook"));
		Assert.Equal(0, Play.Value("ItIsSpecialHotspotTime"));
		Assert.False(Play.Game.inMinigame);
	}

	////

	const string ValveSave = "progress=1425 KimDied=1 SawThePipeAfterKimsDeath=1 Valve1Moved=1 Valve4Moved=1 isWoodBurning=1 BenIsNowInScene=13";

	/// <summary>
	/// Opens the valve panel from the pipe, uses each listed valve once in order, then quits and
	/// waits 20 units so the lines printed after the panel closes appear.
	/// </summary>
	static string Valves(params int[] valves)
	{
		return Play.Act("Hotspot_13_Pipe", "Use", 2) + string.Concat(valves.Select(v => Play.Act("Hotspot_13_MG4_Valve" + v, "Use", 1)))
			+ Play.Act("Hotspot_13_MG4_Quit", "Use", 20);
	}

	[Fact]
	public void ValvesSetAsTheMurdererDidWinAndQuitClosesThePanel()
	{
		// Valves 1 and 3 turn (1,0,0,1) into (0,0,0,1) and then (0,0,1,1), the winning setting;
		// the pipe is then used once more after the panel closed.
		string output = Play.Load(Play.Save("Scene13", ValveSave, "Scene11", "Scene12"), Valves(1, 3) + Play.Act("Hotspot_13_Pipe", "Use", 4));

		Play.InOrder(output, "[BubbleText] Jetzt sind die Ventile eingestellt wie der Mörder es getan hat.",
			"[BubbleText] Das dürfte Kims Mörder eine Weile oben halten.", "[BubbleText] Ich lasse die Ventile lieber in dieser Stellung.");
		Assert.Equal(1, Play.Value("MG4Won"));
		Assert.Equal(0, Play.Value("MGValveThere"));
		Assert.False(Play.Game.inMinigame);
	}

	// Only (V1,V2,V3,V4) = (0,0,1,1) wins; the valves start at (1,0,0,1) and each use turns one over.
	[Theory]
	[InlineData(new[] { 3 }, 0)]
	[InlineData(new[] { 1, 2, 3 }, 0)]
	[InlineData(new[] { 1, 2, 3, 2 }, 1)]
	public void OnlyTheMurderersValveCombinationWins(int[] valves, int won)
	{
		// Traced from (1,0,0,1): {3} gives (1,0,1,1), {1,2,3} gives (0,1,1,1), and {1,2,3,2} turns
		// valve 2 back to reach (0,0,1,1), the only row expected to win.
		string output = Play.Load(Play.Save("Scene13", ValveSave, "Scene11", "Scene12"), Valves(valves));

		Assert.Equal(won, Play.Value("MG4Won"));
		Assert.Equal(won == 1, output.Contains("[BubbleText] Jetzt sind die Ventile eingestellt"));
		Assert.False(Play.Game.inMinigame);
	}

	////

	const string WheelLeft = "press HS_SW_Right\nrelease HS_SW_Left\n", WheelRight = "press HS_SW_Left\nrelease HS_SW_Right\n";

	[Fact]
	public void SteeringWheelLeftThenPedalThenRightForcesTheTeensOffTheRoad()
	{
		// WheelLeft presses the right wheel hotspot and releases on the left one, WheelRight the
		// reverse; the pedal is held 2 units, the hold the theory below shows moving Scene23 on to
		// Scene24.
		string output = Play.Load(Play.Save("Scene22", "progress=1850 HuntingHillbillies=1 BenIsNowInScene=22", "Scene21"),
			"wait 10\n" + WheelLeft + "wait 14\npress HS_Forward\nwait 2\nrelease HS_Forward\nwait 15\n" + WheelRight + "wait 10\n");

		Play.InOrder(output, "[BubbleText] Ich muss sie stoppen. Egal wie!", "-- Page2, Scene23",
			"[BubbleText] Wenn ihnen was passiert, kann ich es rückgängig machen.", "-- Page2, Scene24",
			"[BubbleText] Ich kann es rückgängig machen, klar? Also los!", "--PROGRESS: 1900 --");
		Assert.Equal(0, Play.Value("KiteArrivesToCrash"));
	}

	// In Scene23 the wheel turned past +-0.32 picks left (the crash) or right (back to Scene22); the pedal counts
	// only when held until the needle reaches -0.45 (about 1.8 s).
	[Theory]
	[InlineData(WheelLeft, "Scene53", 1860)]
	[InlineData(WheelRight, "Scene22", 1860)]
	[InlineData("press HS_Forward\nwait 2\nrelease HS_Forward\n", "Scene24", 1870)]
	[InlineData("press HS_Forward\nwait 1\nrelease HS_Forward\n", "Scene23", 1860)]
	public void SteeringWheelAndPedalPickTheRoadOnlyPastTheirThresholds(string drive, string scene, int progress)
	{
		string output = Play.Load(Play.Save("Scene23", "progress=1860 HuntingHillbillies=1 BenIsNowInScene=23", "Scene21", "Scene22"),
			"wait 7\n" + drive + "wait 20\n");

		// Held 2 units the pedal reaches Scene24 and raises progress to 1870; held 1 unit it stays
		// short of the needle threshold and Scene23 remains.
		Assert.Equal(scene, Play.Game.panel.currentScene.name);
		Assert.Equal(progress, Play.Value("progress"));
		Assert.Equal(scene == "Scene53" ? 1 : 0, Play.Value("KiteArrivesToCrash"));
		Assert.DoesNotContain("is not on screen", output);
	}

	////

	[Fact]
	public void ScheduleClipOnTheGymTellsWhereClass2bIsAndOpensTheGym()
	{
		string output = Play.Load(Play.Save("Scene33", "progress=1100 whereIsDanny=2 FirstTimeAtSchool=1 FirstTimeSchedule=1 BenIsNowInScene=33", "Scene31", "Scene32"),
			"click Room3\nwait 4\nclick Room8\nwait 6\nkey m\nwait 3\nclick Scene31\nwait 4\n" + Play.Act("Hotspot_31_Gym", "Use", 4));

		Play.InOrder(output, "[BubbleText] Danny ist in der Klasse 2b...", "[BubbleText] Die Klasse 2b hat heute in der Turnhalle Unterricht.", "-- Page3, Scene34");
		// whereIsDanny goes from 2 in the save to 4, the value the Gym save in SchoolCrashTests
		// starts with.
		Assert.Equal(4, Play.Value("whereIsDanny"));
		Play.AssertScene("Page3", "Scene34");
	}

	////

	[Fact]
	public void CarIgnitionWithScrewdriverAndHammerStartsTheCarToPage4()
	{
		// The car takes item uses on the lock and the screwdriver with a plain use between; the
		// last use waits 90 units so the start and the drive to Page4 both finish.
		string output = Play.Load(Play.Save("Scene15", "progress=1600 UI_ItemScrewdriver=1 UI_ItemHammer=1 UI_ItemStone=1 tookAStone=1 FirstTimeSomewhereOutside=1 BenIsNowInScene=15", "Scene14"),
			Play.Act("Hotspot_15_Car", "Item", 9) + Play.Act("Hotspot_15_Car", "Use", 12) + Play.Act("Hotspot_15_EP_Lock", "Item", 4)
			+ Play.Act("Hotspot_15_EP_Screwdriver", "Use", 4) + Play.Act("Hotspot_15_EP_Screwdriver", "Item", 8) + Play.Act("Hotspot_15_EP_Lock", "Item", 8)
			+ Play.Act("Hotspot_15_EP_Screwdriver", "Use", 90));

		Play.InOrder(output, "[BubbleText] Damit ist das Auto offen.", "[BubbleText] Steckt.", "[BubbleText] Kann ihn nicht drehen.",
			"[BubbleText] So geht's.", "[BubbleText] Perfekt. Damit kann ich den Wagen jederzeit starten.",
			"[BubbleText] Ich hoffe, ich komme noch rechtzeitig.", "-- Page4, Scene41", "--PROGRESS: 1700 --");
		Assert.Equal(3, Play.Value("MG3_Screw"));
		Play.AssertScene("Page4", "Scene41");
		Assert.False(Play.Game.inMinigame);
	}
}
