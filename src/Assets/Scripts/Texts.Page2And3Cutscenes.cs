/*
 * Coroutines that stage scenes on pages 2 and 3 and play their scripted lines, choosing a branch
 * by the scene GameObject's name. Each branch writes keys through c, starts looping animations,
 * and compares the numeric "progress" key to decide whether dialogue runs between BeginCutscene
 * and EndCutscene calls that use the same name. Steps run one after another because each is
 * awaited with yield return StartCoroutine, except where a coroutine is started without yield and
 * runs alongside. Scene25's final sequence sets progress to 2000 and moves to Page3 and Scene34,
 * and Page3Cutscene's Scene34 branch runs only at that value.
 */
using UnityEngine;
using System.Collections;

public partial class Texts : MonoBehaviour
{	
	/// <summary>
	/// A scene name that matches no branch does nothing and the coroutine ends at once. The caller
	/// must start this with StartCoroutine for the yields to take effect.
	/// </summary>
	public IEnumerator Page2Cutscene(GameObject scene)
	{
		if (scene.transform.name == "Scene21")
		{
			c.SetValue("ItIsSpecialHotspotTime", 0);
			
			// KitesAnim is looked up globally with GameObject.Find rather than under scene; Find
			// returns null if no active object has that name, and the next access would then
			// throw.
			GameObject.Find("KitesAnim").animation.wrapMode = WrapMode.Loop;
			GameObject.Find("KitesAnim").animation.Play("Scene21_Kites");
			
			// Nothing here changes progress, so this intro replays on every visit while progress
			// is below 1850. Both this branch and the next write DriveScene 21 and
			// HuntingHillbillies 0 when they finish.
			if (c.GetValue("progress") < 1850)
			{
				c.BeginCutscene("FirstTimeAtKites");
				
				yield return StartCoroutine(c.Says("#texts0_24615 Das Drachenfest. Ich bin noch rechtzeitig.", "Ben"));
				c.SetValue("DriveScene", 21);
				c.SetValue("HuntingHillbillies", 0);
				
				c.EndCutscene("FirstTimeAtKites");
			}
			else if (c.GetValue("DriveScene") < 22)
			{
				// Reached when progress is at least 1850 and DriveScene is below 22. For example,
				// progress 1850 with DriveScene 21 plays the drive-away sequence on the
				// Hotspot_21_Kites child; DriveScene 22 or more skips it.
				yield return StartCoroutine(CutsceneTeensDriveAway(scene.transform.FindChild("Hotspot_21_Kites").gameObject));	
				c.SetValue("DriveScene", 21);
				c.SetValue("HuntingHillbillies", 0);
			}
		}
		else if (scene.transform.name == "Scene22")
		{
			// Scenes 22, 23 and 24 share a pattern: hotspot time 6, DriveScene set to the scene's
			// number, car animations reset to the local origin and looped, and the speedometer
			// looped. The speedometer requires a Page component on the scene's parent.
			c.SetValue("ItIsSpecialHotspotTime", 6);
			c.SetValue("DriveScene", 22);
			
			// Position and scale are reset before Play so the car starts at the scene origin.
			// Scene23 resets only position, not scale.
			scene.transform.FindChild("CarKidsAnim").transform.localPosition = new Vector3(0, 0, 0);
			scene.transform.FindChild("CarKidsAnim").transform.localScale = new Vector3(1, 1, 1);
			scene.transform.FindChild("CarKidsAnim").animation.wrapMode = WrapMode.Loop;
			scene.transform.FindChild("CarKidsAnim").animation.Play("Car_22_Kids");
			
			scene.transform.parent.GetComponent<Page>().speedIndicator.animation.wrapMode = WrapMode.Loop;
			scene.transform.parent.GetComponent<Page>().speedIndicator.animation.Play("Speedo");
			
			// Exact equality: the line plays only at progress 1850. Progress is not changed here,
			// so returning at the same value repeats it.
			if (c.GetValue("progress") == 1850)
			{
				c.BeginCutscene("FirstTimeTeens");
				
				yield return StartCoroutine(c.Says("#texts0_24680 Ich kann sie nicht zum Anhalten zwingen. Was soll ich nur tun?", "Ben"));
				
				c.EndCutscene("FirstTimeTeens");
			}
		}
		else if (scene.transform.name == "Scene23")
		{
			c.SetValue("ItIsSpecialHotspotTime", 6);
			c.SetValue("DriveScene", 23);
			
			scene.transform.FindChild("CarKidsAnim").transform.localPosition = new Vector3(0, 0, 0);
			scene.transform.FindChild("CarKidsAnim").animation.wrapMode = WrapMode.Loop;
			scene.transform.FindChild("CarKidsAnim").animation.Play("Car_23_Kids");
			
			scene.transform.FindChild("CarBenAnim").transform.localPosition = new Vector3(0, 0, 0);
			scene.transform.FindChild("CarBenAnim").animation.wrapMode = WrapMode.Loop;
			scene.transform.FindChild("CarBenAnim").animation.Play("Car_23_Ben");
			
			scene.transform.parent.GetComponent<Page>().speedIndicator.animation.wrapMode = WrapMode.Loop;
			scene.transform.parent.GetComponent<Page>().speedIndicator.animation.Play("Speedo");
			
			// Same rule as Scene22, keyed to progress exactly 1860.
			if (c.GetValue("progress") == 1860)
			{
				c.BeginCutscene("SecondTimeTeens");
				
				yield return StartCoroutine(c.Says("#texts0_24755 Ich muss verhindern, dass weiter fahren!", "Ben"));
				
				c.EndCutscene("SecondTimeTeens");
			}
		}
		else if (scene.transform.name == "Scene24")
		{
			c.SetValue("ItIsSpecialHotspotTime", 6);
			c.SetValue("DriveScene", 24);
			
			scene.transform.FindChild("CarKidsAnim").transform.localPosition = new Vector3(0, 0, 0);
			scene.transform.FindChild("CarKidsAnim").transform.localScale = new Vector3(1, 1, 1);
			scene.transform.FindChild("CarKidsAnim").animation.wrapMode = WrapMode.Loop;
			scene.transform.FindChild("CarKidsAnim").animation.Play("Car_24_Kids");
			
			scene.transform.FindChild("CarBenAnim").transform.localPosition = new Vector3(0, 0, 0);
			scene.transform.FindChild("CarBenAnim").transform.localScale = new Vector3(1, 1, 1);
			scene.transform.FindChild("CarBenAnim").animation.wrapMode = WrapMode.Loop;
			scene.transform.FindChild("CarBenAnim").animation.Play("Car_24_Ben");
			
			scene.transform.parent.GetComponent<Page>().speedIndicator.animation.wrapMode = WrapMode.Loop;
			scene.transform.parent.GetComponent<Page>().speedIndicator.animation.Play("Speedo");
			
			if (c.GetValue("progress") == 1870)
			{
				// Uses the cutscene name "SecondTimeTeens", the same name as Scene23; Begin and
				// End here are paired with each other.
				c.BeginCutscene("SecondTimeTeens");
				
				c.SetDynamicObject(scene, "Char_Ben_24_Invisible", true, false);
				yield return StartCoroutine(c.SaysLeft("#texts0_24830 Ich muss sie von der Straße drängen!", "Ben"));
				
				c.EndCutscene("SecondTimeTeens");
			}
		}
		else if (scene.transform.name == "Scene25")
		{
			c.SetValue("ItIsSpecialHotspotTime", 0);
			
			if (c.GetValue("KiteArrivesToCrash") == 1)
			{
				// Rewinding the clip's time to 0 makes a repeat visit play KiteGoesDown from its
				// start. With WrapMode.Once it plays a single time, and the 2.5 s wait lets it run
				// before any transition.
				scene.transform.FindChild("KiteAnim").animation["KiteGoesDown"].time = 0.0f;
				scene.transform.FindChild("KiteAnim").animation.wrapMode = WrapMode.Once;
				scene.transform.FindChild("KiteAnim").animation.Play("KiteGoesDown");
				yield return new WaitForSeconds(2.5f);
				
				// FirstTimeKite is set to 1 inside this branch, so only the first crash goes to
				// Page5 and Scene53; every later crash takes the else branch.
				if (c.GetValue("FirstTimeKite") != 1)
				{
					// FIRST TIME KITE
					c.SetValue("IsDead", 2);
					sound.audioPlayPageTheme = true;
					c.SetValue("TheKiteComesFromHeaven", 1);
					c.SetValue("FirstTimeKite", 1);
					// The page transition is awaited before the next line runs, so
					// GameObject.Find("Scene53") is evaluated only after the switch to Page5.
					yield return StartCoroutine(c.TransitPage(scene.transform.parent.name, "Page5"));
					yield return StartCoroutine(c.Transit(GameObject.Find("Scene53"), true));
				}
				else
				{
					// SUBSEQUENT TIMES
					c.SetValue("IsDead", 0);
					sound.audioPlayPageTheme = true;
					// Scenes 23 to 25 are deactivated before returning to Scene22, so the drive
					// sequence restarts from there.
					c.DeactivateScene("Scene23");
					c.DeactivateScene("Scene24");
					c.DeactivateScene("Scene25");
					yield return StartCoroutine(c.Transit(GameObject.Find("Scene22"), true));
				}
			}
			else
			{
				// Taken whenever KiteArrivesToCrash is not 1.
				c.MG_SpeedDown();
				yield return new WaitForSeconds(1);
				// Not awaited: the three-second fade runs alongside the waits and audio start that
				// follow.
				StartCoroutine(c.FadeToBlack(false, 3.0f));
	
				c.BeginCutscene("TheEnd");
				// inFinalCutscene stays true through the whole sequence and is cleared only just
				// before the page transition.
				c.inFinalCutscene = true;
				yield return new WaitForSeconds(2);
				Camera.main.audio.Play();
				yield return new WaitForSeconds(1.5f);
				
				c.SetDynamicObject(scene, "Char_Ben_25_Invisible_Down", true, false);
				yield return StartCoroutine(c.Says("#texts0_24960 Jetzt... zur Wiederbelebung ...", "Ben", "hurt"));
				yield return new WaitForSeconds(1.5f);
				
				// The extra panel opens without waiting, while the camera move is awaited, so both
				// animate together.
				StartCoroutine(c.ExtraPanel("EP_25b", true));
				yield return StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(3.05f, -2.09f, -3.5f), 2.0f));
				c.SetDynamicObject(scene, "Char_Ben_25_Invisible", true, false);
				c.SetDynamicObject(scene, "Char_Policeman_25_Invisible_Shout", true, false);
				yield return StartCoroutine(c.ShoutsLeft("#texts0_24990 Hände hoch und Beine auseinander!", "Policeman"));				
				yield return StartCoroutine(c.ShoutsLeft("#texts0_24995 Hey - hörst du schlecht?", "Policeman"));
				
				sound.PlaySFX(52);
				yield return StartCoroutine(c.Says("#texts0_25015 Lass mich zum Wagen!", "Ben", "hurt"));
				
				c.SetDynamicObject(scene, "Char_Policeman_25_Invisible", true, false);
				
				yield return StartCoroutine(c.SaysLeft("#texts0_25020 Keine Chance, du wanderst direkt in den Knast!", "Policeman"));
				yield return StartCoroutine(c.Says("#texts0_25025 Ich mache nichts - ich will den Jungs nur in die Augen sehen, nichts weiter!", "Ben", "hurt"));
				yield return StartCoroutine(c.SaysLeft("#texts0_25030 Das könnte dir so passen, du perverses Schwein.", "Policeman"));
				yield return StartCoroutine(c.Says("#texts0_25035 Nein, ich... kann das wieder gut machen! Lass mich los!", "Ben", "desperate"));
				yield return StartCoroutine(c.Shouts("#texts0_25040 Lass mich, verdammt nochmal!", "Ben", "desperate"));
				yield return StartCoroutine(c.SaysLeft("#texts0_25055 Hey Schluss damit!", "Policeman"));
				// This camera move is not awaited, so it overlaps with closing EP_25b.
				StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(3.05f, -2.09f, -3.8f), 1.5f));
				yield return StartCoroutine(c.ExtraPanel("EP_25b", false));
				yield return StartCoroutine(c.ExtraPanel("EP_23", true));
				yield return new WaitForSeconds(1.5f);
				yield return StartCoroutine(c.SaysLeft("#texts0_25065 Du bist festgenommen!", "Policeman"));
				yield return StartCoroutine(c.SaysLeft("#texts0_25070 Das war eindeutig Mord!", "Policeman"));
				yield return StartCoroutine(c.ExtraPanel("EP_23", false));
				yield return StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(3.05f, -2.09f, -6.0f), 2.0f));
				yield return new WaitForSeconds(1);
				
				// 2000 is the value that Page3Cutscene requires for its Scene34 branch, reached
				// through the Page3 transition below.
				c.SetValue("progress", 2000);

				sound.ambienceSource.Stop();
				c.inFinalCutscene = false;
				yield return StartCoroutine(c.TransitPage(scene.transform.parent.name, "Page3"));
				yield return StartCoroutine(c.Transit(GameObject.Find("Scene34"), true));
			}
		}
	}
	
	public IEnumerator Page3Cutscene(GameObject scene)
	{
		if (scene.transform.name == "Scene31")
		{
			// Scenes 31 and 32 set BenAtThePlan to 0; Scene33 sets it to 1.
			c.SetValue("BenAtThePlan", 0);
			
			// Check if Ben arrives to the scene through the window
			if (c.GetValue("BenComingThroughTheWindow") == 1)
			{
				// BenComingThroughTheWindow is reset to 0 after use, so only one arrival consumes
				// it. BenOnTheRoof is set to 1 for the check below.
				sound.PlaySFX(61);
				c.SetDynamicObject(scene, "Obj_31_WindowOpen", true, false);
				yield return new WaitForSeconds(0.5f);
				c.SetDynamicObject(scene, "Char_Ben_31_Window", true, false);
				c.SetValue("BenComingThroughTheWindow", 0);
				
				c.SetValue("BenOnTheRoof", 1);
			}
			else // If Ben is lost in time
			{			
				// Any arrival that is not through the window takes this path. After the awaited
				// effect, calendar entries 2 to 5 are erased and several keys are reset.
				yield return StartCoroutine(c.TimeTravelEffect(false, null));
		        
		        c.SetValue("SarahAtHome", 0);
		        c.SetValue("IsDead", 0);
		        c.EraseCalendarEntry(2, true);
		        c.EraseCalendarEntry(3, true);
		        c.EraseCalendarEntry(4, true);
		        c.EraseCalendarEntry(5, true);
				c.SetValue("playedCutscene41a", 1);
				
		        c.EndCutscene("TimeTravel_Danny2");
			}
			
			// Check if Ben is on the roof
			if (c.GetValue("BenOnTheRoof") == 1)
			{
				// inMinigame mirrors BenOnTheRoof. That key is not cleared in this method, so
				// after a window arrival it stays 1 on later visits.
				c.inMinigame = true;
			}
			else
			{
				c.inMinigame = false;
			}
			
			// Progress exactly 1200 goes straight to the crash. Below 1200, the intro plays once,
			// guarded by FirstTimeAtSchool, and the crash follows only if usedCarToSchool is 1.
			// Above 1200, nothing happens here.
			if (c.GetValue("progress") == 1200)
			{
				c.SetValue("OldCharPos", 1);
				SetBen_Scene31(scene, 1);				
				yield return StartCoroutine(StartCutscene("TheCrash"));
			}
			else if (c.GetValue("progress") < 1200)
			{
				if (c.GetValue("FirstTimeAtSchool") != 1)
				{
					c.BeginCutscene("FirstTimeAtSchoolCutscene");
					yield return StartCoroutine(c.Narrate(scene, "#texts0_25275 Dienstag, 14 Uhr", true));
					yield return StartCoroutine(c.Says("#texts0_25280 Es hat scheinbar funktioniert. Es ist wieder Dienstag.", "Ben"));
					yield return StartCoroutine(c.Says("#texts0_25285 Und wie es aussieht springe ich nicht nur durch die Zeit sondern auch an andere Orte.", "Ben"));
					yield return StartCoroutine(c.Says("#texts0_25290 Danny muss hier in der Nähe sein - lebendig.", "Ben"));
					yield return StartCoroutine(c.Narrate(scene, "#texts0_25295 ", false));
					c.SetValue("FirstTimeAtSchool", 1);
					c.EndCutscene("FirstTimeAtSchoolCutscene");
				}
		
				// Danny crashes
				if (c.GetValue("usedCarToSchool") == 1)
				{
					// OldCharPos is written before SetBen_Scene31(scene, 1) on both crash paths.
					c.SetValue("OldCharPos", 1);
					SetBen_Scene31(scene, 1);
					yield return StartCoroutine(c.Says("#texts0_25330 Danny?", "Ben"));
					yield return StartCoroutine(StartCutscene("TheCrash"));
				}
			}
		}
		else if (scene.transform.name == "Scene32")
		{
			c.SetValue("BenAtThePlan", 0);
			
			// Both conditions must hold, and playedCutscene32a is then set to 1, so this plays at
			// most once while progress is 1100.
			if (c.GetValue("progress") == 1100 && c.GetValue("playedCutscene32a") != 1)
			{
				c.BeginCutscene("FirstTimeInSchool");
				
				c.SetDynamicObject(scene, "Char_Ben_32_Idle", true, true);
				yield return StartCoroutine(c.Says("#texts0_25400 Im Erdgeschoss ist niemand. Vielleicht ist Danny hier oben?", "Ben"));
				
				c.SetValue("playedCutscene32a", 1);
				c.EndCutscene("FirstTimeInSchool");
			}
		}
		else if (scene.transform.name == "Scene33")
		{
			// Runs on every Scene33 visit; only the two lines below are limited to the first visit
			// by FirstTimeSchedule.
			c.SetDynamicObject(scene, "Char_Ben_33_Invisible", true, false);
			
			c.SetValue("BenAtThePlan", 1);
			if (c.GetValue("FirstTimeSchedule") != 1)
			{
				yield return StartCoroutine(c.Says("#texts0_25460 Mist, so viele Änderungen.", "Ben"));
				yield return StartCoroutine(c.Says("#texts0_25465 Ich markiere den Raum, in dem Danny sein könnte mit einer Büroklammer.", "Ben"));
				c.SetValue("FirstTimeSchedule", 1);
			}
		}
		else if (scene.transform.name == "Scene34" && c.GetValue("progress") == 2000)
		{
			// DontRequireReceiver avoids an error if nothing on ambientSound handles PlayAmbient.
			// The argument is whatever GameObject.Find returns for Char_Ben_43_Invisible, which is
			// null if that object is not active.
			c.ambientSound.SendMessage("PlayAmbient", GameObject.Find("Char_Ben_43_Invisible"), SendMessageOptions.DontRequireReceiver);
			c.SetDynamicObject(scene, "Char_Ben_34_Invisible", true, false);
			yield return StartCoroutine(c.Says("#texts0_25515 Ich kann nur hoffen, dass das alles einen Sinn hatte.", "Ben"));
			yield return StartCoroutine(c.Transit(GameObject.Find("Scene44"), true));			
		}
	}
}
