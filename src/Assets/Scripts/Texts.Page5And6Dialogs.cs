// Texts: the hotspot last acted on, the school plan of Scene33, and the dialogs of pages 5 and 6.
using UnityEngine;
using System.Collections;

public partial class Texts : MonoBehaviour
{
	// The last object given to OnAction (a hotspot); the dialogs use it to know the page they leave.
	public void SetHitObject(GameObject hit)
	{
		// Stores the object for GetHitObject; the FromCrashToKiteFestival branch of Page5Dialog
		// takes its parent as the scene it acts on, so this must be set before that dialog's
		// answer arrives.
		hitObject = hit;
	}
	
	public GameObject GetHitObject()
	{
		return hitObject;
	}
	
	
	// Scene33: the paper clip was put on room 1..8 of the plan (Main.MG_Schedule_DetachClip).
	public IEnumerator Page3Schedule(int room)
	{
		// Scene33 is looked up by name on each call, and the object named Char_Ben_33_Invisible in
		// it is switched on before Ben speaks.
		GameObject scene = GameObject.Find("Scene33");
		c.SetDynamicObject(scene, "Char_Ben_33_Invisible", true, false);
		
		// Branches on whereIsDanny: below 2 Ben has not yet learned the class, so any room gets
		// the question; otherwise room 8 gives the gym line and rooms 1 to 7 the class reminder.
		// Example: whereIsDanny 2 and room 8 raise it to 4; whereIsDanny 5 and room 8 keep 5,
		// because of the check below.
		if (c.GetValue("whereIsDanny") < 2)
		{
			yield return StartCoroutine(c.Says("#texts0_11450 In welche Klasse geht Danny doch gleich?", "Ben", ""));
		}
		// Room 8, the last line of the plan, is the gym.
		else if (room == 8)
		{
			if (c.GetValue("whereIsDanny") < 4)
			{
				c.SetValue("whereIsDanny", 4);
			}
			yield return StartCoroutine(c.Says("#texts0_11510 Die Klasse 2b hat heute in der Turnhalle Unterricht.", "Ben", ""));
		}
		else
		{
			yield return StartCoroutine(c.Says("#texts0_11485 Danny ist in der Klasse 2b...", "Ben", ""));
		}
	}
	
	
	//******************************************************************
	//*                      Dialogs 5th Page                          *
	//******************************************************************
	
	public IEnumerator Page5Dialog(int answerId)
	{
		// Each dialog branch awaits DestroyAnswers first, so the answer labels are gone and
		// c.inDialog is false before any line is spoken.
		if (dialog.dialogId == "AccidentGranny")
		{
			yield return StartCoroutine(dialog.DestroyAnswers());
			
			GameObject scene = GameObject.Find("Scene53");
			c.SetDynamicObject(scene, "Char_Ben_53_Invisible_Granny", true, false);
			
			// Only answers 3 and 4 add a line from Ben; any other id goes straight on to
			// QuitDialog and the crash that follows.
			switch (answerId)
			{
			case 3:
				yield return StartCoroutine(c.Says("#texts0_03345 Wie heißen Sie? Mein Name ist Ben Freeman.", "Ben", ""));
				break;
			case 4:
				yield return StartCoroutine(c.Shouts("#texts0_30745 Langsamer fahren!", "Ben", ""));
				break;
			}
			// QuitDialog hides the close-ups and ends the DialogTalk cutscene before a new
			// cutscene is begun below.
			dialog.QuitDialog();
			
			// The crash happens all the same: ends like the Trucker (Scene53Texts, Hotspot_53_EP_Trucker use).
			c.BeginCutscene("SittingInGrannyCarAndTalk");
			sound.PlaySFX(44);
			yield return StartCoroutine(c.FadeToBlack(true, 1.00f));
			
			// Granny weg
			GameObject.Find("Page5").GetComponent<Page>().pageSpecialContent[0].active = false;
			
			yield return StartCoroutine(c.ExtraPanel("EP_51a", false));
			// IsDead 1 is what FromCrashToKiteFestival answer 1 later checks to pick the
			// return-home branch over the Danny branch.
			c.SetValue("IsDead", 1);
			// Kalender
			c.EraseCalendarEntry(2, false);
			c.EraseCalendarEntry(3, false);
			c.ShowCalendarEntry(4, true);
			c.EraseCalendarEntry(4, false);
			c.EraseCalendarEntry(5, true);
			
			// While the screen is black: move to Scene53, set Ben's pose 2, hold 3.5 seconds,
			// clear the three car values and leave minigame mode, then fade back in over 3
			// seconds.
			yield return StartCoroutine(c.Transit(scene, true));
			SetBen_Scene53(scene, 2);
			yield return new WaitForSeconds(3.50f);
			c.SetValue("SittingInGrannyCar", 0);
			c.SetValue("SittingInSomeonesCar", 0);
			c.SetValue("ItIsSpecialHotspotTime", 0);
			c.inMinigame = false;
			yield return StartCoroutine(c.FadeToBlack(false, 3.00f));
			
			// Below 2 Ben gives one short line and is put back to pose 0; from 2 upward the longer
			// crash-site monologue runs instead.
			if (c.GetValue("TriedTimeTravelWithOthers") < 2)
			{
				yield return StartCoroutine(c.Says("#texts0_19930 Das war nicht die Unfallursache.", "Ben", ""));
				SetBen_Scene53(scene, 0);
			}
			else
			{
				yield return StartCoroutine(BensMonologAtTheCrashSite());
			}
			
			// Ends the cutscene begun under the same name above.
			c.EndCutscene("SittingInGrannyCarAndTalk");
		}
		
		else if (dialog.dialogId == "FromCrashToKiteFestival")
		{
			yield return StartCoroutine(dialog.DestroyAnswers());
			
			// the dialog was started by Hotspot_52_SarahEyes or Hotspot_53_SchoolBus
			GameObject scene = GetHitObject().transform.parent.gameObject;
			
			// Answer 0 returns to Page2, answer 1 goes to Page4 or Page3 depending on IsDead,
			// answer 2 only closes the dialog.
			switch (answerId)
			{
			case 0:
				// back to the kite festival before the teens drive away (Page2Cutscene Scene21, DriveScene < 22)
				dialog.QuitDialog();
				c.BeginCutscene("TimeTravel_Kite");
				// The hit object's parent must carry a Scene component, whose spotTimeTravel is
				// passed to the effect.
				yield return StartCoroutine(c.TimeTravelEffect(true, scene.GetComponent<Scene>().spotTimeTravel));
				// These resets and the four calendar erasures happen after the first
				// TimeTravelEffect call has finished and before the page changes.
				c.SetValue("IsDead", 0);
				c.SetValue("DriveScene", 21);
				c.SetValue("HuntingHillbillies", 0);
				c.EraseCalendarEntry(2, true);
				c.EraseCalendarEntry(3, true);
				c.EraseCalendarEntry(4, true);
				c.EraseCalendarEntry(5, true);
				
				// The page to leave is the hit scene's parent name, so the hotspot must sit under
				// a scene that sits under a page object.
				yield return StartCoroutine(c.TransitPage(scene.transform.parent.name, "Page2"));
				c.EndCutscene("TimeTravel_Kite");	// Page2Cutscene starts its own cutscene
				yield return StartCoroutine(c.Transit(GameObject.Find("Scene21"), true));
				// The second call, with false and null, comes only after the transit into Scene21
				// has finished.
				yield return StartCoroutine(c.TimeTravelEffect(false, null));
				break;
			case 1:
				dialog.QuitDialog();
				if (c.GetValue("IsDead") == 1)
				{
					// nach Hause: as Hotspot_52_SarahEyes use at progress 1700-1849
					yield return StartCoroutine(c.Says("#texts0_18420 Sarah... Gib mir etwas mehr Zeit...", "Ben"));
					c.SetValue("houseSarahPlan", 1);
					c.BeginCutscene("TimeTravel_Sarah");
					yield return StartCoroutine(c.TimeTravelEffect(true, scene.GetComponent<Scene>().spotTimeTravel));
					c.SetValue("HouseTVOn", 1);
					c.SetValue("SarahAtHome", 1);
					c.SetValue("IsDead", 0);
					c.EraseCalendarEntry(2, true);
					c.EraseCalendarEntry(3, true);
					c.EraseCalendarEntry(4, true);
					c.EraseCalendarEntry(5, true);
					c.SetValue("playedCutscene41a", 0);
					c.SetValue("BenArrivesWithHisBike", 0);
					c.SetValue("progTV", 0);
					// Each listed item Ben holds is taken away; LooseItem runs unawaited, so all
					// removals start in the same frame. Losing the Ironbar also resets TookIronbar
					// to 0.
					foreach (string item in new string[] { "Ironbar", "Screwdriver", "Hammer", "Lunch", "Colors", "Belt", "Pencil", "Bonesaw", "Broom", "Lotion" })
					{
						if (c.HasItem(item))
						{
							StartCoroutine(c.LooseItem(scene, item, true));
							if (item == "Ironbar") { c.SetValue("TookIronbar", 0); }
						}
					}
					
					// Waits a second on Page4 between the page change and the move into Scene41.
					yield return StartCoroutine(c.TransitPage(scene.transform.parent.name, "Page4"));
					yield return new WaitForSeconds(1.0f);
					yield return StartCoroutine(c.Transit(GameObject.Find("Scene41"), true));
				}
				else
				{
					// Danny in die Augen sehen: as Hotspot_53_SchoolBus use below progress 1850
					c.BeginCutscene("TimeTravel_Danny2");
					yield return StartCoroutine(c.Says("#texts0_18995 Ich will da nicht reinschauen, aber ich tue es trotzdem. Für Danny.", "Ben"));
					// Scene ambience is stopped before the effect starts; the Sarah branch above
					// does not do this.
					sound.StopAmbient(scene);
					yield return StartCoroutine(c.TimeTravelEffect(true, scene.GetComponent<Scene>().spotTimeTravel));
					c.SetValue("IsDead", 0);
					c.EraseCalendarEntry(4, true);
					c.EraseCalendarEntry(5, true);
					c.SetValue("CoffinOpened", 0);
					c.SetValue("GraffitiDemolition", 0);
					c.SetValue("progTV", 0);
					// A shorter list than the Sarah branch: only these four items are taken.
					foreach (string item in new string[] { "Ironbar", "Screwdriver", "Lunch", "Colors" })
					{
						if (c.HasItem(item))
						{
							StartCoroutine(c.LooseItem(scene, item, true));
							if (item == "Ironbar") { c.SetValue("TookIronbar", 0); }
						}
					}
					
					yield return StartCoroutine(c.TransitPage(scene.transform.parent.name, "Page3"));
					// Scene34 is deactivated before Ben lands in Scene31, as also happens when
					// Danny is found in Scene34Texts.
					c.DeactivateScene("Scene34");
					yield return StartCoroutine(c.Transit(GameObject.Find("Scene31"), true));
				}
				break;
			case 2:
				dialog.QuitDialog();
				break;
			}
		}
	}
	
	
	//******************************************************************
	//*                      Dialogs 6th Page                          *
	//******************************************************************
	
	public IEnumerator Page6Dialog(int answerId)
	{
		// Answers 0 and 1 speak, set talkedToPater and mayOpenCoffin, then start Pater_Funeral
		// again unawaited, so the answer list returns; answer 2 ends the talk.
		if (dialog.dialogId == "Pater_Funeral")
		{
			yield return StartCoroutine(dialog.DestroyAnswers());
			
			switch (answerId)
			{
			case 0:
				// The bubble is placed at the left close-up position, pointing right, before
				// SaysLeft.
				c.SetBubblePos(c.charDialogLeftPos, "right");
				yield return StartCoroutine(c.SaysLeft("#texts0_29950 Danke für die Worte.", "Ben", ""));
				talkedToPater = true;
				c.SetValue("mayOpenCoffin", 1);		// read by Hotspot_62_Coffin use
				StartCoroutine(StartDialog("Pater_Funeral"));
				break;
			case 1:
				c.SetBubblePos(c.charDialogLeftPos, "right");
				yield return StartCoroutine(c.SaysLeft("#texts0_29955 Wie soll es weiter gehen?", "Ben", ""));
				c.SetBubblePos(c.charDialogRightPos, "right");
				yield return StartCoroutine(c.Says("#texts0_28070 Doch sie bleibt als Licht im Herzen von uns allen.", "Pastor", ""));
				talkedToPater = true;
				c.SetValue("mayOpenCoffin", 1);
				StartCoroutine(StartDialog("Pater_Funeral"));
				break;
			case 2:
				c.HideDialogCharacters(false);
				dialog.QuitDialog();
				break;
			}
		}
		
		else if (dialog.dialogId == "Guests_Funeral")
		{
			yield return StartCoroutine(dialog.DestroyAnswers());
			
			// Belford, Goodwin, Hanson = Guest1, Guest2, Guest3 of the Scene62 cutscene (only Sarah's funeral offers this dialog)
			GameObject scene = GameObject.Find("Scene62");
			
			// Answers 0, 3 and 4 each bring one guest's object up with the four-argument
			// SetDynamicObject and restart Guests_Funeral unawaited; answer 2 closes it.
			switch (answerId)
			{
			case 0:
				c.SetDynamicObject(scene, "Char_Guest1_62_Invisible", true, true);
				yield return StartCoroutine(c.SaysLeft("#texts0_28415 Ihr kleiner Sohn hat so an ihr gehangen, der Arme.", "Guest1", ""));
				yield return StartCoroutine(c.Says("#texts0_22410 Unser Danny - Ich hoffe er übersteht das hier einigermaßen.", "Ben", ""));
				StartCoroutine(StartDialog("Guests_Funeral"));
				break;
			case 3:
				c.SetDynamicObject(scene, "Char_Guest2_62_Invisible", true, true);
				yield return StartCoroutine(c.Says("#texts0_28425 Dieser schreckliche Unfall. Sie ist mitten hinein geraten.", "Guest2", ""));
				yield return StartCoroutine(c.Says("#texts0_28445 Wäre sie an dem Tag nur nicht ins Auto gestiegen, sie könnte heute noch unter uns sein.", "Guest2", ""));
				yield return StartCoroutine(c.Thinks("#texts0_28450 Warum habe ich sie gehen lassen?", "Ben", ""));
				StartCoroutine(StartDialog("Guests_Funeral"));
				break;
			case 4:
				c.SetDynamicObject(scene, "Char_Guest3_62_Invisible", true, true);
				yield return StartCoroutine(c.Says("#texts0_28435 Es heißt, sie war sofort tot.", "Guest3", ""));
				yield return StartCoroutine(c.Thinks("#texts0_28455 Ich hätte sie vor diesem Unfall bewahren können.", "Ben", ""));
				StartCoroutine(StartDialog("Guests_Funeral"));
				break;
			case 2:
				dialog.QuitDialog();
				break;
			}
		}
	}
}
