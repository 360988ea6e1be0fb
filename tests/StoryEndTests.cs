// The cellar (Page1), the kite festival (Page2) and the ending, each started from a save near its step.
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test loads a save made with Play.Save, checks the printed lines in order, then the values
/// and objects left in the scenes.
/// </summary>
public class StoryEndTests
{

	/// <summary>
	/// Reads whether a named object in the scene's content list is active; First throws if no
	/// object of that name is listed, failing the test.
	/// </summary>
	static bool Shown(string scene, string name)
	{
		return GameObject.Find(scene).GetComponent<Scene>().sceneContent.First(o => o.name == name).active;
	}

	////

	[Fact]
	public void CellarEscapeCutsLooseStealsTheCarAndDrivesHome()
	{
		// Starts tied in Scene12 with every cellar step done up to the bone saw; the commands run
		// from the chains through Scene11, Scene14 and Scene15 to the car's ignition, with longer
		// waits than the car test in MinigameTests.
		string output = Play.Load(Play.Save("Scene12", "progress=1550 usedIronbar=1 usedChainWindow=1 usedChainBoard=1 HookAndBowl=1 CellarBroomDown=3 "
			+ "CellarPulledChair=1 UI_ItemBroom=1 UI_ItemBonesaw=1 BenIsNowInScene=12", "Scene11", "Scene13"),
			"wait 4\n" + Play.Act("Hotspot_12_A_Chains", "Item", 10) + Play.Act("Hotspot_12_Exit", "Use", 8) + Play.Act("Hotspot_11_Tools", "Use", 15)
			+ Play.Act("Hotspot_11_Window", "Use", 20) + Play.Act("Hotspot_14_Stone", "Use", 10) + Play.Act("Hotspot_14_Exit", "Use", 30)
			+ Play.Act("Hotspot_15_Car", "Item", 15) + Play.Act("Hotspot_15_Car", "Use", 20) + Play.Act("Hotspot_15_EP_Lock", "Item", 10)
			+ Play.Act("Hotspot_15_EP_Screwdriver", "Item", 15) + Play.Act("Hotspot_15_EP_Lock", "Item", 15) + Play.Act("Hotspot_15_EP_Screwdriver", "Use", 60));

		Play.InOrder(output, "--PROGRESS: 1600 --", "[BubbleText] Geschafft!", "-- Page1, Scene11", "--- Acquired Hammer",
			"-- Page1, Scene14", "[BubbleText] Es wird bereits hell!", "--- Acquired Stone", "-- Page1, Scene15",
			"[BubbleText] Damit ist das Auto offen.", "[BubbleText] Steckt.", "[BubbleText] Perfekt. Damit kann ich den Wagen jederzeit starten.",
			"Changing page from Page1 to Page4", "[NarratorText] Dienstag, 14:15 Uhr.", "--PROGRESS: 1700 --");
		Play.AssertScene("Page4", "Scene41");
		Assert.Equal(0, Play.Value("SarahAtHome"));
	}

	// The screwdriver on Kim's chains frees her only with the fire burning and the valves set as the murderer
	// sets them; else he comes, kills her (Ben hidden behind the curtain or knocked down) and Ben can travel back.
	[Theory]
	[InlineData("isWoodBurning=1 MG4Won=1", "", "-- Ending Cutscene 'FreeKim'.")]
	[InlineData("isWoodBurning=1", "Hotspot_12_Curtain", "[BubbleText] Der dürfte als Versteck genügen.")]
	[InlineData("MG4Won=1", "Hotspot_12_Stove", "[BubbleText] Uff!")]
	public void ChainsFreeKimOnlyWithFireAndValvesElseTheMurdererKillsHer(string values, string hotspot, string line)
	{
		// The given values are appended to the save; without a hotspot only the chains are used,
		// otherwise Ben looks at the hiding place for 100 units and then travels back through the
		// torture hotspot.
		string output = Play.Load(Play.Save("Scene12", "progress=1425 KimChains=1 TalkedToKimTheFirstTime=1 usedIronbar=1 UI_ItemScrewdriver=1 "
			+ "BenIsNowInScene=12 " + values, "Scene11", "Scene13"),
			"wait 4\n" + Play.Act("Hotspot_12_A_Chains", "Item", 15) + (hotspot == "" ? "" : Play.Act(hotspot, "LookAt", 100) + Play.Act("Hotspot_12_Torture", "TimeTravel", 30)));

		Play.InOrder(output, line);
		// The freeing row stops here: progress 1430 and Kim's hotspot in Scene11 taking clicks are
		// its whole result.
		if (hotspot == "")
		{
			Assert.Equal(1430, Play.Value("progress"));
			Assert.True(GameObject.Find("Hotspot_11_Kim").collider.enabled, "Kim waits in Scene11");
			return;
		}
		// In the killing rows the row's own line must fall between the warning and Kim's death,
		// and the screwdriver is lost only after the travel reaches progress 1410.
		Play.InOrder(output, "[BubbleText] Verstecken Sie sich! Schnell!!!", line, "[BubbleText] Nein! Nicht! NEEEIN!", "[BubbleText] Sie ist tot.",
			"-- Starting Cutscene 'TimeTravel_Kim'.", "-- Page1, Scene11", "--PROGRESS: 1410 --", "--- Lost Screwdriver");
		Play.AssertScene("Page1", "Scene11");
		Assert.Equal(1, Play.Value("KimDied"));
		// KimIsDead, HeComes and MG4Won are checked together as a sum of 0 after the travel.
		Assert.Equal(0, Play.Value("KimIsDead") + Play.Value("HeComes") + Play.Value("MG4Won"));
	}

	// Page1Dialog KimChainedTalk: the second answer tells more each time Kim died (0, 1, 2), after Ben took the
	// tools and the branding iron and broke the door open (Page1Cutscene Scene12 at 1400).
	[Theory]
	[InlineData(0, "[Answer1] Keine Angst.", "[BubbleText] Bitte! Beeilen Sie sich!")]
	[InlineData(1, "[Answer1] Wann kommt der Mörder runter?", "[BubbleText] Er stellt immer etwas an den Ventilen am Ofen ein bevor er...")]
	[InlineData(2, "[Answer1] Wie die Ventile einstellen?", "[BubbleText] Die Ventile? Nicht anfassen! Dann kommt er!")]
	public void KimChainedTalksAboutTheValvesOnlyAfterSheDied(int kimDied, string answer, string response)
	{
		// Only KimDied differs between rows; the tools, the board, the door and the talk are the
		// same each time, with Answer1 clicked once the dialog opens.
		string output = Play.Load(Play.Save("Scene11", "progress=1400 BenIsNowInScene=11 KimDied=" + kimDied),
			"wait 4\n" + Play.Act("Hotspot_11_Tools", "Use", 15) + Play.Act("Hotspot_11_Board", "Use", 10) + Play.Act("Hotspot_11_DoorLight", "Item", 10)
			+ Play.Act("Hotspot_11_DoorLight", "Use", 15) + Play.Act("Hotspot_12_Torture", "TalkTo", 45) + "click Answer1\nwait 25\n");

		// Progress reaches 1410 after the door and 1425 after Kim's name, before the row's answer
		// and response; Answer2 is then offered again.
		Play.InOrder(output, "--- Acquired Branding", "[BubbleText] Sollte nicht allzu schwer sein diese marode Tür aufzubrechen.",
			"[BubbleText] Scheiße! Das ist eine Folterkammer.", "--PROGRESS: 1410 --", "[BubbleText] Kim Silverstone.", "--PROGRESS: 1425 --",
			answer, response, "[Answer2] Nicht reden. Handeln.");
		Assert.Equal(1, Play.Value("KimChains"));
		Assert.True(Play.Game.inDialog);
	}

	// Page1Dialog CellarKim1: the lotion frees Kim's wrists and gives Ben the chain; chained to window and shelf, the
	// shelf falls and tears the grate out; the escape fails and Ben wakes up tied (Page1Cutscene Scene12 at 1500).
	[Fact]
	public void FreedKimHelpsTearOutTheGrateThenBenWakesUpTied()
	{
		// Kim is given an item, two answers follow, the chain goes on window and board, the board
		// is used and answered, and four window clicks of 8 units plus 40 more carry the escape
		// through to Ben tied in Scene12.
		string output = Play.Load(Play.Save("Scene11", "progress=1430 KimChains=1 isWoodBurning=1 MG4Won=1 usedIronbar=1 UI_ItemLotion=1 "
			+ "UI_ItemScrewdriver=1 UI_ItemHammer=1 UI_ItemBranding=1 BenIsNowInScene=11", "Scene12", "Scene13"),
			"wait 4\n" + Play.Act("Hotspot_11_Kim", "Item", 5) + "click Answer2\nwait 20\nclick Answer2\nwait 3\n" + Play.Act("Hotspot_11_Window", "Item", 10)
			+ Play.Act("Hotspot_11_Board", "Item", 10) + Play.Act("Hotspot_11_Board", "Use", 10) + "click Answer1\nwait 20\n" + Play.Act("Hotspot_11_Window", "Use", 8)
			+ string.Concat(Enumerable.Repeat("click Hotspot_11_Window\nwait 8\n", 4)) + "wait 40\n");

		Play.InOrder(output, "[Answer2] Sie von den Fesseln befreien.", "[BubbleText] Hier. Mit der Salbe können Sie die Ketten von ihren Handgelenken lösen.",
			"--- Acquired Chain", "[BubbleText] Die Kette hängt fest am Gitter.", "[BubbleText] Das Gitter ist jetzt mit dem Regal verbunden.",
			"[Answer1] Gemeinsam das Regal umwerfen.", "--PROGRESS: 1450 --", "[BubbleText] Gut. Und jetzt helfen Sie mir nach oben.",
			"--PROGRESS: 1500 --", "-- Page1, Scene12", "[BubbleText] Aber zuerst muss ich die Fesseln los werden.", "--PROGRESS: 1550 --");
		// Kim ends unchained, the screwdriver, chain and lotion are all gone, and the chains
		// hotspot in Scene12 takes clicks.
		Assert.Equal(0, Play.Value("KimChains"));
		Assert.False(Play.Game.HasItem("Screwdriver") || Play.Game.HasItem("Chain") || Play.Game.HasItem("Lotion"));
		Assert.True(GameObject.Find("Hotspot_12_A_Chains").collider.enabled);
	}

	// Page1 prepared again shows the chain where Ben put it: on the shelf only, or none once the shelf fell.
	[Theory]
	[InlineData("progress=1430 usedChainBoard=1", "Obj_11_ChainShelf", "Obj_11_ChainWindow")]
	[InlineData("progress=1500 usedChainBoard=1 usedChainWindow=1", "Obj_11_ShelfDropped", "Obj_11_ChainConnect")]
	public void CellarShowsTheChainWhereBenPutItWhenEnteredAgain(string values, string shown, string hidden)
	{
		// Only 2 units pass, so what is checked is how Scene11 was set up on load from these
		// values.
		Play.Load(Play.Save("Scene11", values + " usedIronbar=1 BenIsNowInScene=11", "Scene12"), "wait 2\n");

		Assert.True(Shown("Scene11", shown), shown);
		Assert.False(Shown("Scene11", hidden), hidden);
	}

	// Tied Ben takes belt and pen from his clothes; then the ring no longer offers to take them.
	[Fact]
	public void TiedBenTakesBeltAndPenFromHisClothesOnce()
	{
		// The closing press has no release, so the ring stays open on the clothes and its buttons
		// can be read.
		string output = Play.Load(Play.Save("Scene12", "progress=1550 usedIronbar=1 BenIsNowInScene=12", "Scene11"),
			"wait 2\n" + Play.Act("Hotspot_12_B_Clothes", "Pickup", 25) + "press Hotspot_12_B_Clothes\n");

		Play.InOrder(output, "--- Acquired Belt", "--- Acquired Pencil", "> press Hotspot_12_B_Clothes");
		// Pickup is cleared on the clothes hotspot, and the open ring shows neither Pickup nor
		// Use.
		Assert.False(GameObject.Find("Hotspot_12_B_Clothes").GetComponent<Hotspot>().pickup);
		Assert.False(Play.Game.rm.buttonPickup.active || Play.Game.rm.buttonUse.active, "only look is left");
		Assert.Equal(10, GameObject.Find("Hotspot_12_Chair").GetComponent<Hotspot>().item);
	}

	////

	[Fact]
	public void KiteFestivalChaseEndsInTheArrest()
	{
		// The driving matches WheelLeft, a 2-unit pedal press and WheelRight from MinigameTests,
		// with 20 units between and 150 at the end for the arrest and the move to Page3.
		string output = Play.Load(Play.Save("Scene44", "progress=1750 SarahAtHome=1 UI_ItemCarkeys=1 BenIsNowInScene=44", "Scene41", "Scene42", "Scene43", "Scene45"),
			"wait 4\n" + Play.Act("Hotspot_44_FrontCar", "Item", 5) + "click Answer0\nwait 30\n" + Play.Act("Hotspot_21_Kites", "LookAt", 10)
			+ Play.Act("Hotspot_21_EP_Kite1", "LookAt", 60) + Play.Act("Hotspot_21_Cars", "Use", 30) + "press HS_SW_Right\nrelease HS_SW_Left\nwait 20\n"
			+ "press HS_Forward\nwait 2\nrelease HS_Forward\nwait 20\npress HS_SW_Left\nrelease HS_SW_Right\nwait 150\n");

		Play.InOrder(output, "[Answer0] Zum Drachenfest fahren.", "--PROGRESS: 1800 --", "-- Page2, Scene21", "[BubbleText] Das Drachenfest. Ich bin noch rechtzeitig.",
			"[BubbleText] Der ist es!", "[BubbleText] Ey! Mach mal Platz!", "--PROGRESS: 1850 --", "-- Page2, Scene22", "[BubbleText] Ich muss sie stoppen. Egal wie!",
			"-- Page2, Scene23", "-- Page2, Scene24", "--PROGRESS: 1900 --", "-- Page2, Scene25", "[BubbleText] Hände hoch und Beine auseinander!",
			"[BubbleText] Du bist festgenommen!", "--PROGRESS: 2000 --", "-- Page3, Scene34");
		Assert.Equal(0, Play.Value("KiteArrivesToCrash"));
		Assert.Equal(0, Play.Value("IsDead"));
	}

	// With the red kite found once, the kites show the second panel: its rope closes the panel, as the red kite does.
	[Fact]
	public void TheRopeOfTheSecondKitePanelClosesIt()
	{
		// With MGFoundRedKite=1 set, looking at the kites opens the second panel, where looking at
		// Rope1 is expected to end it and bring progress to 1850.
		string output = Play.Load(Play.Save("Scene21", "progress=1800 DriveScene=21 BenIsNowInScene=21 MGFoundRedKite=1"),
			"wait 6\n" + Play.Act("Hotspot_21_Kites", "LookAt", 10) + Play.Act("Hotspot_21_EP_Rope1", "LookAt", 60) + "key space\nwait 1\n");

		Play.InOrder(output, "[BubbleText] Zu viele Schnüre...", "[BubbleText] Ich muss ihnen nach!", "--PROGRESS: 1850 --", "[Hotspot_21_Cars] Inventory");
		// Rope1 is never printed as an offered hotspot, and no active EP_MG2 remains.
		Assert.DoesNotContain("[Hotspot_21_EP_Rope1]", output);
		Assert.Null(GameObject.Find("EP_MG2"));
	}

	// Page2Dialog PoliceHill: hinting at the accident or saying nothing ends the talk; asking about the teens (once
	// Ben saw them) gets an answer and the talk goes on.
	[Theory]
	[InlineData(0, "Answer0", "[BubbleText] Wissen Sie was, vergessen Sie's.", false)]
	[InlineData(0, "Answer1", "-- Ending Cutscene 'DialogTalk'.", false)]
	[InlineData(1, "Answer1", "[BubbleText] Auf die haben wir bereits ein Auge geworfen. Machen Sie sich keine Sorgen.", true)]
	public void PolicemanOnTheHillAnswersOnlyAboutTheTeens(int sawTheTeens, string answer, string line, bool goesOn)
	{
		// SawTheDrunkenTeens comes from the row; the policeman is used and the row's answer
		// clicked, with 30 units for the reply.
		string output = Play.Load(Play.Save("Scene21", "progress=1800 DriveScene=21 BenIsNowInScene=21 SawTheDrunkenTeens=" + sawTheTeens),
			"wait 6\n" + Play.Act("Hotspot_21_Police", "Use", 8) + "click " + answer + "\nwait 30\n");

		Play.InOrder(output, "[BubbleText] Entschuldigen Sie?", "> click " + answer, line);
		Assert.Equal(goesOn, Play.Game.inDialog);
		// When the talk goes on the answers are shown a second time, so the first and last
		// [Answer0] positions differ; when it ends they match.
		Assert.Equal(goesOn, output.IndexOf("[Answer0]") != output.LastIndexOf("[Answer0]"));
	}

	////

	[Fact]
	public void EndingVisitsTheFamilyAndTheFuneralThenTheCreditsAndTheCover()
	{
		// One 400-unit wait carries the game from progress 2000 through Page4, Page5 and the
		// funeral on Page6 to the credits and back to the cover.
		string output = Play.Load(Play.Save("Scene34", "progress=2000 SarahAtHome=1 BenIsNowInScene=34", "Scene31"), "wait 400\n");

		Play.InOrder(output, "[BubbleText] Ich kann nur hoffen, dass das alles einen Sinn hatte.", "-- Page4, Scene44",
			"[BubbleText] Sie sind wohlbehalten zuhause angekommen. Gottseidank.", "-- Page5, Scene53", "-- Page6, Scene61",
			"[NarratorText] Freitag, 10 Uhr - Beerdigung der Jugendlichen", "-- Page6, Scene64", "-- Page6, Scene62", "-- Page6, Scene63",
			"[BubbleText] Ich werde auch gern bei Ihnen daheim vorbei kommen und es mir selbst holen.", "Changing page from Page6 to Page7",
			"Changing page from Page7 to Page0", "[Hotspot_0_NewGame] Neues Spiel", "-- Ending Cutscene 'TheEnd'.");
		// The cover on Page0 is current and neither cutscene flag is still set.
		Assert.Equal("Page0", Play.Game.GetCurrentPage());
		Assert.False(Play.Game.inCutscene || Play.Game.inFinalCutscene);
	}
}
