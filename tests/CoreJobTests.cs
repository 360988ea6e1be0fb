// The core jobs played through the host from saves near the step, and the rules they rest on.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds a save with Play.Save from an active scene, values and the other scenes, then
/// plays a newline-separated script of press, release, click, key, check, slide and wait commands
/// through Play.Load. It checks the printed output and the state read from Play.Game. After cuts
/// the output into the part printed by one command, so an assertion tied to a step cannot pass on
/// text from another step. Theories run one script over rows of scenes, values or answers. Every
/// check reads Play.Game after the last Load of its test, so it sees the state that script left.
/// </summary>
public class CoreJobTests
{
	// Page4 after the first funeral: Sarah alive and at home.
	const string Home = "progress=1050 SarahAtHome=1 TimesBenCameBack=1 playedCutscene61a=1 UI_CalendarEntry0=1";

	// What was printed from the nth "> command" on, up to the next command.
	static string After(string output, string command, int nth = 1)
	{
		// Starting at -1 makes the first search begin at position 0. Each later pass searches one
		// past the previous match, so the loop stops on the nth echo. For example, with nth = 2, a
		// first match at 100 makes the second search start at 101.
		int at = -1;
		for (int i = 0; i < nth; i++)
			at = output.IndexOf("> " + command + "\n", at + 1);
		Assert.True(at >= 0, command + " was not played");
		// The slice runs from the command's own echo to the next line that starts with "> ". When
		// the command is the last one, it runs to the end of the output.
		int end = output.IndexOf("\n> ", at + 1);
		return end < 0 ? output.Substring(at) : output.Substring(at, end - at);
	}

	/// <summary>
	/// GameObject.Find returns only active objects, so Shown means the object is active in the
	/// hierarchy, not merely that it exists.
	/// </summary>
	static bool Shown(string name) { return GameObject.Find(name) != null; }

	[Fact]
	public void LookAndUseAHotspotHoldingTheRingThenClickingIt()
	{
		// Press and release on Ring_LookAt looks at the TV. The two following clicks on the TV
		// hotspot come before the options turn the persistent ring on.
		string output = Play.Load(Play.Save("Scene41", Home, "Scene42", "Scene43"),
			"press Hotspot_41_TV\nrelease Ring_LookAt\nwait 1\nclick Hotspot_41_TV\nwait 1\nclick Hotspot_41_TV\nwait 1\n"
			+ "key i\nwait 2\nclick CalendarNote\nwait 1\nclick ButtonMenuOptions\nwait 1\ncheck CheckRing on\nclick ButtonOptionsOK\nwait 1\nkey i\nwait 2\n"
			+ "click Hotspot_41_Pictures\nclick Hotspot_41_Kitchen\nclick Ring_Use\nwait 8\n");

		// The first "wait 1" follows the look, so the TV's first line must be printed there. The
		// first click's slice must then hold the second TV line.
		Assert.Contains("[BubbleText] Der Fernseher - mit Spielekonsole.", After(output, "wait 1"));
		Assert.Contains("[BubbleText] Wenn ich mal dazu komme, spiele ich Autorenn- Spiele.", After(output, "click Hotspot_41_TV"));
		// CheckRing on in the options, confirmed with OK, is what sets ringMenuPersistent to 1.
		Assert.Equal(1, Play.Game.ringMenuPersistent);
		// With the persistent ring, a click on a hotspot prints no bubble by itself. The line only
		// comes once Ring_Use is picked.
		Assert.DoesNotContain("BubbleText", After(output, "click Hotspot_41_Kitchen"));
		// The two slices are joined because the bathroom line may be printed during the click or
		// during the wait after it.
		Assert.Contains("[BubbleText] Das Badezimmer ist direkt neben der Küche.", After(output, "click Ring_Use") + After(output, "wait 8"));
		Assert.Equal("Scene43", Play.Game.panel.currentScene.name);
	}

	[Fact]
	public void ARagIsPickedUpAndStuffsTheSinkThroughTheItemButton()
	{
		// Ben starts with car keys and glue but no rag, so the first sink press has no item for
		// the ring's item button.
		string output = Play.Load(Play.Save("Scene43", Home + " UI_ItemCarkeys=1 UI_ItemGlue=1", "Scene41", "Scene42"),
			"press Hotspot_43_Sink\nrelease Ring_Item\nrelease Background_43\nwait 1\n"
			+ "press Hotspot_43_Rag\nrelease Ring_Use\nwait 8\npress Hotspot_43_Sink\nrelease Ring_Item\nwait 12\n");

		// The first release on Ring_Item fails because the button is not offered. Releasing on the
		// background then closes the ring.
		Assert.Contains("Ring_Item is not on screen.", output);
		Assert.Contains("--- Acquired Rag", After(output, "release Ring_Use"));
		// Only the second release on Ring_Item, after the rag is taken, shows the Ring_Rag choice.
		Assert.Contains("[Ring_Rag] Rag", After(output, "release Ring_Item", 2));
		Assert.Contains("[BubbleText] Ich verstopfe den Abfluss, aber ohne Wasser keine Überschwemmung.", output);
		Assert.Contains("--- Lost Rag", output);
		Assert.Equal(1, Play.Game.GetValue("usedRag"));
		Assert.False(Play.Game.HasItem("Rag"));
		// Using the rag costs only the rag. The other items stay.
		Assert.True(Play.Game.HasItem("Carkeys") && Play.Game.HasItem("Glue"));
	}

	[Fact]
	public void InventoryOpensByButtonAndKeysWithTheFamilyAndTheItems()
	{
		// IsDead=2 picks the family picture checked at the end, where Danny's dead portrait is
		// enabled and Sarah's is not.
		string output = Play.Load(Play.Save("Scene43", Home + " IsDead=2 UI_ItemCarkeys=1 UI_ItemGlue=1", "Scene41"),
			"press Hotspot_43_Pictures\nrelease Ring_LookAt\nkey i\nwait 12\n"
			+ "click InventoryButtonCollider\nwait 2\nkey escape\nwait 2\nkey escape\nwait 2\nkey i\nwait 2\nkey i\nwait 2\n");

		// The first "i" is pressed while the look is still running. No item labels may appear
		// through the 12 waits after it.
		Assert.DoesNotContain("[Item_", After(output, "key i") + After(output, "wait 12"));
		// The first "wait 2" follows the click on the inventory button, so the inventory opens by
		// the button as well as by key.
		string open = After(output, "wait 2", 1);
		Assert.Contains("[Item_Carkeys] Carkeys", open);
		Assert.Contains("[Item_Glue] Glue", open);
		Assert.DoesNotContain("[Item_Rag]", open);
		// After the first escape the second "wait 2" slice shows the inventory button label again,
		// not the items.
		Assert.Contains("[InventoryButton] Inventar", After(output, "wait 2", 2));
		// The second escape's slice lists the items again. The two "i" presses after it leave
		// menuInvOpen at 1.
		Assert.Contains("[Item_Glue] Glue", After(output, "key escape", 2));
		Assert.Equal(1, Play.Game.guiControl.menuInvOpen);
		Assert.True(Play.Game.familyDannyDead.enabled);
		Assert.False(Play.Game.familySarahDead.enabled);
		Assert.True(Shown("FamilyPortrait"));
	}

	[Fact]
	public void TheDeathOfSarahShowsAndGreysCalendarEntriesAndTheClipMovesToTheFuneral()
	{
		// At progress 600 the bathroom use plays the scene that ends in Sarah's death. The 250
		// waits give it time to reach the funeral before the calendar is opened.
		string output = Play.Load(Play.Save("Scene42", "progress=600 SarahAtHome=1 HouseTVOn=1 UI_CalendarEntry0=1", "Scene41", "Scene43"),
			"press Hotspot_42_Bathroom\nrelease Ring_Use\nwait 250\nkey i\nwait 2\n");

		UILabel[] entries = Play.Game.guiControl.calendarEntryLabels;
		string calendar = After(output, "key i") + After(output, "wait 2");
		// Entries 0 to 4 must be printed and entry 5 must not.
		for (int i = 0; i <= 4; i++)
			Assert.Contains("[CalendarEntry" + i + "]", calendar);
		Assert.DoesNotContain("[CalendarEntry5]", calendar);
		// Entry 5 is taken as well, so the six alphas are checked, with entries 0 and 1 at full
		// alpha and entries 2 to 5 greyed to 0.1.
		Assert.Equal(new[] { 1f, 1f, 0.1f, 0.1f, 0.1f, 0.1f }, entries.Take(6).Select(e => e.color.a));
		Assert.Equal(1, Play.Game.GetValue("UI_CalendarColor4"));
		// The clip time is read as a stored value, and the paper clip's local y is read from the
		// GUI.
		Assert.Equal(510, Play.Game.GetValue("ClipTime"));
		Assert.Equal(-70f, Play.Game.guiControl.paperClip.transform.localPosition.y);
	}

	[Fact]
	public void AClickOnAVisibleSceneOfThePageEntersItAndPlaysItsArrival()
	{
		// Page3 with Scene31 active and Scene32 visible. Scene33 lies on the page but is not
		// visible, and Scene41 is visible but on Page4.
		string output = Play.Load(Play.Save("Scene31", "progress=1100 IsDead=2 FirstTimeAtSchool=1", "Scene32", "Scene41"),
			"key m\nwait 2\nclick Scene33\nclick Scene41\nclick Scene32\nwait 8\n");

		// A click on a scene of the page that is not visible is refused with a warning, and so is
		// a click on a scene of another page. Only the click on Scene32 enters.
		Assert.Contains("Warning: Scene not visible", After(output, "click Scene33"));
		Assert.Contains("Warning: Scene on other page", After(output, "click Scene41"));
		Assert.Contains("[BubbleText] Im Erdgeschoss ist niemand. Vielleicht ist Danny hier oben?", output);
		GameObject scene = Play.Game.panel.currentScene;
		Assert.Equal("Scene32", scene.name);
		Assert.True(scene.GetComponent<Scene>().activated);
		Assert.False(GameObject.Find("Scene31").GetComponent<Scene>().activated);
		// The camera's x must match the entered scene's x to two decimal places.
		Assert.Equal(scene.transform.position.x, Camera.main.transform.position.x, 2);
		// Entering a scene leaves the map closed.
		Assert.Equal(0, Play.Game.guiControl.menuMapOpen);
	}

	[Fact]
	public void AnAnswerRunsItsBranchThenTheDialogEndsOrItsAnswersComeBack()
	{
		// The script holds two bathroom dialogs. The first ends by Answer3, then the map brings
		// Ben back to Scene42 for the second, which ends by Answer2.
		string output = Play.Load(Play.Save("Scene42", Home, "Scene41", "Scene43"),
			"press Hotspot_42_Bathroom\nrelease Ring_Use\nwait 6\nclick Answer3\nwait 5\n"
			+ "key m\nwait 2\nclick Scene42\nwait 2\npress Hotspot_42_Bathroom\nrelease Ring_Use\nwait 6\nclick Answer2\nwait 60\n");

		Assert.Contains("[Answer2] Ich hole Danny ab.", output);
		Assert.Contains("[BubbleText] Schon gut...", After(output, "click Answer3"));
		// After Answer3 ends the dialog, the next print within five waits is the arrival in
		// Scene43.
		Assert.Contains("-- Page4, Scene43", After(output, "wait 5"));
		// After Answer2's branch the dialog does not end. A new answer set is printed and the
		// dialog id changes.
		Assert.Contains("[Answer0] Warten...", After(output, "wait 60"));
		Assert.Equal("Sarah_BenFetchesDanny", Play.Game.dialog.dialogId);
		Assert.True(Play.Game.inDialog);
	}

	[Fact]
	public void TheMapTurnsPagesAndAClickedSceneIsEntered()
	{
		// The first left key, pressed before the map is open, must turn no page.
		string output = Play.Load(Play.Save("Scene43", Home, "Scene41"),
			"key left\nkey m\nwait 2\nkey left\nwait 3\nkey right\nwait 3\nkey right\nwait 3\nclick Scene51\nkey left\nwait 3\nclick Scene41\nwait 3\n");

		Assert.DoesNotContain("Changing page", After(output, "key left"));
		Assert.Contains("Changing page from Page4 to Page3", After(output, "key left", 2));
		Assert.Contains("Changing page from Page4 to Page5", After(output, "key right", 2));
		// By this click the map shows Page5, where Scene51 is not visible.
		Assert.Contains("Warning: Scene not visible", After(output, "click Scene51"));
		Assert.Contains("-- Page4, Scene41", After(output, "click Scene41"));
		Assert.Equal("Page4", Play.Game.GetCurrentPage());
		// The page array holds eight pages. Only Page3 and Page4, the spread holding Page4, end
		// active.
		Assert.Equal(new[] { false, false, false, true, true, false, false, false }, Play.Game.panel.page.Select(p => p.active));
	}

	[Fact]
	public void SpaceAndTheButtonShowTheEnabledHotspotsOfTheSceneOrTheMinigame()
	{
		// One save is loaded twice, so both runs start from the same state.
		string save = Play.Save("Scene43", Home + " UI_ItemRag=1", "Scene41");
		Play.Load(save, "key space\nwait 1\n");
		// A hotspot counts as marked when a UISlicedSprite component has been added to it.
		bool Marked(string name) { return GameObject.Find(name).GetComponent<UISlicedSprite>() != null; }

		Assert.True(Marked("Hotspot_43_Sink"));
		Assert.False(Marked("Hotspot_43_Rag"), "disabled: the rag is taken");
		Assert.False(Marked("Hotspot_41_TV"), "another scene");

		// After two spaces and the button click, the sink is still marked.
		Play.Load(save, "key space\nwait 1\nkey space\nwait 1\nclick HotspotButtonCollider\nwait 1\n");
		Assert.True(Marked("Hotspot_43_Sink"));

		// A save written by hand with one scene line. Using the pipe opens the valve minigame,
		// whose buttons are marked instead of the scene's hotspots.
		Play.Load("ActivePage1\nprogress=1450\nScene13 SCact\n", "press Hotspot_13_Pipe\nrelease Ring_Use\nwait 3\nkey space\nwait 1\n");
		Assert.True(new[] { 1, 2, 3, 4 }.All(v => Marked("Hotspot_13_MG4_Valve" + v)) && Marked("Hotspot_13_MG4_Quit"), "the valve minigame's buttons");
		Assert.False(Marked("Hotspot_13_Pipe"));
	}

	// The ring offers the buttons the Hotspot's flags allow, and the item button only with the item it takes.
	[Theory]
	[InlineData("Scene43 Scene41", "UI_ItemCarkeys=1", "Hotspot_43_Sink", "Ring_LookAt Ring_Use")]
	[InlineData("Scene43 Scene41", "UI_ItemCarkeys=1 UI_ItemRag=1", "Hotspot_43_Sink", "Ring_LookAt Ring_Use Ring_Item Ring_Rag")]
	[InlineData("Scene41 Scene43", "SarahAtHome=0", "Hotspot_41_Table", "Ring_LookAt")]
	[InlineData("Scene45 Scene41", "UI_ItemGlue=1", "Hotspot_45_Bike", "Ring_LookAt Ring_Use Ring_Item Ring_Glue")]
	[InlineData("Scene45 Scene41", "UI_ItemGlue=1 UI_ItemRepairKit=1", "Hotspot_45_Bike", "Ring_LookAt Ring_Use Ring_Item Ring_RepairKit")]
	[InlineData("Scene64 Scene61", "progress=1100 IsDead=2 playedCutscene61a=1", "Hotspot_64_Eyes", "Ring_LookAt Ring_TimeTravel")]
	public void RingButtonsFollowTheHotspotAndTheItemItTakes(string scenes, string values, string hotspot, string buttons)
	{
		// The first scene name is the active one. The range [1..] passes the rest as the other
		// scenes. Each row's values are added after Home's values.
		Play.Load(Play.Save(scenes.Split(' ')[0], Home + " " + values, scenes.Split(' ')[1..]), "press " + hotspot + "\n");

		// Where(Shown) keeps this array's order, so each row must list its buttons in this same
		// order.
		string[] all = { "Ring_LookAt", "Ring_Use", "Ring_Pickup", "Ring_TalkTo", "Ring_TimeTravel", "Ring_WalkTo", "Ring_Item",
			"Ring_Carkeys", "Ring_Glue", "Ring_RepairKit", "Ring_Rag" };
		Assert.Equal(buttons.Split(' '), all.Where(Shown));
	}

	// Sarah_Bathroom: each answer reaches its own branch, also after the second travel talk.
	[Theory]
	[InlineData(0, "Answer0", "[BubbleText] Sarah, es ist gerade was ganz Eigenartiges in Gange.")]
	[InlineData(1, "Answer0", "[BubbleText] Sarah, ich muss mit dir reden... Es ist verdammt wichtig.")]
	[InlineData(2, "Answer0", "[BubbleText] Du solltest losfahren, Danny wartet sicher schon auf dich.")]
	[InlineData(2, "Answer1", "[BubbleText] Sarah, ich glaube, es ist besser, wenn ich heute Danny abhole.")]
	public void BathroomAnswersReachTheirBranch(int travelTalks, string answer, string line)
	{
		// dialogSarahTravel picks the branch. With 0 or 1 the answer is the travel talk, and with
		// 2 it is a later answer set.
		string output = Play.Load(Play.Save("Scene42", Home + " dialogSarahTravel=" + travelTalks, "Scene41", "Scene43"),
			"press Hotspot_42_Bathroom\nrelease Ring_Use\nwait 6\nclick " + answer + "\nwait 1\n");

		Assert.Contains(line, After(output, "click " + answer));
		// Each of these answers ends the dialog within one wait.
		Assert.False(Play.Game.inDialog);
	}

	// PanelControl.ChangePage: loading turns the book from the cover to the page, the map turns one page on and back;
	// the page's spread ends active, the others not, and the camera over the page.
	[Theory]
	[InlineData("Scene13 Scene11", "progress=1450")]
	[InlineData("Scene21", "progress=1800")]
	[InlineData("Scene32 Scene31", "progress=1100 FirstTimeAtSchool=1")]
	[InlineData("Scene41", "progress=1050")]
	[InlineData("Scene51", "progress=1300 IsDead=2")]
	[InlineData("Scene61", "progress=1100 IsDead=2 playedCutscene61a=1")]
	public void PagesTurnFromTheCoverThenOnAndBack(string scenes, string values)
	{
		// The character after "Scene" is the page number, for example "Scene32" gives '3' - '0' =
		// 3.
		int n = scenes[5] - '0';
		string output = Play.Load(Play.Save(scenes.Split(' ')[0], values, scenes.Split(' ')[1..]), "key m\nwait 2\nkey right\nwait 3\nkey left\nwait 3\n");

		Assert.Contains("Changing page from Page0 to Page" + n, output);
		Assert.Contains("Changing page from Page" + n + " to Page" + (n + 1), After(output, "key right"));
		Assert.Contains("Changing page from Page" + (n + 1) + " to Page" + n, After(output, "key left"));
		Assert.Equal("Page" + n, Play.Game.GetCurrentPage());
		// A spread pairs an odd page with the even page after it. For example, n = 4 gives left =
		// 3 and the spread 3-4, and n = 5 gives the spread 5-6.
		int left = n % 2 == 1 ? n : n - 1;
		// Over eight pages, exactly the two pages of n's spread must be active.
		Assert.Equal(Enumerable.Range(0, 8).Select(i => i == left || i == left + 1), Play.Game.panel.page.Select(p => p.active));
		Assert.Equal(GameObject.Find("Page" + n).transform.position.x, Camera.main.transform.position.x, 2);
	}
}
