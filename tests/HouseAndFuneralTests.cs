// Page4, the house, and Page6, the funeral, played through the host from saves near each step.
using UnityEngine;
using Xunit;

/// <summary>
/// Plays the house and the funeral from saves written line by line. Home and Funeral build the save
/// text, Answer and Play.Act turn steps into commands, and Play.InOrder checks that given lines
/// appear in the output in the given order. Values are read back with Play.Value and Play.Game
/// after each script has run. LoopJobs reads a compact step string, so one theory covers the car
/// keys, flood, phone, car and bike routes with their death and page change.
/// </summary>
public class HouseAndFuneralTests
{
	/// <summary>
	/// Returns a click on answer n and a wait, for example Answer(2, 5) gives "click Answer2\nwait
	/// 5\n".
	/// </summary>
	static string Answer(int answer, int wait)
	{
		return "click Answer" + answer + "\nwait " + wait + "\n";
	}

	// Ben at home in Scene41 with Sarah in the shower, after a first return from the funeral.
	static string Home(int progress, string values = "")
	{
		// Extra values go between the fixed values and the scene lines, so every value a caller
		// passes must end in "\n". Scene41 is active, and Scene43, Scene61 and Scene62 are
		// visible.
		return "ActivePage4\nprogress=" + progress + "\nSarahAtHome=1\nTimesBenCameBack=1\nmayOpenCoffin=1\nplayedCutscene61a=1\nplayedCutscene62a=1\n"
			+ "LookedAtKitchen=1\nBenIsNowInScene=41\n" + values + "Scene41 SCact\nScene43 SCvis\nScene61 SCvis\nScene62 SCvis\n";
	}

	// Sarah's first funeral after its cutscenes, Ben in Scene62.
	const string Funeral = "ActivePage6\nprogress=1000\nIsDead=1\nplayedCutscene61a=1\nplayedCutscene62a=1\nPlayCutsceneDannyTT64a=1\nBenIsNowInScene=62\n"
		+ "Scene41 SCvis\nScene43 SCvis\nScene61 SCvis\nScene62 SCact\n";

	/// <summary>
	/// The prefix opens the map, enters Scene43, knocks on the bathroom and answers 0, so that Home
	/// saves reach the bathroom dialog scenes.
	/// </summary>
	const string ToScene42 = "key m\nwait 3\nclick Scene43\nwait 5\npress Hotspot_43_Bathroom\nrelease Ring_Use\nwait 5\nclick Answer0\nwait 10\n";

	[Fact]
	public void AfterThePrologSarahLeavesAndDiesAndBenComesToHerFuneral()
	{
		// The prolog state at progress 600, with the TV on and Ben on the couch.
		string save = "ActivePage4\nprogress=600\nSarahAtHome=1\nHouseTVOn=1\nBenCouchPotato=1\nBenIsNowInScene=41\nScene41 SCact\n";
		// Kitchen, bathroom knock, answer 0, then bathroom use with 150 waits to play through the
		// death to the funeral.
		string output = Play.Load(save, Play.Act("Hotspot_41_Kitchen", "Use", 10) + Play.Act("Hotspot_43_Bathroom", "Use", 5) + Answer(0, 10) + Play.Act("Hotspot_42_Bathroom", "Use", 150));

		// Progress must pass 750 and then 1000 in this order, between the calls, before the
		// funeral's narrator line.
		Play.InOrder(output, "[Answer0] Anklopfen.", "[BubbleText] Bin gleich soweit!", "--PROGRESS: 750 --",
			"[BubbleText] Tschüss mein Schatz, mach dir einen schönen Tag.",
			"[BubbleText] Gerade gab es einen schweren Unfall auf der Kingston Road in beiden Richtungen.",
			"[BubbleText] Ich rufe zurück, sobald ich wieder zuhause bin.", "--PROGRESS: 1000 --",
			"[NarratorText] Freitag, 10 Uhr - Sarahs Beerdigung");
		Assert.Equal("Page6", Play.Game.GetCurrentPage());
		Assert.Equal(1, Play.Value("IsDead"));
		Assert.Equal(0, Play.Value("SarahAtHome"));
	}

	// The loop: Sarah_Bathroom's travel talk, then each answer of Sarah_WantsToGo ends in a death and a funeral.
	[Theory]
	[InlineData(0, "[BubbleText] Sorry, mein Schatz.", 2, 2)]
	[InlineData(1, "[BubbleText] Ein Kuss muss sie aufhalten...", 2, 3)]
	[InlineData(2, "[BubbleText] Das ist ihr Tod...", 1, 0)]
	public void TheTravelTalkThenSarahWantsToGo(int answer, string line, int isDead, int whyIsSarahSad)
	{
		// From progress 1050, answer 0 is the travel talk, and the second answer picks how Sarah
		// is let go.
		string output = Play.Load(Home(1050), ToScene42 + Play.Act("Hotspot_42_Bathroom", "Use", 10) + Answer(0, 70) + Answer(answer, 60));

		// Each row's own line must come after "Sie gehen lassen" and before the progress rise and
		// the arrival on Page6.
		Play.InOrder(output, "[Answer0] Die Zeitreise ansprechen.", "[BubbleText] Na schön, ich bin dann weg. Bis heut Abend!",
			"[Answer2] Sie gehen lassen.", line, "--PROGRESS: 1100 --", "-- Page6, Scene61");
		Assert.Equal(1, Play.Value("dialogSarahTravel"));
		Assert.Equal(isDead, Play.Value("IsDead"));
		// Each answer leaves its own IsDead and WhyIsSarahSad, with 2 and 2, 2 and 3, or 1 and 0.
		Assert.Equal(whyIsSarahSad, Play.Value("WhyIsSarahSad"));
		Assert.False(Play.Game.inDialog);
	}

	// After the second travel talk and a broken car, "Lass dir Zeit" (id 4) still lets Sarah go to Sarah_WantsToGo.
	[Fact]
	public void LassDirZeitAfterTheSecondTravelTalk()
	{
		// Two travel talks done, cutscene 41a played and dialogSarahTime set.
		string save = Home(1100, "dialogSarahTravel=2\nplayedCutscene41a=1\ndialogSarahTime=1\n");
		string output = Play.Load(save, ToScene42 + Play.Act("Hotspot_42_Bathroom", "Use", 10) + Answer(1, 60));

		// Once dialogSarahTravel is 2 the travel answer is no longer offered.
		Assert.DoesNotContain("[Answer0] Die Zeitreise", output);
		Play.InOrder(output, "[Answer1] Lass dir bitte Zeit!", "[BubbleText] Lass dir Zeit, Sarah. Danny kann auch mit dem Bus fahren.",
			"[BubbleText] Ich fahre jetzt los.", "[Answer2] Sie gehen lassen.");
		// The dialog goes on into Sarah_WantsToGo, so it must still be open after the 60 waits.
		Assert.True(Play.Game.inDialog);
	}

	// The loop jobs: car keys, flood, phone, car and bike change the day, and someone dies all the same. After the phone
	// call about Danny the guests talk on arrival in Scene62, though they did at Sarah's funeral.
	[Theory]
	[InlineData(1050, "41_Wardrobe Use|MAP|43_Drawer Item 75", "[BubbleText] Dachte ich, aber jetzt ist er weg. Hm.", 2, "Page6",
		"[BubbleText] Der arme Junge. Er war ein richtiger kleiner Sonnenschein.")]
	[InlineData(1050, "MAP|43_Rag Use|43_Sink Item|43_Sink Use", "[BubbleText] Jetzt kann ich Danny nicht abholen...", 2, "Page6")]
	[InlineData(1100, "41_Phone Use 45|A2 60", "[BubbleText] Mr. Freeman, hören Sie? Danny war nicht mehr da, er ist schon gegangen.", 2, "Page6")]
	[InlineData(1050, "41_Wardrobe Use|41_Exit Use|44_FrontCar Item|A0", "[BubbleText] Oh nein! Der Wagen springt nicht an. Ausgerechnet heute!", 2, "Page6")]
	[InlineData(1200, "41_Wardrobe Use|41_Exit Use|44_FrontCar Item|A1", "[BubbleText] Ich muss rasen.", 2, "Page5")]
	[InlineData(1050, "MAP|43_Drawer Use|43_Exit Use|41_Exit Use|44_Garage Use|45_Glue Use|45_Bike Item 60|A2", "[BubbleText] Das ist ihr Tod...", 1, "Page6")]
	public void LoopJobs(int progress, string steps, string line, int isDead, string page, string arrival = "")
	{
		// Steps are split by '|'. "MAP" walks through the map to Scene43. "A<n> [wait]" answers n
		// with 20 waits by default. Anything else is "<hotspot suffix> <verb> [wait]" with 12
		// waits by default. For example, "45_Bike Item 60" gives Play.Act("Hotspot_45_Bike",
		// "Item", 60).
		string moves = "";
		foreach (string step in steps.Split('|'))
		{
			string[] s = step.Split(' ');
			// Hotspot steps begin with the scene number, so a leading 'A' only marks an answer.
			// The character after it is the answer digit.
			if (step == "MAP") moves += "key m\nwait 3\nclick Scene43\nwait 5\n";
			else if (step[0] == 'A') moves += Answer(step[1] - '0', s.Length > 1 ? int.Parse(s[1]) : 20);
			else moves += Play.Act("Hotspot_" + s[0], s[1], s.Length > 2 ? int.Parse(s[2]) : 12);
		}
		// The final 60 waits give the death and the page change time to run.
		string output = Play.Load(Home(progress, "playedCutscene41a=1\n"), moves + "wait 60\n");

		// The row's line, then the page change to its page, then the arrival text where a row
		// gives one.
		Play.InOrder(output, line, "Changing page from Page4 to " + page, arrival);
		Assert.Equal(isDead, Play.Value("IsDead"));
		Assert.Equal(page, Play.Game.GetCurrentPage());
	}

	// At the kite-festival time the car lacks only its keys, until Ben takes them.
	[Fact]
	public void FrontCarUseAsksForTheKeysUntilBenHasThem()
	{
		// The car is tried before and after the wardrobe, where the keys are taken.
		string moves = Play.Act("Hotspot_41_Exit", "Use", 10) + Play.Act("Hotspot_44_FrontCar", "Use", 10) + Play.Act("Hotspot_44_FrontDoor", "Use", 10)
			+ Play.Act("Hotspot_41_Wardrobe", "Use", 10) + Play.Act("Hotspot_41_Exit", "Use", 10) + Play.Act("Hotspot_44_FrontCar", "Use", 10);
		string output = Play.Load(Home(1750, "playedCutscene41a=1\n"), moves);

		Play.InOrder(output, "[BubbleText] Fehlt nur der Schlüssel.", "[BubbleText] Hab ihn.", "[BubbleText] Mit dem Auto käme ich rechtzeitig zum Drachenfest.");
		// Splitting on the line and counting the parts minus one gives how often it was printed.
		// One means the second car use no longer asks for the keys.
		Assert.Equal(1, output.Split("Fehlt nur der Schlüssel.").Length - 1);
		Assert.True(Play.Game.HasItem("Carkeys"));
	}

	// Page4Cutscene on arriving in Scene41, by progress.
	[Theory]
	[InlineData(1000, 1, "[BubbleText] Zuhause? Aber... wie ist das möglich?", 1050, 1)]
	[InlineData(1100, 1, "[BubbleText] Werde ich verrückt oder passiert das wirklich?", 1100, 1)]
	[InlineData(1100, 2, "[BubbleText] Da bin ich wieder...", 1100, 1)]
	[InlineData(1600, 2, "[BubbleText] Sie ist bereits weg. Scheiße!", 1700, 0)]
	[InlineData(1700, 2, "[BubbleText] Keine Zeit. Muss weg.", 1700, 1)]
	public void Page4CutsceneByProgress(int progress, int timesBenCameBack, string line, int progressAfter, int sarahAtHome)
	{
		// Only TimesBenCameBack changes between rows. It and progress pick the cutscene.
		string output = Play.Load(Home(progress).Replace("TimesBenCameBack=1", "TimesBenCameBack=" + timesBenCameBack), "wait 80\n");

		Assert.Contains(line, output);
		Assert.Equal(progressAfter, Play.Value("progress"));
		Assert.Equal(sarahAtHome, Play.Value("SarahAtHome"));
		// The TV object must exist exactly when HouseTVOn is 1 after the cutscene.
		Assert.Equal(Play.Value("HouseTVOn") == 1, GameObject.Find("Obj_41_TV_MurderGone") != null);
		// Within 80 waits the cutscene must be over.
		Assert.False(Play.Game.inCutscene);
	}

	[Fact]
	public void ThePaterLetsBenOpenTheCoffinAndSarahsEyesTakeHimBackHome()
	{
		// Talk to the priest, open the coffin, walk into Scene63, then look into the eyes in
		// Scene64. The 120 waits let the travel home finish.
		string moves = Play.Act("Hotspot_62_Priest", "Use", 10) + Answer(0, 10) + Answer(2, 5) + Play.Act("Hotspot_62_Coffin", "Use", 15)
			+ Play.Act("Hotspot_63_CoffinOpening", "Use", 3) + Play.Act("Hotspot_63_CoffinOpening", "WalkTo", 20) + Play.Act("Hotspot_64_Eyes", "LookAt", 120);
		string output = Play.Load(Funeral, moves);

		Play.InOrder(output, "[Answer0] Danke für die Worte.", "[Answer2] Ach nichts.", "[BubbleText] Danke für die Worte.", "[Answer2] Danke.",
			"[BubbleText] Gottverdammt, warum muss der erste tote Mensch, den ich zu Gesicht bekomme, meine Sarah sein?",
			"-- Page6, Scene63", "-- Page6, Scene64", "[BubbleText] Ihr Augen sind ja offen!", "Changing page from Page6 to Page4",
			"[BubbleText] Zuhause? Aber... wie ist das möglich?", "--PROGRESS: 1050 --");
		Assert.Equal("Scene41", Play.Game.panel.currentScene.name);
		Assert.Equal(0, Play.Value("IsDead"));
		Assert.Equal(1, Play.Value("SarahAtHome"));
	}

	// Page6Dialog: "Ach nichts" leaves the coffin shut; the guests answer in turn; asking the Pater opens the coffin.
	[Fact]
	public void Page6DialogPaterAndGuests()
	{
		// Answer 2 first leaves the coffin shut. Answers 0 to 3 then go through the guests, and
		// the second priest talk with answer 1 is what sets mayOpenCoffin.
		string moves = Play.Act("Hotspot_62_Priest", "Use", 10) + Answer(2, 5) + Play.Act("Hotspot_62_Coffin", "Use", 10)
			+ Play.Act("Hotspot_62_Guests", "Use", 5) + Answer(0, 15) + Answer(1, 25) + Answer(2, 15) + Answer(3, 5)
			+ Play.Act("Hotspot_62_Priest", "Use", 10) + Answer(1, 15);
		string output = Play.Load(Funeral, moves);

		Play.InOrder(output, "[Answer2] Ach nichts.", "[BubbleText] Ich... bin nicht sicher, ob ich sie sehen will...",
			"[Answer0] Miss Belford ansprechen...", "[BubbleText] Ihr kleiner Sohn hat so an ihr gehangen, der Arme.",
			"[BubbleText] Dieser schreckliche Unfall. Sie ist mitten hinein geraten.", "[BubbleText] Es heißt, sie war sofort tot.",
			"[Answer3] Nicht mir den Gästen sprechen.", "[BubbleText] Pfarrer Biskip?", "[BubbleText] Wie soll es weiter gehen?",
			"[BubbleText] Doch sie bleibt als Licht im Herzen von uns allen.", "[Answer2] Danke.");
		Assert.Equal(1, Play.Value("mayOpenCoffin"));
		Assert.True(Play.Game.inDialog);
	}

	// Scene64 Eyes at a later funeral: Sarah's eyes take Ben home (Danny's to the school: MinigameTests).
	[Theory]
	[InlineData(1, "Page4", "Scene41", "[BubbleText] Bis gleich, Sarah...")]
	public void EyesTravelBackAfterTheFirstFuneral(int isDead, string page, string scene, string line)
	{
		// Built from Funeral by replacement: a later progress, the row's IsDead, Scene64 active
		// with 62 and 63 visible. "=62\n" only matches BenIsNowInScene, which moves Ben to 64.
		string save = Funeral.Replace("progress=1000", "progress=1100").Replace("IsDead=1", "IsDead=" + isDead)
			.Replace("Scene62 SCact", "Scene62 SCvis\nScene63 SCvis\nScene64 SCact").Replace("=62\n", "=64\n");
		// Twenty waits come before the eyes are used with TimeTravel.
		string output = Play.Load(save, "wait 20\n" + Play.Act("Hotspot_64_Eyes", "TimeTravel", 100));

		Play.InOrder(output, line, "Changing page from Page6 to " + page, "-- " + page + ", " + scene);
		Assert.Equal(0, Play.Value("IsDead"));
		Assert.Equal(scene, Play.Game.panel.currentScene.name);
	}
}
