using System.Collections;
using UnityEngine;

public partial class Texts : MonoBehaviour
{
	
	#region StartCutscene

	// Start cutscene
	public IEnumerator StartCutscene(string cutsceneName)
	{
		
		// Every branch, including the null and unmatched names, falls through to the
		// EndCutscene("StandardCutscene") at the bottom, so begin and end stay paired for any
		// input.
		c.BeginCutscene("StandardCutscene");
		
		
		// null
		if (cutsceneName == null)
		{
			
			// Only logged. The method still ends the standard cutscene at the bottom.
			Debug.LogError ("No cutscene name given!");
		}
		
		
		
		// telephone ring
		else if (cutsceneName == "TelephoneRing")
		{

			sound.PlaySFX(73);
			yield return StartCoroutine(c.Narrate(GameObject.Find(c.GetInWhichSceneBenCurrentlyIs()), "#texts0_29235 Das Telefon klingelt.", true)); // Das Telefon klingelt.
            yield return new WaitForSeconds(1.0f);
            yield return StartCoroutine(c.Narrate(GameObject.Find(c.GetInWhichSceneBenCurrentlyIs()), "#texts0_29250 ", false));
		}
		
		
        // telephone - danny died
        else if (cutsceneName == "TelephoneDannyDied")
        {

            // A second, named cutscene state is opened inside the standard one. It is closed just
            // before the branch ends, ahead of the outer EndCutscene.
            c.BeginCutscene("TelephoneDannyDied");
            sound.StopMusic(false);

            yield return StartCoroutine(c.SaysLeft("#texts0_29285 Ja?", "Ben", "")); // Ja?

            yield return StartCoroutine(c.Shouts("#texts0_29295 Mr. Freeman, ihr Sohn - Danny... er ist... er hatte einen Unfall.", "Perkins", "")) ; // Mr. Freeman, ihr Sohn - Danny... er ist... er hatte einen Unfall.
			yield return StartCoroutine(c.Shouts("#texts0_29300 Oh Gott, es tut mir ja so furchtbar leid...", "Perkins", "")) ; // Oh Gott, es tut mir ja so furchtbar leid...

			// The death effect starts before the fade, so it is heard over the three-second fade
			// to black.
			sound.PlaySpecialSFX(sound.audioDeathEffect);

            yield return StartCoroutine(c.FadeToBlack(true, 3.0f));

            // Progress is only ever raised here, never lowered, so a player already past 1100
            // keeps the higher value.
            if (c.GetValue("progress") < 1100) { c.SetValue("progress", 1100); }
            // IsDead 2 goes with family portrait 2 below. The Sarah branches pair IsDead 1 with
            // portrait 1, and FromCrashToKiteFestival checks IsDead == 1 to choose its second
            // answer.
            c.SetValue("IsDead", 2);

            c.EraseCalendarEntry(2, false);
            c.EraseCalendarEntry(3, false);
            c.EraseCalendarEntry(4, true);
            c.ShowCalendarEntry(5, true);
            c.EraseCalendarEntry(5, false);

			
			
			yield return StartCoroutine(c.ShowFamilyPortrait(true, 2));
			yield return new WaitForSeconds(3.0f);
			// The portrait is hidden without waiting, so its fade-out overlaps the page transition
			// that follows.
			StartCoroutine(c.ShowFamilyPortrait(false, 2));
			
			
            // The source page name is read two parents above the hit object, so a hit object must
            // exist and sit at that depth when this death cutscene runs.
            yield return StartCoroutine(c.TransitPage(GetHitObject().transform.parent.parent.name, "Page6")); // jump to the house page

            // Reset after the page jump so a replay from Scene61 starts without the cemetery or
            // graveyard scenes still active and without the cutscene, flood or rag flags from the
            // last run.
            c.DeactivateScene("Scene63"); // deactivate cemetary scene in case ben entered it
            c.DeactivateScene("Scene64"); // deactivate graveyard scene in case player entered it

            c.SetValue("playedCutscene61a", 0); // reset cutscene played flag
            c.SetValue("playedCutscene62a", 0); // reset cutscene played flag
            c.SetValue("KitchenUnderWater", 0);
            c.SetValue("usedRag", 0);
			
            yield return StartCoroutine(c.Transit(GameObject.Find("Scene61"), true));
            c.EndCutscene("TelephoneDannyDied");
        }
		
		
		// house - sarah - carkeys
		else if (cutsceneName == "HouseSarahCarkeys")
		{
			c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Idle", false, false);
			c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Door", true, false);
			
			yield return StartCoroutine(c.SaysLeft("#texts0_29440 Wo ist der Autoschlüssel?", "Sarah", "")); // Wo ist der Autoschlüssel?
			
			SetBen_Scene41(GameObject.Find("Scene41"), 12);
			
			c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Door", false, false);
			c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_InvisibleKissing", true, true);
			
			yield return StartCoroutine(c.SaysLeft("#texts0_29455 Ach du hast ihn.", "Sarah", "")); // Ach du hast ihn.
			// GameObject.Find only returns active objects, so the kissing object has to be
			// switched on above before it can take the carkeys here.
			yield return StartCoroutine(c.LooseItem(GameObject.Find("Char_Sarah_41_InvisibleKissing"), "Carkeys", false));
			SetBen_Scene41(GameObject.Find("Scene41"), 0);
			
			c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Idle", true, false);
			
			yield return StartCoroutine(c.SaysLeft("#texts0_29470 Ich bin dann zum Abendessen wieder da. Wir bringen Pizza mit, ok?", "Sarah", "")); // Ich bin dann zum Abendessen wieder da. Wir bringen Pizza mit, ok?
		}

		// house - sarah - broken car
        else if (cutsceneName == "HouseSarahBrokenCar")
        {
		
            c.SetDynamicObject(GameObject.Find("Scene44"), "Char_Sarah_44_Invisible", true, true);

            yield return StartCoroutine(c.Shouts("#texts0_29500 Ben?", "Sarah", "")); // Ben?
			
			// Sarah_Bathroom reads this value. Below 1 it offers one text for answer changeId + 1,
			// otherwise it offers a different one.
			c.SetValue("dialogSarahTime", 1);
			
            c.SetValue("HouseTVOn", 0);
			
            // Sarah calls from Scene44, and the rest of this scene plays in Scene41 after this
            // transit.
            yield return StartCoroutine(c.Transit(GameObject.Find("Scene41"), true));

			sound.PlaySFX(26); // sound -> door open
			
			c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Idle", true, false);
			SetBen_Scene41(GameObject.Find("Scene41"), 2);
			
			yield return StartCoroutine(c.Says("#texts0_29505 Ja?", "Ben", "")); // Ja?
            yield return StartCoroutine(c.SaysLeft("#texts0_29510 Da bist du ja! Ich hab dich schon gesucht.", "Sarah", "")); // Da bist du ja! Ich hab dich schon gesucht.

            SetBen_Scene41(GameObject.Find("Scene41"), 0);
			yield return new WaitForSeconds(0.5f);
			
            yield return StartCoroutine(c.SaysLeft("#texts0_33285 Ich fahre jetzt los.", "Sarah", "")); // Ich fahre jetzt los.

			if (c.HasItem("Carkeys")) 
			{
				// This recursive run must finish before Sarah leaves, and it only runs while Ben
				// holds the carkeys. The nested call begins and ends "StandardCutscene" by itself,
				// on top of this outer run.
				yield return StartCoroutine(StartCutscene("HouseSarahCarkeys"));
			}
			
			c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Idle", false, false);
			c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Door", true, false);
			
			yield return new WaitForSeconds(1.0f);
			
			c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Door", false, false);
			
			sound.PlaySFX(26); // sound -> door open
			
			yield return new WaitForSeconds(2.0f);
			
			sound.PlaySFX(71); // sound -> car engine
			yield return new WaitForSeconds(1.0f);
			sound.PlaySFX(71); // sound -> car engine
			
			yield return new WaitForSeconds(2.0f);
			
			sound.PlaySFX(26); // sound -> door open
			
			yield return new WaitForSeconds(0.5f);			
			c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Door", true, false);
            yield return StartCoroutine(c.SaysLeft("#texts0_29480 Oh nein! Der Wagen springt nicht an. Ausgerechnet heute!", "Sarah", "")); // Oh nein! Der Wagen springt nicht an. Ausgerechnet heute!
			c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Idle", true, false);
			c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Door", false, false);
        }

        // house - sarah - searched ben
        else if (cutsceneName == "HouseSarahSearchedBen")
        {

            c.SetDynamicObject(GameObject.Find("Scene44"), "Char_Sarah_45_Invisible", true, true);

            yield return StartCoroutine(c.Shouts("#texts0_29500 Ben?", "Sarah", "")); // Ben?

            c.SetValue("dialogSarahTime", 1);

            c.SetValue("HouseTVOn", 0);

            yield return StartCoroutine(c.Transit(GameObject.Find("Scene41"), true));

            sound.PlaySFX(26); // sound -> door open

            c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Idle", true, false);
            SetBen_Scene41(GameObject.Find("Scene41"), 2);

            yield return StartCoroutine(c.Says("#texts0_29505 Ja?", "Ben", "")); // Ja?
            yield return StartCoroutine(c.SaysLeft("#texts0_29510 Da bist du ja! Ich hab dich schon gesucht.", "Sarah", "")); // Da bist du ja! Ich hab dich schon gesucht.

            SetBen_Scene41(GameObject.Find("Scene41"), 0);

            c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Idle", true, false);

            yield return StartCoroutine(c.SaysLeft("#texts0_33285 Ich fahre jetzt los.", "Sarah", "")); // Ich fahre jetzt los.

            if (c.HasItem("Carkeys"))
            {
                yield return StartCoroutine(StartCutscene("HouseSarahCarkeys"));
            }

            // This call is not awaited, so this branch reaches the closing EndCutscene while the
            // dialog answers are still being built.
            StartCoroutine(StartDialog("Sarah_WantsToGo")); // view "talk with sarah" dialog
        }

        // house - sarah - dies
        else if (cutsceneName == "HouseSarahDies")
        {

            sound.PlaySFX(26);
            sound.StopMusic(false);

            c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Idle", false, false);
            c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Door", true, false);

            yield return new WaitForSeconds(1.0f);

            c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Door", false, false);


            yield return StartCoroutine(c.Thinks("#texts0_29525 Das ist ihr Tod...", "Ben", "sad")); // Das ist ihr Tod...
			
			sound.PlaySFX(74);
			if (c.GetValue("progress") < 1100) { c.SetValue("progress", 1100); }
			
			yield return new WaitForSeconds(2.5f);


            SetBen_Scene41(GameObject.Find("Scene41"), 7);

            yield return new WaitForSeconds(0.5f);

            // Not awaited. The six-second camera pan runs during the TV sounds and waits, about
            // 2.5 + 1 + 3 seconds, so the fade to black starts before the pan has finished.
            StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(3.17f, 3.28f, -1f), 6.0f));

            sound.PlaySFX(48);

            c.SetDynamicObject(GameObject.Find("Scene41"), "Obj_41_TV", true, false);

            yield return new WaitForSeconds(2.5f);

            sound.PlaySFX(49);

            c.SetDynamicObject(GameObject.Find("Scene41"), "Obj_41_TV", false, true);
            c.SetDynamicObject(GameObject.Find("Scene41"), "Obj_41_TV_Racing", true, true);

            yield return new WaitForSeconds(1.0f);

            yield return StartCoroutine(c.FadeToBlack(true, 3.0f));

			
            c.SetValue("IsDead", 1);

            c.EraseCalendarEntry(2, false);
            c.EraseCalendarEntry(3, false);
            c.EraseCalendarEntry(5, true);
            c.ShowCalendarEntry(4, true);
            c.EraseCalendarEntry(4, false);
			
			yield return StartCoroutine(c.ShowFamilyPortrait(true, 1));
			yield return new WaitForSeconds(3.0f);
			StartCoroutine(c.ShowFamilyPortrait(false, 1));
			
			
            // Unlike the Danny branch, this one fades back in explicitly before moving to Scene61.
            yield return StartCoroutine(c.TransitPage(GetHitObject().transform.parent.parent.name, "Page6"));

            c.DeactivateScene("Scene63"); // deactivate cemetary scene in case ben entered it
            c.DeactivateScene("Scene64"); // deactivate graveyard scene in case player entered it

            c.SetValue("playedCutscene61a", 0); // reset cutscene played flag
            c.SetValue("playedCutscene62a", 0); // reset cutscene played flag
            c.SetValue("KitchenUnderWater", 0);
            c.SetValue("usedRag", 0);

            yield return StartCoroutine(c.FadeToBlack(false, 3.0f));

            yield return StartCoroutine(c.Transit(GameObject.Find("Scene61"), true));
        }



		// the crash
        else if (cutsceneName == "TheCrash")
        {


            sound.StopMusic(false);
            c.ClearBubblePos();


            sound.PlaySFX(44);// car breaks

            yield return StartCoroutine(c.Narrate(GameObject.Find("Scene31"), "#texts0_29660 Quietschende Reifen sind zu hören.", true)); // Quietschende Reifen sind zu hören.
            yield return new WaitForSeconds(0.5f);

            c.SetDynamicObject(GameObject.Find("Scene31"), "Char_Perkins_31_Idle", true, false);
            yield return StartCoroutine(c.ShoutsLeft("#texts0_29670 Was war das?", "Perkins", "")); // Was war das?


            sound.PlaySFX(45);// crash
            yield return StartCoroutine(c.Narrate(GameObject.Find("Scene31"), "#texts0_29680 Lautes Krachen und Schreie ganz nah.", true)); // Lautes Krachen und Schreie ganz nah.
            yield return new WaitForSeconds(0.5f); 


            yield return StartCoroutine(c.Thinks("#texts0_29690 Oh nein... Sarah...", "Ben", "to himself")); // Oh nein... Sarah...


            yield return StartCoroutine(c.Says("#texts0_29695 Danny, bleib hier!", "Ben", "hectic")); // Danny, bleib hier!
            // Danny is shown only after Ben's line, so he appears in Scene31 while Ben switches to
            // pose 2.
            c.SetDynamicObject(GameObject.Find("Scene31"), "Char_Danny_31_Idle", true, false);
            SetBen_Scene31(GameObject.Find("Scene31"), 2);
			

            yield return StartCoroutine(c.Narrate(GameObject.Find("Scene31"), "#texts0_29710 ", false));


            yield return StartCoroutine(c.Thinks("#texts0_29715 Ich muss zur Unfallstelle.", "Ben", "")); // Ich muss zur Unfallstelle.


            // IsDead 1 matches family portrait 1 below, as in HouseSarahDies.
            c.SetValue("IsDead", 1);

            c.EraseCalendarEntry(2, false);
            c.EraseCalendarEntry(3, false);
            c.ShowCalendarEntry(4, true);
            c.EraseCalendarEntry(4, false);
            c.EraseCalendarEntry(5, true);
			
			
			yield return StartCoroutine(c.ShowFamilyPortrait(true, 1));
			yield return new WaitForSeconds(3.0f);
			StartCoroutine(c.ShowFamilyPortrait(false, 1));
			
			
            // Set before the page jump so that Page5 already sees Ben arriving from another page
            // when the transition runs.
            c.SetValue("BenComesFromAnOtherPageThanPage5", 1);
            yield return StartCoroutine(c.TransitPage(GetHitObject().transform.parent.parent.name, "Page5"));
            yield return StartCoroutine(c.Transit(GameObject.Find("Scene53"), true));
        }



        // coach kley - first meeting
        else if (cutsceneName == "CoachKley")
        {


            c.SetDynamicObject(GameObject.Find("Scene34"), "Char_Coach_34_Idle", true, true);

            yield return StartCoroutine(c.Shouts("#texts0_29790 Hey! Was haben Sie denn vor?! Raus hier!", "Coach", "")); // Hey! Was haben Sie denn vor?! Raus hier!

            // Set before the coach dialog opens. SchoolGymBoy reads this value (>= 1) to offer
            // answer ids 0–2 instead of 3–4.
            c.SetValue("OneTimeCoachClay", 1);

            StartCoroutine(StartDialog("SchoolGymCoach"));

        }
        
        
		
		// kite festival - kite away crash
        else if (cutsceneName == "KiteAwayCrash") 
		{
						

            sound.StopMusic(false);
			// Cleared together with stopping the music, before the shock effect plays.
			sound.audioPlayPageTheme = false;
			
			c.SetValue("KiteArrivesToCrash", 1);
			
			sound.PlaySpecialSFX(sound.audioShockEffect);
			
			
			// Camera move and the hiding of the extra panel at the next step are not awaited, so
			// they overlap the panel display and the scene transit.
			StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(3.39f, -0.5f, -3.5f), 1.0f));
			yield return StartCoroutine(c.ExtraPanel("EP_22b", true));
			yield return new WaitForSeconds(2.0f);
			
			
			StartCoroutine(c.ExtraPanel("EP_22b", false));
			yield return StartCoroutine(c.Transit(GameObject.Find("Scene25"), true));
			
		}
		
		
		// finish cutscene flag
		c.EndCutscene("StandardCutscene");
		
	}

	#endregion StartCutscene
	
	#region StartDialog

	// Start dialog
	public IEnumerator StartDialog(string dialogId)
	{
		// Entering the dialog state is not matched by an end here, and each branch only queues
		// answers through CreateAnswer.
		c.BeginCutscene("DialogTalk");
		yield return new WaitForSeconds(0.1f);
		
		// null
		if (dialogId == null)
		{
			
			Debug.LogError ("No dialog ID given!");
		}
		
		
		
		// Pater_Funeral
		else if (dialogId == "Pater_Funeral")
		{
			
			// The page dialog handlers read dialog.dialogId to tell which dialog an answer id
			// belongs to, so it must be set before any answers are created.
			dialog.dialogId = dialogId;
			yield return StartCoroutine(c.CreateAnswer("#texts0_29950 Danke für die Worte.", 0)); // Danke für die Worte.
            yield return StartCoroutine(c.CreateAnswer("#texts0_29955 Wie soll es weiter gehen?", 1)); // Wie soll es weiter gehen?
			// The same answer id 2 carries a different text depending on talkedToPater.
			if (talkedToPater == true) { yield return StartCoroutine(c.CreateAnswer("#texts0_29970 Danke.", 2)); } else { yield return StartCoroutine(c.CreateAnswer("#texts0_29990 Ach nichts.", 2)); } // Danke.
		}
		
		
		// Guests_Funeral
		else if (dialogId == "Guests_Funeral")
		{
			
			dialog.dialogId = dialogId;

            yield return StartCoroutine(c.CreateAnswer("#texts0_30020 Miss Belford ansprechen...", 0)); // Miss Belford ansprechen...
            yield return StartCoroutine(c.CreateAnswer("#texts0_30025 Miss Goodwin ansprechen...", 3)); // Miss Goodwin ansprechen...
            yield return StartCoroutine(c.CreateAnswer("#texts0_30030 Mister Hanson ansprechen...", 4)); // Mister Hanson ansprechen...
			yield return StartCoroutine(c.CreateAnswer("#texts0_30035 Nicht mir den Gästen sprechen.", 2)); // Nicht mir den Gästen sprechen.
		}


        // Home_Phone
        else if (dialogId == "Home_Phone")
        {

            dialog.dialogId = dialogId;

            yield return StartCoroutine(c.CreateAnswer("#texts0_30060 Danny soll nicht in den Bus einsteigen!", 0)); // Danny soll nicht in den Bus einsteigen!
            yield return StartCoroutine(c.CreateAnswer("#texts0_30065 Der Schulbus darf nicht losfahren!", 3)); // Der Schulbus darf nicht losfahren!
            yield return StartCoroutine(c.CreateAnswer("#texts0_30070 Ich will sofort Danny sprechen!", 4)); // Ich will sofort Danny sprechen!
			yield return StartCoroutine(c.CreateAnswer("#texts0_29990 Ach nichts.", 2)); // Ach nichts.
        }
		
		
		// Sarah_Bathroom
		else if (dialogId == "Sarah_Bathroom")
		{
			
			dialog.dialogId = dialogId;
			
			// changeId comes out as 3 on both paths, so the two middle answers get ids 3 and 4,
			// next to 0 and 2.
			int changeId = 0;
			
			if (c.GetValue("dialogSarahTravel") == 2) 
			{
				changeId = 3;
			}
			
			
			else { changeId = 3; }
			

            // When dialogSarahTravel is 2 or more, no answer with id 0 is created.
            if (c.GetValue("dialogSarahTravel") < 1) { yield return StartCoroutine(c.CreateAnswer("#texts0_30160 Die Zeitreise ansprechen.", 0)); } // Die Zeitreise ansprechen.
            else if (c.GetValue("dialogSarahTravel") == 1) { yield return StartCoroutine(c.CreateAnswer("#texts0_30180 Die Zeitreise erklären.", 0)); } // Die Zeitreise erklären.
			
			if (c.GetValue("houseDiaryRead") != 1) { yield return StartCoroutine(c.CreateAnswer("#texts0_30205 Fahr ruhig.", changeId)); } // Fahr ruhig.
			else { yield return StartCoroutine(c.CreateAnswer("#texts0_30225 Bill Higman hat angerufen.", changeId)); } // Bill Higman hat angerufen.
			
			if (c.GetValue("dialogSarahTime") < 1) { yield return StartCoroutine(c.CreateAnswer("#texts0_30250 Ich hole Danny ab.", changeId + 1)); } // Ich hole Danny ab.
			else 
			{ 
				yield return StartCoroutine(c.CreateAnswer("#texts0_30270 Lass dir bitte Zeit!", changeId + 1)); // Lass dir bitte Zeit!
			}
			
			yield return StartCoroutine(c.CreateAnswer("#texts0_30285 Schon gut.", 2)); // Schon gut.
		}
		
		
		
		// Sarah_WantsToGo
		else if (dialogId == "Sarah_WantsToGo")
		{
			
			dialog.dialogId = dialogId;

            yield return StartCoroutine(c.CreateAnswer("#texts0_30310 Sarah niederschlagen.", 0)); // Sarah niederschlagen.
            yield return StartCoroutine(c.CreateAnswer("#texts0_30315 Sarah küssen.", 1)); // Sarah küssen.
			yield return StartCoroutine(c.CreateAnswer("#texts0_30320 Sie gehen lassen.", 2)); // Sie gehen lassen.
			
		}
		
		
		
		// Sarah_BenFetchesDanny
		else if (dialogId == "Sarah_BenFetchesDanny")
		{
			
			dialog.dialogId = dialogId;

            yield return StartCoroutine(c.CreateAnswer("#texts0_30345 Warten...", 1)); // Warten...
            yield return StartCoroutine(c.CreateAnswer("#texts0_30350 Losfahren...", 2)); // Losfahren...
			
		}
		
		
		
		// Hotspot_43_Bathroom
		else if (dialogId == "Hotspot_43_Bathroom")
		{
			
			dialog.dialogId = dialogId;

            yield return StartCoroutine(c.CreateAnswer("#texts0_30375 Anklopfen.", 3)); // Anklopfen.
            yield return StartCoroutine(c.CreateAnswer("#texts0_30380 Sarah in Ruhe lassen.", 4)); // Sarah in Ruhe lassen.
			
		}
		
		
		
		// FrontCarKeys
		else if (dialogId == "FrontCarKeys")
		{
			
			dialog.dialogId = dialogId;
			
			// Progress bands are: below 1200 gives ids 3–4; 1200–1699 gives ids 0–2; 1700–1749
			// gives ids 3–4 with other texts; 1750 and above gives ids 3–4 again. For example,
			// progress 1720 offers the drive-away answer as id 3.
			if (c.GetValue("progress") < 1200) 
			{
                // The same text gets id 3 here and id 0 in the next band, so the handler tells the
                // bands apart by id.
                yield return StartCoroutine(c.CreateAnswer("#texts0_30425 Motor sabotieren.", 3)); // Motor sabotieren.
                yield return StartCoroutine(c.CreateAnswer("#texts0_30485 Nichts tun.", 4)); // Nichts tun.
			}
			
			else if (c.GetValue("progress") < 1750) 
			{
				if (c.GetValue("progress") < 1700) 
				{
					yield return StartCoroutine(c.CreateAnswer("#texts0_30425 Motor sabotieren.", 0)); // Motor sabotieren.
					yield return StartCoroutine(c.CreateAnswer("#texts0_30430 Losfahren.", 1)); // Losfahren.
					yield return StartCoroutine(c.CreateAnswer("#texts0_30485 Nichts tun.", 2)); // Nichts tun.
				}
				
				else 
				{
					yield return StartCoroutine(c.CreateAnswer("#texts0_30450 Wegfahren.", 3)); // Wegfahren.
					yield return StartCoroutine(c.CreateAnswer("#texts0_30485 Nichts tun.", 4)); // Nichts tun.
				}
			}
			
			else 
			{
				yield return StartCoroutine(c.CreateAnswer("#texts0_30475 Zum Drachenfest fahren.", 3)); // Zum Drachenfest fahren.
				yield return StartCoroutine(c.CreateAnswer("#texts0_30485 Nichts tun.", 4)); // Nichts tun.
			}
		}
		
		
		// LeaveSchoolWithoutDanny
		else if (dialogId == "LeaveSchoolWithoutDanny")
		{
			
			dialog.dialogId = dialogId;

            yield return StartCoroutine(c.CreateAnswer("#texts0_30500 Nach Hause gehen.", 3)); // Nach Hause gehen.
            yield return StartCoroutine(c.CreateAnswer("#texts0_30505 Danny suchen.", 4)); // Danny suchen.
			
		}
		
		
		
		// SchoolDannyGym
		else if (dialogId == "SchoolDannyGym")
		{
			
			dialog.dialogId = dialogId;
            yield return StartCoroutine(c.CreateAnswer("#texts0_30510 Wenn ich Danny aufhalte, stirbt Sarah...", 0)); // Wenn ich Danny aufhalte, stirbt Sarah...
            yield return StartCoroutine(c.CreateAnswer("#texts0_30515 Lasse ich Danny gehen, stirbt er...", 1)); // Lasse ich Danny gehen, stirbt er...
            yield return StartCoroutine(c.CreateAnswer("#texts0_30485 Nichts tun.", 2)); // Nichts tun.
		}
		
		
		// SchoolGymWorker
		else if (dialogId == "SchoolGymWorker")
		{
			
			dialog.dialogId = dialogId;
			
			if (c.GetValue("GraffitiDemolition") == 1) 
			{
                yield return StartCoroutine(c.CreateAnswer("#texts0_30550 Mein schönes Graffiti ansprechen.", 0)); // Mein schönes Graffiti ansprechen.
                yield return StartCoroutine(c.CreateAnswer("#texts0_30555 Ich muss hier durch!", 1)); // Ich muss hier durch!
                yield return StartCoroutine(c.CreateAnswer("#texts0_30560 Schon gut.", 2)); // Schon gut.
			}
			
			else
			{
                yield return StartCoroutine(c.CreateAnswer("#texts0_30580 Ich muss hier durch!", 3)); // Ich muss hier durch!
                yield return StartCoroutine(c.CreateAnswer("#texts0_30585 Schon gut.", 4)); // Schon gut.
			}
		}
		
		
		// SchoolGymBoy
		else if (dialogId == "SchoolGymBoy")
		{
			
			dialog.dialogId = dialogId;
			
			// Ids 0–2 and 3–4 keep the two variants apart. The "Where is Danny" text moves from id
			// 0 to id 3 depending on the coach flag.
			if (c.GetValue("OneTimeCoachClay") >= 1) 
			{
				//show questions a and b
				
				if (c.GetValue("AskedBoyForDanny") != 1) yield return StartCoroutine(c.CreateAnswer("#texts0_30625 Wo ist Danny?", 0)); // Wo ist Danny?
                else yield return StartCoroutine(c.CreateAnswer("#texts0_30655 Warum sitzt du hier?", 0)); // Warum sitzt du hier?

                yield return StartCoroutine(c.CreateAnswer("#texts0_30630 Ich muss am Coach vorbei.", 1)); // Ich muss am Coach vorbei.
                yield return StartCoroutine(c.CreateAnswer("#texts0_30635 Vergiss es.", 2)); // Vergiss es.
			}
			
			else				
			{
				//show questions c and d
				
                if (c.GetValue("AskedBoyForDanny") != 1) yield return StartCoroutine(c.CreateAnswer("#texts0_30625 Wo ist Danny?", 3)); // Wo ist Danny?
                else yield return StartCoroutine(c.CreateAnswer("#texts0_30655 Warum sitzt du hier?", 3)); // Warum sitzt du hier?
				
                yield return StartCoroutine(c.CreateAnswer("#texts0_30660 Vergiss es.", 4)); // Vergiss es.
			}
		}
		
		
		// SchoolGymBoyMats
		else if (dialogId == "SchoolGymBoyMats")
		{
			
			dialog.dialogId = dialogId;
			
			// When GotFoodForBoy and TheDealWasAccepted are both 1, no answer with id 0 is shown.
			if (c.GetValue("GotFoodForBoy") != 1) yield return StartCoroutine(c.CreateAnswer("#texts0_30690 Was willst du?", 0)); // Was willst du?
			else if (c.GetValue("TheDealWasAccepted") != 1) yield return StartCoroutine(c.CreateAnswer("#texts0_30692 Essen anbieten.", 0)); // Essen anbieten.
			
            yield return StartCoroutine(c.CreateAnswer("#texts0_30695 Den Mattenwagen verschieben.", 1)); // Den Mattenwagen verschieben.
            yield return StartCoroutine(c.CreateAnswer("#texts0_30700 Lassen wir das.", 2)); // Lassen wir das.
		}
		
		
		
		// SchoolGymCoach
		else if (dialogId == "SchoolGymCoach")
		{
			
			dialog.dialogId = dialogId;

            yield return StartCoroutine(c.CreateAnswer("#texts0_30725 Ich will Danny abholen!", 0)); // Ich will Danny abholen!
            yield return StartCoroutine(c.CreateAnswer("#texts0_30730 Ich will hier nur vorbei.", 1)); // Ich will hier nur vorbei.
            yield return StartCoroutine(c.CreateAnswer("#texts0_30735 Kley in Ruhe lassen.", 2)); // Kley in Ruhe lassen.
		}
		
		
		// AccidentGranny
		else if (dialogId == "AccidentGranny")
		{
			
			dialog.dialogId = dialogId;

            yield return StartCoroutine(c.CreateAnswer("#texts0_30740 Mich vorstellen.", 3)); // Mich vorstellen.
            yield return StartCoroutine(c.CreateAnswer("#texts0_30745 Langsamer fahren!", 4)); // Langsamer fahren!
		}


		
		// KimChainedTalk
		else if (dialogId == "KimChainedTalk") 
		{
				
				dialog.dialogId = dialogId; // for switching

				yield return StartCoroutine(c.CreateAnswer("#texts0_30815 Wer hat ihr das angetan?", 0)); // Wer hat ihr das angetan?

				// KimDied 0 and 1 have their own answers. Any other value, including negatives,
				// falls to the valve question.
				if (c.GetValue("KimDied") == 0) 
				{
					yield return StartCoroutine(c.CreateAnswer("#texts0_30770 Keine Angst.", 1)); // Keine Angst.
				}
				
				else if (c.GetValue("KimDied") == 1) 
				{
					yield return StartCoroutine(c.CreateAnswer("#texts0_30790 Wann kommt der Mörder runter?", 1)); // Wann kommt der Mörder runter?
				}
				
				else 
				{
					yield return StartCoroutine(c.CreateAnswer("#texts0_30810 Wie die Ventile einstellen?", 1)); // Wie die Ventile einstellen?
				}
				
                yield return StartCoroutine(c.CreateAnswer("#texts0_30820 Nicht reden. Handeln.", 2)); // Nicht reden. Handeln.
		}
		
		
		// KimCellarTalk
		else if (dialogId == "CellarKim1") 
		{
		
			dialog.dialogId = dialogId; // for switching

            if (c.GetValue("AskedHowKimIs") != 1) yield return StartCoroutine(c.CreateAnswer("#texts0_30845 Geht es?", 0)); // Geht es?
            else yield return StartCoroutine(c.CreateAnswer("#texts0_30815 Wer hat ihr das angetan?", 0)); // Wer hat ihr das angetan?
				
			// Id 1 goes to a different answer depending on the chain flags. With Lotion and only
			// one chain used, the landing question moves to id 3, and id 4 is added for freeing
			// her.
			if ((c.GetValue("usedChainBoard") == 1) && (c.GetValue("usedChainWindow") == 1)) 
			{ 
                yield return StartCoroutine(c.CreateAnswer("#texts0_30860 Gemeinsam das Regal umwerfen.", 1)); // Gemeinsam das Regal umwerfen.
			}
			
            else if (c.HasItem("Lotion")) { yield return StartCoroutine(c.CreateAnswer("#texts0_30880 Wie sind Sie hier gelandet?", 3)); } // Wie sind Sie hier gelandet?
            else { yield return StartCoroutine(c.CreateAnswer("#texts0_30880 Wie sind Sie hier gelandet?", 1)); } // Wie sind Sie hier gelandet?

            if (c.HasItem("Lotion")) { yield return StartCoroutine(c.CreateAnswer("#texts0_30900 Sie von den Fesseln befreien.", 4)); } // Sie von den Fesseln befreien.
			
            yield return StartCoroutine(c.CreateAnswer("#texts0_30910 Ich lasse sie in Ruhe.", 2)); // Ich lasse sie in Ruhe.
		}
		


        // PoliceHill
        else if (dialogId == "PoliceHill")
        {

            dialog.dialogId = dialogId;
            // Having seen the teens gives ids 0–2 with an extra question. Otherwise the shared
            // answers are renumbered to 3 and 4.
            if (c.GetValue("SawTheDrunkenTeens") == 1)
            {
                yield return StartCoroutine(c.CreateAnswer("#texts0_30935 Den Unfall andeuten.", 0)); // Den Unfall andeuten.
                yield return StartCoroutine(c.CreateAnswer("#texts0_30940 Nach den Jugendlichen fragen.", 1)); // Nach den Jugendlichen fragen.
                yield return StartCoroutine(c.CreateAnswer("#texts0_30945 Nichts sagen.", 2)); // Nichts sagen.
            }
            else
            {
                yield return StartCoroutine(c.CreateAnswer("#texts0_30935 Den Unfall andeuten.", 3)); // Den Unfall andeuten.
                yield return StartCoroutine(c.CreateAnswer("#texts0_30945 Nichts sagen.", 4)); // Nichts sagen.
            }
        }



        // PoliceFromCrashToKiteFestival
        else if (dialogId == "FromCrashToKiteFestival")
        {

            dialog.dialogId = dialogId;
            yield return StartCoroutine(c.CreateAnswer("#texts0_31000 Durch die Zeit zum Drachfest zurück reisen.", 0)); // Durch die Zeit zum Drachfest zurück reisen.

            if (c.GetValue("IsDead") == 1)
            {
                yield return StartCoroutine(c.CreateAnswer("#texts0_30500 Nach Hause gehen.", 1)); // Nach Hause gehen.
            }
            else
            {
                yield return StartCoroutine(c.CreateAnswer("#texts0_31005 Danny in die Augen sehen.", 1)); // Danny in die Augen sehen.
            }

            yield return StartCoroutine(c.CreateAnswer("#texts0_31010 Nichts.", 2)); // Nichts.
        }
		
	} // Start Dialog
	
	#endregion StartDialog
	
	#region OnDialog

	// On dialog
	public IEnumerator OnDialog(int answerId)
	{
		// Dispatch depends only on the current page. On any page other than Page1–Page6 the answer
		// is dropped and nothing happens.
		if (c.GetCurrentPage() == "Page1")
		{

			yield return StartCoroutine(Page1Dialog(answerId));
		}
		
		
		else if (c.GetCurrentPage() == "Page2")
		{
			
			yield return StartCoroutine(Page2Dialog(answerId));
		}
		
		
		else if (c.GetCurrentPage() == "Page3")
		{
			
			yield return StartCoroutine(Page3Dialog(answerId));
		}
		
		
		else if (c.GetCurrentPage() == "Page4")
		{
			
			yield return StartCoroutine(Page4Dialog(answerId));
		}
		
		
		else if (c.GetCurrentPage() == "Page5")
		{
			
			yield return StartCoroutine(Page5Dialog(answerId));
		}
		
		
		else if (c.GetCurrentPage() == "Page6")
		{
			
			yield return StartCoroutine(Page6Dialog(answerId));
		}
	}
	
	#endregion OnDialog
}
