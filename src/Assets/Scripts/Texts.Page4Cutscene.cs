/*
 * Runs the scripted cutscenes for scenes 41, 42 and 44 as one coroutine. It branches first on the
 * scene object's name and then on the integer stored under "progress". Each branch plays a fixed
 * sequence of dialogue, sounds, object toggles and camera moves, and awaits most steps with yield
 * return so they run one after another. Before leaving, it writes a new "progress" value, which
 * picks the branch of the next run: the prolog sets 525 and moves to Scene42, which sets 550 and
 * returns to Scene41 to close the prolog. Later Scene41 branches replay the room after time
 * travel, using "TimesBenCameBack" and "playedCutscene41a" to vary or skip the dialogue.
 */
using UnityEngine;
using System.Collections;

public partial class Texts : MonoBehaviour {

    // Very hacky direct execution script of the cutscene. We'll probably need to extend this as time goes by.
    public IEnumerator Page4Cutscene(GameObject scene)
    {
        // Only Scene41, Scene42 and Scene44 have code below; Scene43 and any other name reach the
        // end of the method without doing anything.
        if (scene.transform.name == "Scene41") {
        // StopSFX is called on every Scene41 entry, before any progress check, so it applies
        // whichever branch follows.
        sound.StopSFX();
			// Uses <= rather than ==, so any value up to 500, zero and negatives included, plays
			// the prolog.
			if (c.GetValue("progress") <= 500) { // Cutscene
			
				// BeginCutscene("Prolog") is matched by EndCutscene only in the 550 branch, so the
				// prolog stays open across the trip to Scene42 and back. These SetValue calls put
				// the house flags into their starting state before any dialogue.
				c.BeginCutscene("Prolog"); c.SetValue("SarahAtHome", 1); c.SetValue("HouseTVOn", 1); c.SetValue("IsDead", 0); 
				c.ShowCalendarEntry(0, true); c.SetValue("usedSinkWater", 0);
				
				sound.PlaySFX(26);
				yield return new WaitForSeconds(0.5f);
				c.SetDynamicObject(scene, "Obj_41_TV_MurderGone", true, true);
				sound.PlaySpecialSFX(sound.audioNewsJingle);
								yield return StartCoroutine(c.Narrate(scene, "#texts0_25645 Dienstag, 14 Uhr - Prolog", true));
				yield return StartCoroutine(c.SaysLeft("#texts0_25650 Oh, du bist schon da? Ich dachte, du bist heute den ganzen Tag in der Werkstatt?", "Sarah", "bit surprised"));
                SetBen_Scene41(scene, 11);
				yield return StartCoroutine(c.Says("#texts0_25655 War nicht viel los, hab mir den Nachmittag frei genommen.", "Ben"));
				// This Narrate call is started without yield, so it runs alongside the pose change
				// and the camera move below instead of holding them back.
				StartCoroutine(c.Narrate(scene, "#texts0_25665 "));
                SetBen_Scene41(scene, 0);
				// The one-second camera move is awaited, so the next line of dialogue starts only
				// when the camera has arrived; ResetCamera below brings it back over another
				// second.
				yield return StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(2.0f, 3.0f, -3.0f), 1f));
                yield return StartCoroutine(c.SaysLeft("#texts0_25695 Ich dachte, wir könnten vielleicht was zusammen unternehmen?", "Ben"));
				yield return StartCoroutine(c.Says("#texts0_25700 Das geht leider nicht. Ich hab einen Maklertermin und wollte vorher noch Danny abholen.", "Sarah"));
                yield return StartCoroutine(c.SaysLeft("#texts0_25705 Na schön, dann schau ich mal, was im Fernsehen läuft.", "Ben"));
				yield return StartCoroutine(c.ResetCamera(scene, 1f));
				c.SetValue("BenCouchPotato", 1);
                SetBen_Scene41(scene, 1);
				c.SetDynamicObject(scene, "Char_Sarah_41_Towel", false, false);
				c.SetDynamicObject(scene, "Char_Sarah_41_Shower", true, false);
				yield return StartCoroutine(c.SaysLeft("#texts0_25775 Ich geh jetzt duschen.", "Sarah"));
				sound.PlaySFX(61);
				c.SetDynamicObject(scene, "Char_Sarah_41_Shower", false, false);
				// Written before the waits and the transit, so that when this method runs for
				// Scene42 it finds 525, the only value that branch reacts to.
				c.SetValue("progress", 525);
				yield return new WaitForSeconds(0.8f);
				sound.PlaySFX(49);
				// The old TV object is switched off before the new one is switched on in the same
				// step, so the two are never shown together.
				c.SetDynamicObject(scene, "Obj_41_TV_MurderGone", false, true);
				c.SetDynamicObject(scene, "Obj_41_TV_Formula1", true, true);
				yield return new WaitForSeconds(1f);
                // The transit is awaited; the prolog continues in the Scene42 branch at progress
                // 525.
                yield return StartCoroutine(c.Transit(GameObject.Find("Scene42"), true));
			} else if (c.GetValue("progress") == 550) { // End of cutscene
                // Reached after Scene42 writes 550 and returns here. This closes the "Prolog"
                // cutscene and moves progress to 600. No branch tests for 600, so later entries at
                // 600 fall to the final else and only play TimeTravelEffect.
                c.EndCutscene("Prolog");
				c.SetValue("progress", 600);
			} else if (c.GetValue("progress") == 750) { // Cutscenes with Sarah walking up to door
                // This is the longest branch: Sarah leaves, Ben changes channels, a news report
                // interrupts, and it ends with the death state and a page change.
                yield return new WaitForSeconds(1.0f);
		        c.SetDynamicObject(scene, "Char_Ben_41_Idle", true, true);
				yield return StartCoroutine(c.SaysLeft("#texts0_25870 Naja, heute Abend läuft das Crows-Spiel im Fernsehen, da bin ich schon mit Danny verabredet.", "Ben"));
                // The Sarah idle object is shown only while her line is spoken and is hidden right
                // after it.
                c.SetDynamicObject(scene, "Char_Sarah_41_Idle", true, false);
                yield return StartCoroutine(c.Says("#texts0_25890 Ach, deswegen freut sich Danny schon die ganze Woche auf heute Abend.", "Sarah"));
                c.SetDynamicObject(scene, "Char_Sarah_41_Idle", false, false);
                SetBen_Scene41(scene, 12);
                yield return new WaitForSeconds(0.5f);
				c.SetDynamicObject(scene, "Char_Sarah_41_InvisibleKissing", true, false);
                yield return StartCoroutine(c.SaysLeft("#texts0_25925 Tschüss mein Schatz, mach dir einen schönen Tag.", "Sarah"));
                SetBen_Scene41(scene, 7);
				c.SetDynamicObject(scene, "Char_Sarah_41_Door", true, false);
                yield return StartCoroutine(c.Says("#texts0_25940 Ich bring Pizza für heute Abend mit.", "Sarah"));
                yield return StartCoroutine(c.Says("#texts0_25945 Super, bis dann, Süße.", "Ben"));
				c.SetDynamicObject(scene, "Char_Sarah_41_Door", false, false);
				sound.PlaySFX(26);
                yield return new WaitForSeconds(0.5f);
                SetBen_Scene41(scene, 8);
                yield return new WaitForSeconds(1f);
				sound.PlaySFX(74);
                yield return new WaitForSeconds(2f);
                
                SetBen_Scene41(scene, 1);
                yield return new WaitForSeconds(0.5f);

                // Started without yield, so this five-second pan runs while the channels change
                // below. Traced: the soap holds until 1.5 s, the plain TV until 4.0 s and football
                // until 6.5 s, so the pan ends during the third hold.
                StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(3.28f, 2.9f, -2.0f), 5f));
		        // Every channel change uses the same steps: play sound 49, hide the current screen
		        // object, show the next one, then wait. The order is Formula1, Soap, TV, Football,
		        // MurderGone, Formula1, Racing, and the holds add up to 11.5 seconds.
		        sound.PlaySFX(49);
				c.SetDynamicObject(scene, "Obj_41_TV_Formula1", false, true);
				c.SetDynamicObject(scene, "Obj_41_TV_Soap", true, true);
                yield return new WaitForSeconds(1.5f);

				sound.PlaySFX(49);
				c.SetDynamicObject(scene, "Obj_41_TV_Soap", false, true);
				c.SetDynamicObject(scene, "Obj_41_TV", true, true);
                yield return new WaitForSeconds(2.5f);

                sound.PlaySFX(49);
				c.SetDynamicObject(scene, "Obj_41_TV", false, true);
				c.SetDynamicObject(scene, "Obj_41_TV_Football", true, true);
                yield return new WaitForSeconds(2.5f);

                sound.PlaySFX(49);
				c.SetDynamicObject(scene, "Obj_41_TV_Football", false, true);
				c.SetDynamicObject(scene, "Obj_41_TV_MurderGone", true, true);
                yield return new WaitForSeconds(2.0f);

                sound.PlaySFX(49);
				c.SetDynamicObject(scene, "Obj_41_TV_MurderGone", false, true);
				c.SetDynamicObject(scene, "Obj_41_TV_Formula1", true, true);
                yield return new WaitForSeconds(3.0f);

                sound.PlaySFX(49);
				c.SetDynamicObject(scene, "Obj_41_TV_Formula1", false, true);
				c.SetDynamicObject(scene, "Obj_41_TV_Racing", true, true);
				sound.StopMusic();
				yield return new WaitForSeconds(1f);
				
                // Another unawaited move, three seconds long, which overlaps the jingle, the 0.5 s
                // wait and the opening of the extra panel.
                StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(4.37f, 3.1f, -3.0f), 3f));
				sound.PlaySpecialSFX(sound.audioNewsJingle);
                yield return new WaitForSeconds(0.5f);
                // The panel is opened and awaited here and closed with false after the anchor's
                // two lines, so the report plays while it is open.
                yield return StartCoroutine(c.ExtraPanel("EP_41c", true));
                yield return new WaitForSeconds(2.6f);
                c.SetDynamicObject(scene, "Char_AnchorWoman_41_Invisible", true, true);

                yield return StartCoroutine(c.ShoutsLeft("#texts0_26035 ... unterbrechen deshalb das Programm.", "AnchorWoman"));
                SetBen_Scene41(scene, 8);
                yield return StartCoroutine(c.ShoutsLeft("#texts0_26050 Gerade gab es einen schweren Unfall auf der Kingston Road in beiden Richtungen.", "AnchorWoman"));

                sound.PlaySpecialSFX(sound.audioSnippetHeartbeat);
                yield return StartCoroutine(c.ExtraPanel("EP_41c", false));
                SetBen_Scene41(scene, 3);
                yield return StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(3.28f, 2.9f, -2.5f), 1f));
		        c.SetDynamicObject(scene, "Char_Ben_41_Phone", true, true);
                yield return StartCoroutine(c.Says("#texts0_26085 Auf der Kingston Road? Hoffentlich ist Sarah nicht da reingeraten.", "Ben"));
				
				c.SetDynamicObject(scene, "Obj_41_Phone", false, false);
				sound.PlaySFX(58);
                yield return new WaitForSeconds(1f);
				
                // Sound 43 plays three times: one second apart for the first two, and the third
                // only after Ben's awaited line.
                SetBen_Scene41(scene, 4);
				yield return new WaitForSeconds(1f);
				sound.PlaySFX(43);
                yield return new WaitForSeconds(1f);
				sound.PlaySFX(43);
                yield return StartCoroutine(c.Says("#texts0_26120 Komm schon, Schatz. Geh ran...", "Ben"));
		    	sound.PlaySFX(43);
                // The four-second reset is awaited, so the death effect below starts only after
                // the camera has returned.
                yield return StartCoroutine(c.ResetCamera(scene, 4f));
				
				sound.audioSilence = false;
                yield return new WaitForSeconds(0.5f);
				sound.PlaySpecialSFX(sound.audioDeathEffect);
                // The three-second fade is awaited, so the state changes below happen only after
                // it has finished.
                yield return StartCoroutine(c.FadeToBlack(true, 3f));
				// The after-death state is written here: TV off, IsDead 1, SarahAtHome 0, and
				// several calendar entries erased or shown.
				c.SetValue("HouseTVOn", 0);
				c.SetValue("IsDead", 1);
				c.EraseCalendarEntry(2);
				c.EraseCalendarEntry(3);
				c.EraseCalendarEntry(5, true);
				c.ShowCalendarEntry(4, true);
				c.EraseCalendarEntry(4);
				c.SetValue("SarahAtHome", 0);
				// The portrait is shown with argument 1 and awaited; the 1000 branch shows it with
				// 0 instead.
				yield return StartCoroutine(c.ShowFamilyPortrait(true, 1));
				c.ShowCalendarEntry(1, true);
				c.ShowCalendarEntry(2, true);
				c.ShowCalendarEntry(3, true);
				c.ShowCalendarEntry(4, true);
            	yield return StartCoroutine(c.ShoutsLeft("#texts0_26240 Hallo, hier ist Sarah, ihr habt leider nur meine Mailbox erreicht.", "Sarah"));
            	yield return StartCoroutine(c.ShoutsLeft("#texts0_26245 Hinterlasst doch bitte eine Nachricht für mich.", "Sarah"));
            	yield return StartCoroutine(c.ShoutsLeft("#texts0_26250 Ich rufe zurück, sobald ich wieder zuhause bin.", "Sarah"));
                yield return new WaitForSeconds(2f);
				// Hiding the portrait is not awaited, so the item drop and the page change below
				// go ahead while it runs.
				StartCoroutine(c.ShowFamilyPortrait(false, 1));
				
				// LooseItem runs only when the item is held and is not awaited; RepairKitTaken is
				// cleared either way.
				if (c.HasItem("RepairKit")) { StartCoroutine(c.LooseItem(scene, "RepairKit", true)); }
				c.SetValue("RepairKitTaken", 0);

				// Set before the page change so that the next run of this method for Scene41
				// matches the == 1000 branch.
				c.SetValue("progress", 1000);
				// The source page name comes from the scene's parent. A scene object at the root
				// would make transform.parent null and throw NullReferenceException on .name. The
				// move to Scene61 waits until the page change completes.
				yield return StartCoroutine(c.TransitPage(scene.transform.parent.name, "Page6"));
                yield return StartCoroutine(c.Transit(GameObject.Find("Scene61"), true));
			} else if (c.GetValue("progress") == 1000) {
				// Each of the four items is dropped only if carried. None of the drops are
				// awaited, so they run alongside the setup that follows.
				if (c.HasItem("Rag")) { StartCoroutine(c.LooseItem(scene, "Rag", true)); }
				if (c.HasItem("Carkeys")) { StartCoroutine(c.LooseItem(scene, "Carkeys", true)); }
				if (c.HasItem("Glue")) { StartCoroutine(c.LooseItem(scene, "Glue", true)); }
				if (c.HasItem("RepairKit")) { StartCoroutine(c.LooseItem(scene, "RepairKit", true)); }
				c.SetValue("RepairKitTaken", 0);
				c.SetValue("HouseTVOn", 1);
				c.SetDynamicObject(scene, "Obj_41_TV_MurderGone", true, true);
				sound.PlaySpecialSFX(sound.audioNewsJingle);
				SetBen_Scene41(scene, 11);
				c.SetDynamicObject(scene, "Char_Sarah_41_Towel", true, true);
                // TimeTravelEffect is awaited only after the TV, Ben's pose and the towel object
                // are set, so the room is already arranged when it finishes.
                yield return StartCoroutine(c.TimeTravelEffect(false));
                yield return StartCoroutine(c.Narrate(scene, "#texts0_26350 Dienstag, 14 Uhr.", true));
                yield return StartCoroutine(c.Says("#texts0_26360 Zuhause? Aber... wie ist das möglich?", "Ben", "confused, puzzled"));
                yield return StartCoroutine(c.SaysLeft("#texts0_26375 Oh, du bist schon da? Ich dachte, du bist heute den ganzen Tag in der Werkstatt?", "Sarah", "as always"));
                yield return StartCoroutine(c.Says("#texts0_26380 Ich... ich... hab heut frei.", "Ben", "confused, puzzled"));
				c.SetDynamicObject(scene, "Obj_41_TV_MurderGone", false, false);
				c.SetValue("HouseTVOn", 0);
				SetBen_Scene41(scene, 0);
				c.SetDynamicObject(scene, "Char_Sarah_41_Towel", false, false);
				c.SetDynamicObject(scene, "Char_Sarah_41_Shower", true, false);
                yield return StartCoroutine(c.SaysLeft("#texts0_26415 Schön. Ich muss mich leider beeilen, hole gleich Danny ab.", "Sarah"));

                yield return StartCoroutine(c.Narrate(scene, "#texts0_26430 "));
				sound.PlaySFX(61);
				c.SetDynamicObject(scene, "Char_Sarah_41_Shower", false, false);
				sound.PlaySpecialSFX(sound.audioSarahShower);
				sound.PlaySpecialSFX(sound.audioSarahShowerVoice);
                yield return StartCoroutine(c.Thinks("#texts0_26465 Sarah lebt? Was zum Teufel ist hier los?", "Ben"));
                yield return StartCoroutine(c.Says("#texts0_26480 Sarah?!", "Ben"));
				sound.StopSFX();
				c.SetDynamicObject(scene, "Char_Sarah_41_Invisible", true, false);
                yield return StartCoroutine(c.SaysLeft("#texts0_26505 Moment! Ich brauche nur eine Minute!", "Sarah"));
                yield return StartCoroutine(c.Says("#texts0_26515 Du bist doch tot... Ich war auf deiner Beerdigung.", "Ben", "more to himself"));
                yield return StartCoroutine(c.SaysLeft("#texts0_26525 Was hast du gesagt?", "Sarah"));
                yield return StartCoroutine(c.Shouts("#texts0_26535 Du kannst gar nicht hier sein! Der Autounfall!", "Ben", "to Sarah"));
                yield return StartCoroutine(c.SaysLeft("#texts0_26545 Hast du schon wieder die ganze Nacht dein Rennspiel gezockt? Das sollst du doch nicht machen.", "Sarah"));
				
				// IsDead goes back to 0, undoing the 1 written in the 750 branch.
				c.SetValue("IsDead", 0);
				c.EraseCalendarEntry(5, true);
				c.EraseCalendarEntry(4, true);
				// The portrait is shown with 0 and held for three seconds, then hidden without
				// waiting; another 0.8 s passes before Ben's thought.
				yield return StartCoroutine(c.ShowFamilyPortrait(true, 0));
                yield return new WaitForSeconds(3f);
				StartCoroutine(c.ShowFamilyPortrait(false, 0));
                yield return new WaitForSeconds(0.8f);
                yield return StartCoroutine(c.Thinks("#texts0_26595 Auch wenn das nur ein Traum ist - ich werde Sarah auf gar keinen Fall gehen lassen!", "Ben", "to himself"));
				// This starts the return counter at 1. Each pass through a replay branch adds one,
				// so the first replay reads 2 and gets the long monologue, and later replays read
				// 3 or more and get the short thought.
				c.SetValue("TimesBenCameBack", 1);
				c.SetValue("SarahAtHome", 1);
				
				c.SetValue("OldCharPos", 0);
				
				// No branch matches 1050, so entering Scene41 at 1050 only plays TimeTravelEffect
				// in the final else until progress reaches 1100.
				c.SetValue("progress", 1050);
				c.EndCutscene("TimeTravel_Sarah");
			} else if (c.GetValue("progress") >= 1100 && c.GetValue("progress") < 1600) { // Cutscene with Sarah coming home
                // This flag limits the full replay to one play: it is set to 1 at the end, and
                // later entries take the short else path. Nothing in this method sets it back to
                // 0.
                if (c.GetValue("playedCutscene41a") != 1) {
                    if (c.HasItem("Rag")) { StartCoroutine(c.LooseItem(scene, "Rag", true)); }
                    if (c.HasItem("Carkeys")) { StartCoroutine(c.LooseItem(scene, "Carkeys", true)); }
                    if (c.HasItem("Glue")) { StartCoroutine(c.LooseItem(scene, "Glue", true)); }
                    if (c.HasItem("RepairKit")) { StartCoroutine(c.LooseItem(scene, "RepairKit", true)); }
                    c.SetValue("RepairKitTaken", 0);
                    c.SetValue("HouseTVOn", 1);
                    c.SetDynamicObject(scene, "Obj_41_TV_MurderGone", true, true);
                    sound.PlaySpecialSFX(sound.audioNewsJingle);
                    SetBen_Scene41(scene, 11);
                    c.SetDynamicObject(scene, "Char_Sarah_41_Towel", true, true);
                    yield return StartCoroutine(c.TimeTravelEffect(false));
                    yield return StartCoroutine(c.Narrate(scene, "#texts0_26685 Dienstag, 14 Uhr.", true));
                    // Incremented before the == 2 tests, so the count includes this visit. For
                    // example, after the 1000 branch leaves it at 1, the first replay here makes
                    // it 2.
                    c.SetValue("TimesBenCameBack", c.GetValue("TimesBenCameBack") + 1);
                    yield return StartCoroutine(c.SaysLeft("#texts0_26705 Oh, du bist schon da? Ich dachte, du bist heute den ganzen Tag in der Werkstatt?", "Sarah", "as always"));
                    // Only exactly 2 picks the hesitant reply; every other value goes to the else.
                    if (c.GetValue("TimesBenCameBack") == 2) {
                        yield return StartCoroutine(c.Says("#texts0_26720 Ich... hab heut frei.", "Ben", "2nd time, still bit confused"));
                    } else {
                        yield return StartCoroutine(c.Says("#texts0_26740 Ich hab heut frei.", "Ben", "3rd+ times, used to the situation"));
                    }
                    c.SetDynamicObject(scene, "Obj_41_TV_MurderGone", false, false);
                    c.SetValue("HouseTVOn", 0);
                    c.SetValue("progTV", 0);
                    c.SetDynamicObject(scene, "Char_Sarah_41_Towel", false, false);
                    c.SetDynamicObject(scene, "Char_Sarah_41_Shower", true, false);
                    yield return StartCoroutine(c.SaysLeft("#texts0_26775 Schön. Ich muss mich leider beeilen, hole gleich Danny ab.", "Sarah"));
                    yield return StartCoroutine(c.Narrate(scene, "#texts0_26790 "));
                    sound.PlaySFX(61);
                    c.SetDynamicObject(scene, "Char_Sarah_41_Shower", false, false);
                    sound.PlaySpecialSFX(sound.audioSarahShower);
                    sound.PlaySpecialSFX(sound.audioSarahShowerVoice);
                    SetBen_Scene41(scene, 0);
                    // The same counter test as above chooses between the seven-line monologue and
                    // a single thought.
                    if (c.GetValue("TimesBenCameBack") == 2) {
                        yield return StartCoroutine(c.Says("#texts0_26835 Werde ich verrückt oder passiert das wirklich?", "Ben", "2nd time Time Travel"));
                        yield return StartCoroutine(c.Says("#texts0_26840 Immer, wenn ich in Sarahs tote Augen sehe, wird alles schwarz um mich.", "Ben", "2nd time Time Travel"));
                        yield return StartCoroutine(c.Says("#texts0_26845 Und das nächste, was ich sehe ist sie - wie sie wunderschön und lebendig vor mir steht, mit mir spricht.", "Ben", "2nd time Time Travel"));
                        yield return StartCoroutine(c.Says("#texts0_26850 So, als wäre nichts geschehen.", "Ben", "2nd time Time Travel"));
                        yield return StartCoroutine(c.Says("#texts0_26855 Für sie ist es das anscheinend auch nicht, denn ich bin es, der in der Zeit zurück gesprungen ist.", "Ben", "2nd time Time Travel"));
                        yield return StartCoroutine(c.Says("#texts0_26860 Sie weiß nichts von dem Unfall, der ihr in wenigen Minuten passieren wird...", "Ben", "2nd time Time Travel"));
                        yield return StartCoroutine(c.Says("#texts0_26865 ... wenn ich sie nicht davor bewahre.", "Ben", "2nd time Time Travel"));
                    } else {
                        yield return StartCoroutine(c.Thinks("#texts0_26885 Da bin ich wieder...", "Ben", "3rd+ times, used to the situation"));
                    }
                    sound.StopSFX();
                    c.SetValue("SarahAtHome", 1);
                    c.SetValue("playedCutscene41a", 1);
                    c.EndCutscene("TimeTravel_Sarah");
                } else {
                    yield return StartCoroutine(c.TimeTravelEffect(false));
                    c.EndCutscene("TimeTravel_Sarah");
                }
            } else if (c.GetValue("progress") >= 1600 && c.GetValue("progress") < 1700) {
                // This branch covers 1600 to 1699 and has no playedCutscene41a guard. It opens and
                // closes "BackHomeFromCellar" itself, and it moves progress out of its range at
                // the end.
                c.BeginCutscene("BackHomeFromCellar");
                SetBen_Scene41(scene, 11);
                yield return StartCoroutine(c.TimeTravelEffect(false));
                yield return StartCoroutine(c.Narrate(scene, "#texts0_26945 Dienstag, 14:15 Uhr.", true));
                yield return StartCoroutine(c.Shouts("#texts0_26955 Sarah?", "Ben"));
                SetBen_Scene41(scene, 0);
                yield return new WaitForSeconds(1f);
                yield return StartCoroutine(c.Says("#texts0_26960 Sie ist bereits weg. Scheiße!", "Ben"));
                yield return StartCoroutine(c.Narrate(scene, "#texts0_26970 "));
                yield return StartCoroutine(c.Says("#texts0_26965 Ich hätte es geschafft, wenn diese Blechkarre nicht den Geist aufgegeben hätte! Es kommt mir fast so vor, als würde die Zeit gegen mich arbeiten.", "Ben", "angry"));
                yield return StartCoroutine(c.Says("#texts0_26975 Aber ich habe etwas verändert, oder nicht?", "Ben", "reflects"));
                yield return StartCoroutine(c.Says("#texts0_26980 In dieser Zeitlinie lebt Kim... Vielleicht hat ja der Unfall durch ihre Rettung gar nicht stattgefunden?", "Ben", "reflects"));
                // Progress 1700 sends later entries to the last branch. Because playedCutscene41a
                // is set to 1 below, that branch takes its short path unless the flag is cleared.
                c.SetValue("progress", 1700);
				c.SetValue("SarahAtHome", 0);
			    c.SetValue("HouseTVOn", 0);
			    c.SetValue("progTV", 0);
				c.SetValue("RepairKitTaken", 0);
                // Disables the "use" action on the table hotspot; the >= 1700 branch enables it
                // again after its full replay.
                c.ChangeManipulation(GameObject.Find("Hotspot_41_Table"), "use", false);
				c.SetValue("playedCutscene41a", 1);
                c.EndCutscene("BackHomeFromCellar");
			} else if (c.GetValue("progress") >= 1700) { // Cutscene with Sarah coming home again
                // This guard works like the one in the 1100 branch; 2000 and any higher value also
                // reach this branch.
                if (c.GetValue("playedCutscene41a") != 1) {
                    if (c.HasItem("Rag")) { StartCoroutine(c.LooseItem(scene, "Rag", true)); }
                    if (c.HasItem("Carkeys")) { StartCoroutine(c.LooseItem(scene, "Carkeys", true)); }
                    if (c.HasItem("Glue")) { StartCoroutine(c.LooseItem(scene, "Glue", true)); }
                    if (c.HasItem("RepairKit")) { StartCoroutine(c.LooseItem(scene, "RepairKit", true)); }
                    c.SetValue("RepairKitTaken", 0);
                    c.SetValue("HouseTVOn", 1);
                    c.SetDynamicObject(scene, "Obj_41_TV_MurderGone", true, true);
                    sound.PlaySpecialSFX(sound.audioNewsJingle);
                    SetBen_Scene41(scene, 11);
                    c.SetDynamicObject(scene, "Char_Sarah_41_Towel", true, true);
                    yield return StartCoroutine(c.TimeTravelEffect(false));
                    yield return StartCoroutine(c.Narrate(scene, "#texts0_27025 Dienstag, 14 Uhr.", true));
                    c.SetValue("TimesBenCameBack", c.GetValue("TimesBenCameBack") + 1);
                    yield return StartCoroutine(c.SaysLeft("#texts0_27040 Oh, du bist schon da? Ich dachte du...", "Sarah", "as always, but gets interrupted"));
                    SetBen_Scene41(scene, 0);
                    yield return StartCoroutine(c.Says("#texts0_27050 Keine Zeit. Muss weg.", "Ben", "harsh"));
                    c.SetDynamicObject(scene, "Obj_41_TV_MurderGone", false, true);
                    c.SetDynamicObject(scene, "Char_Sarah_41_Towel", false, false);
                    c.SetDynamicObject(scene, "Char_Sarah_41_Shower", true, false);
                    yield return StartCoroutine(c.SaysLeft("#texts0_27060 Na schön. Aber nimm nicht das Auto! Ich hole gleich Danny ab.", "Sarah", "surprised of the tone"));
                    yield return StartCoroutine(c.Narrate(scene, "#texts0_27075 "));
                    sound.PlaySFX(61);
                    c.SetDynamicObject(scene, "Char_Sarah_41_Shower", false, false);
                    sound.PlaySpecialSFX(sound.audioSarahShower);
                    sound.PlaySpecialSFX(sound.audioSarahShowerVoice);
                    c.SetValue("houseSarahPlan", 0);
                    c.SetValue("HouseTVOn", 0);
                    c.SetValue("progTV", 0);
                    // Enables again the table "use" action that the 1600 branch disabled.
                    c.ChangeManipulation(GameObject.Find("Hotspot_41_Table"), "use", true);
                    c.SetValue("playedCutscene41a", 1);
                    c.EndCutscene("TimeTravel_Sarah");
                } else {
                    yield return StartCoroutine(c.TimeTravelEffect(false));
                    c.EndCutscene("TimeTravel_Sarah");
                }
            } else { // we don't need the narration if we're coming back in time yet again - at this point, Ben really doesn't care.
                // This else catches 501–549, 551–749, 751–999 and 1001–1099, for example 525, 600
                // and 1050.
                yield return StartCoroutine(c.TimeTravelEffect(false));
            }
			
        } else if (scene.transform.name == "Scene42") {
            // Scene42 reacts only to 525, which the prolog writes just before moving here; at any
            // other value it does nothing.
            if (c.GetValue("progress") == 525) {
                sound.PlaySpecialSFX(sound.audioSarahShower);
                sound.PlaySpecialSFX(sound.audioSarahShowerVoice);
                // The two shower sounds get six seconds before the scene is left.
                yield return new WaitForSeconds(6f);

                // Scene42 is deactivated and sound stopped before 550 is written and Scene41
                // entered, where the 550 branch closes the prolog.
                c.DeactivateScene("Scene42");
                sound.StopSFX();
                c.SetValue("HouseTVOn", 1);
                c.SetValue("progress", 550);
                yield return StartCoroutine(c.Transit(GameObject.Find("Scene41"), true));
            }
        } else if (scene.transform.name == "Scene43") {
            
		} else if (scene.transform.name == "Scene44") {
			// Scene44 acts only at exactly 2000.
			if (c.GetValue("progress") == 2000) {
				yield return StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(1.9f, -2.5f, -2.9f), 2.5f));
                yield return new WaitForSeconds(0.1f);

                c.SetDynamicObject(scene, "Char_Ben_44_Invisible", true, false);
                yield return StartCoroutine(c.Says("#texts0_27305 Sarah und Danny...", "Ben"));
                yield return StartCoroutine(c.Says("#texts0_27310 Sie sind wohlbehalten zuhause angekommen. Gottseidank.", "Ben"));

                yield return StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(2.6f, -3.6f, -5f), 2f));
                // The page change to Page5 is awaited first. Scenes 62 to 64 are then deactivated
                // and inFinalCutscene is set before the move to Scene53.
                yield return StartCoroutine(c.TransitPage(scene.transform.parent.name, "Page5"));
                c.DeactivateScene("Scene62");
                c.DeactivateScene("Scene63");
                c.DeactivateScene("Scene64");
                c.inFinalCutscene = true;
                yield return StartCoroutine(c.Transit(GameObject.Find("Scene53"), true));

                // Runs only after the awaited transit returns, so ambienceSource keeps playing
                // until then.
                sound.ambienceSource.Stop();
			}
		}
    }

}
