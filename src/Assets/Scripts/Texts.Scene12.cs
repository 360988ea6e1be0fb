/*
 * Drives the interactions of scene 12 as one coroutine. Scene12Texts takes the clicked hotspot and
 * an action string ("look", "use", "item") and picks a branch by the hotspot's transform name. It
 * then plays speech, sounds, poses and object swaps in order, yielding on most steps so each waits
 * for the one before. Lasting state lives in named integer values read with c.GetValue and written
 * with c.SetValue; the "progress" value splits the scene into bands (below 1500, 1500 to 1599,
 * 1600 and up) that the branches test again and again. A set "HeComes" flag overrides the hotspot
 * dispatch and plays one of two death cutscenes.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// This is the dialog script for scene 12.
/// </summary>
public partial class Texts : MonoBehaviour {

	/// <summary>
	/// Runs as a Unity coroutine, so it has to be started with StartCoroutine or yielded on. Most
	/// branches pass hit's parent to the pose and object helpers, and they use hit itself only for
	/// its name or as an argument. When HeComes is not 1 and the hotspot name or action matches no
	/// branch, the coroutine ends without doing anything.
	/// </summary>
	public IEnumerator Scene12Texts(GameObject hit, string action){
	
		// This check comes before any hotspot name. Once HeComes is 1, which the HideFast branch
		// further down sets, the next click on any hotspot with any action starts Kim's death. The
		// only choice left is whether that hotspot is the curtain.
		if(c.GetValue("HeComes") == 1){
			// Any hotspot other than the curtain plays the branch in which Ben is hurt and the
			// screen fades out while the murderer's lines play.
			if(hit.transform.name != "Hotspot_12_Curtain"){
				c.BeginCutscene("BenThereKimDies");
				sound.StopMusic(false);
				//Kill Kim there
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Murderer_12_Idle", true, false);			//Murderer stands up
				yield return StartCoroutine(c.Says("#texts0_02745 Wer zum...?", "Murderer", "calm, but surprised"));
				
				sound.PlaySFX(8);
				SetBen_Scene12(hit.transform.parent.gameObject, 2);			//Ben gets hurt, blackout
				yield return StartCoroutine(c.SaysLeft("#texts0_02750 Uff!", "Ben", "gets hurt, blackout"));
				// Fades out over 3 seconds before the murderer speaks. The matching
				// FadeToBlack(false, 3.0f) comes only after the scene values below have been
				// written, so those changes happen between the two fades.
				yield return StartCoroutine(c.FadeToBlack(true, 3.0f));
				
				sound.PlayMusic(hit);
				yield return StartCoroutine(c.Says("#texts0_02755 Um dich kümmere ich mich später.", "Murderer", "calm"));
				yield return StartCoroutine(c.Says("#texts0_02760 Jetzt erstmal zu dir, mein Schöne.", "Murderer", "calm"));
				yield return StartCoroutine(c.Says("#texts0_02730 Hallo, mein Kunstwerk.", "Murderer", "calm"));
				yield return StartCoroutine(c.SaysLeft("#texts0_02735 Bitte nicht...", "Kim", "cries"));
				yield return StartCoroutine(c.ShoutsLeft("#texts0_02935 Nein! Nicht! NEEEIN!", "Kim", "panic"));
				sound.StopMusic(false);
				sound.PlaySpecialSFX(sound.audioCutThroat);
				// Two seconds pass after the cut-throat sound before the murderer object is
				// switched off.
				yield return new WaitForSeconds(2.0f);
				
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Murderer_12_Idle", false, false);
				yield return new WaitForSeconds(1.0f);
				// Calendar entry 6 is shown by both death branches and erased again by the
				// time-travel branch of the torture hotspot.
				c.ShowCalendarEntry(6, true);
				
				//final scene
				c.SetValue("Valve1Moved", 0);													
				// The four valve values and isWoodBurning are written the same way in both death
				// branches. isWoodBurning is also one of the two conditions the chains' item
				// branch checks before Kim can be freed.
				c.SetValue("Valve2Moved", 0);													
				c.SetValue("Valve3Moved", 1);													
				c.SetValue("Valve4Moved", 1);
				c.SetValue("isWoodBurning", 1);
				sound.PlayMusic(hit.transform.parent.gameObject);
				
				yield return StartCoroutine(c.FadeToBlack(false, 3.0f));

				yield return StartCoroutine(c.Thinks("#texts0_24395 Scheiße! Was ist passiert?", "Ben", "tied"));
				yield return StartCoroutine(c.Thinks("#texts0_24400 Oh Gott, mir brummt der Schädel!", "Ben", "tied"));
				// Ben is switched to pose 1 only after his two tied thoughts, just before he says
				// Kim is dead.
				SetBen_Scene12(hit.transform.parent.gameObject, 1);
				yield return new WaitForSeconds(0.5f);
				
				yield return StartCoroutine(c.Says("#texts0_03235 Sie ist tot.", "Ben", "sad and surprised"));	

				// Clears the flag that the HideFast branch set together with HeComes.
				c.inMinigame = false;
				// Pairs with the BeginCutscene call that uses the same name string at the start of
				// this branch.
				c.EndCutscene("BenThereKimDies");	
			}
			else{														
				// Only a look at the curtain plays Ben's thought first. Any other action on the
				// curtain goes straight into the hidden-Ben cutscene.
				if(action == "look"){			//Hopefully hidden away
					yield return StartCoroutine(c.Thinks("#texts0_05015 Der dürfte als Versteck genügen.", "Ben", ""));
				}
				
				c.BeginCutscene("BenAwayKimDies");
				SetBen_Scene12(hit.transform.parent.gameObject, 3);				//Ben comes from curtain
				sound.StopMusic(false);
				sound.PlaySFX(16);												//Celloend
				yield return new WaitForSeconds(1.0f);
				
				// Started without yield, so the 2-second camera move runs alongside the steps that
				// follow, including the 3-second fade.
				StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(-3.36f, -0.51f, -0.65f), 2.0f));
				
				//Kill Kim there
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Murderer_12_Idle", true, false);				//Murderer stands up
				yield return StartCoroutine(c.FadeToBlack(true, 3.0f));
				sound.PlayMusic(hit);
				// The invisible or curtain variant of the speaking character is switched on again
				// before each change of speaker, not only once. This is why the SetDynamicObject
				// calls alternate with the lines that follow.
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Murderer_12_Invisible_Dark", true, true);		//Murderer goes invisible
				yield return StartCoroutine(c.Says("#texts0_02860 Hallo, mein Kunstwerk.", "Murderer", "calm"));
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Kim_12_Invisible_Dark", true, true);			//Kim goes invisible
				yield return StartCoroutine(c.SaysLeft("#texts0_02865 Bitte nicht...", "Kim", "cries"));
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_12_Curtain", true, true);					//Ben goes invisible
				yield return StartCoroutine(c.Thinks("#texts0_02880 Nicht bewegen, Ben.", "Ben", "shocked"));
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Murderer_12_Invisible_Dark", true, true);		//Murderer has invisible back
				yield return StartCoroutine(c.Says("#texts0_02885 Weißt du, ich musste gerade wieder an dich denken.", "Murderer", "calm"));
				yield return StartCoroutine(c.Says("#texts0_02890 Es ist kalt oben geworden.", "Murderer", "calm"));
				yield return StartCoroutine(c.Says("#texts0_02895 Und wenn es kalt ist, muss man doch ein Feuerchen machen, meinst du nicht auch?", "Murderer", "calm"));
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Kim_12_Invisible_Dark", true, true);			//Kim keeps hiding
				yield return StartCoroutine(c.SaysLeft("#texts0_02900 Bitte nicht! Lassen Sie mich gehen!", "Kim", "shocked, desperate"));
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Murderer_12_Invisible_Dark", true, true);		//Murderer has invisible back
				yield return StartCoroutine(c.Says("#texts0_02905 Ja, das sollte ich wohl. Es wird Zeit.", "Murderer", "calm"));
				yield return StartCoroutine(c.Says("#texts0_02910 Du bist fertig.", "Murderer", "calm"));
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Kim_12_Invisible_Dark", true, true);			//Kim keeps hiding
				yield return StartCoroutine(c.SaysLeft("#texts0_02915 Was? Aber...", "Kim", "shocked"));
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Murderer_12_Invisible_Dark", true, true);		//Murderer has invisible back
				yield return StartCoroutine(c.Says("#texts0_02920 Ich habe keine Verwendung mehr für dich, weißt du.", "Murderer", "calm"));
				yield return StartCoroutine(c.Says("#texts0_02925 Aber als mein Kunstwerk kannst du natürlich nicht durch die Gegend laufen.", "Murderer", "calm"));
				yield return StartCoroutine(c.Says("#texts0_02930 Das verstehst du doch?", "Murderer", "calm"));
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Kim_12_Invisible_Dark", true, true);			//Kim keeps hiding
				yield return StartCoroutine(c.ShoutsLeft("#texts0_02935 Nein! Nicht! NEEEIN!", "Kim", "panic"));
				sound.StopMusic(false);
				sound.PlaySpecialSFX(sound.audioCutThroat);
				// Not yielded, so the 3-second camera reset overlaps the 2-second wait, and the
				// murderer object is switched off while the camera may still be moving.
				StartCoroutine(c.ResetCamera(hit.transform.parent.gameObject, 3.0f));
				yield return new WaitForSeconds(2.0f);
	
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Murderer_12_Idle", false, false);
				c.ShowCalendarEntry(6, true);

				//final scene
				c.SetValue("Valve1Moved", 0);													
				c.SetValue("Valve2Moved", 0);													
				c.SetValue("Valve3Moved", 1);													
				c.SetValue("Valve4Moved", 1);
				c.SetValue("isWoodBurning", 1);
				// Same final-scene values and music as the other death branch. Here, though, Ben's
				// pose 4 follows half a second after the fade instead of coming before his last
				// line.
				sound.PlayMusic(hit.transform.parent.gameObject);
				yield return StartCoroutine(c.FadeToBlack(false, 3.0f));
				yield return new WaitForSeconds(0.5f);
				SetBen_Scene12(hit.transform.parent.gameObject, 4);								//Ben crawls back in
				yield return StartCoroutine(c.Says("#texts0_03235 Sie ist tot.", "Ben", "sad and surprised"));	

				c.inMinigame = false;
				c.EndCutscene("BenAwayKimDies");
			}
			// Runs after either death branch. KimDied is incremented rather than set, so it counts
			// the death sequences played; for example, a stored 1 becomes 2.
			c.SetValue("KimDied", c.GetValue("KimDied")+1);
			c.SetValue("KimIsDead", 1);
			// Resetting HeComes stops the next click from starting the death sequence again.
			c.SetValue("HeComes", 0);
			c.SetValue("ClipTime", 124);															//Go from 1:04:00 to 1:06:07
			// With Kim dead, the torture hotspot's use and talk manipulations are switched off and
			// time is switched on. The look and use branches below also check KimIsDead and give
			// the dead-Kim responses.
			c.ChangeManipulation(GameObject.Find("Hotspot_12_Torture"), "use", false);
			c.ChangeManipulation(GameObject.Find("Hotspot_12_Torture"), "talk", false);
			c.ChangeManipulation(GameObject.Find("Hotspot_12_Torture"), "time", true);
		}
		else if(hit.transform.name == "Hotspot_12_Torture"){
			if(action == "look"){
				if(c.GetValue("KimIsDead") != 1){
					if(c.GetValue("progress") < 1500){										//Kim chained down
						SetBen_Scene12(hit.transform.parent.gameObject, 1);
						// Up to 1425 Kim is still chained. Values from 1426 to 1499, including the
						// 1430 written when she is freed, give the nobody-tied line.
						if(c.GetValue("progress") <= 1425){
							// The two counters cycle the text. With both at 1 or less, the first
							// look gives the chained line and sets Free to 2. With Free at 2, the
							// scar lines play and set Free 1, Table 2. With Table at 2, the sadist
							// lines play and set Table 1, Free 2, which leads back to the scar
							// lines. So after the first look the two descriptions alternate.
							if(c.GetValue("LookedAtKimCellarTable") <= 1){
								if(c.GetValue("LookedAtKimFree") <= 1){
									yield return StartCoroutine(c.Says("#texts0_03125 Mein Gott. Die Frau ist am Tisch fest gekettet.", "Ben", "shocked"));	
									c.SetValue("LookedAtKimFree", 2);
								}
								else{
									yield return StartCoroutine(c.Says("#texts0_01985 Die arme Frau. Ihr ganzer Rücken ist voller Brandnarben.", "Ben", ""));	
									yield return StartCoroutine(c.Says("#texts0_01990 Sieht aus als ergäben sie ein Muster...", "Ben", ""));	
									c.SetValue("LookedAtKimFree", 1);
									c.SetValue("LookedAtKimCellarTable", 2);
								}
							}
							else{
								yield return StartCoroutine(c.Says("#texts0_03145 Sie ist das Opfer von einem verrückten Sadisten, der Brandeisen mag.", "Ben", ""));	
								c.SetValue("LookedAtKimCellarTable", 1);
								yield return StartCoroutine(c.Says("#texts0_02015 Erst versengt er ihr die Haut, dann salbt er sie ein und wenn die Wunde verheilt ist, macht er weiter.", "Ben", ""));	
								yield return StartCoroutine(c.Says("#texts0_02020 Der Typ muss vollkommen verrückt sein.", "Ben", ""));	
								c.SetValue("LookedAtKimFree", 2);
							}
						}
						else{
							yield return StartCoroutine(c.Says("#texts0_03480 Hier ist niemand mehr gefesselt.", "Ben", ""));	
						}					
					}
					else if(c.GetValue("progress") < 1600){								//Ben chained down, hands free, has not tied ropes though
						// Tied lines follow one pattern: set Ben's roped pose for the line, then
						// return it to 0, 0, 0 afterwards.
						SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 1, 0);
						sound.PlaySFX(13);
						yield return StartCoroutine(c.Says("#texts0_03205 Der Strick sitzt sehr fest. Aber ich kann meine Hände bewegen.", "Ben", "tied"));	
						SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 0, 0);
					}
					else{
						yield return StartCoroutine(c.Says("#texts0_03480 Hier ist niemand mehr gefesselt.", "Ben", ""));	
					}
				}
				else{
					// After Kim's death, a look only repeats Ben's last line from the death
					// cutscenes.
					SetBen_Scene12(hit.transform.parent.gameObject, 1);
					yield return StartCoroutine(c.Says("#texts0_03235 Sie ist tot.", "Ben", "sad and surprised"));	
				}
			}
			else if(action == "use"){
				if(c.GetValue("KimIsDead") != 1){
					if(c.GetValue("progress") < 1500){									//Kim chained down
						// At 1410 or below the meeting plays. Exactly 1425 only reopens the
						// dialog. The rest of the band below 1500, including 1430 after Kim is
						// freed, says nobody is tied.
						if(c.GetValue("progress") <= 1410){
							SetBen_Scene12(hit.transform.parent.gameObject, 1);
							c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Kim_12_Invisible", true, true);	//Kim goes invisible
							// The first meeting and the shorter greeting both remove the gag and
							// start the KimChainedTalk dialog. The flag written at the end of the
							// first meeting selects the shorter one afterwards.
							if(c.GetValue("TalkedToKimTheFirstTime") != 1){
								yield return StartCoroutine(c.Says("#texts0_03310 Hallo - können Sie mich hören?", "Ben", "to Kim"));					
								yield return StartCoroutine(c.SaysLeft("#texts0_03315 Mmmmmhhhhh.", "Kim", "gagged"));	
		 						yield return StartCoroutine(c.Says("#texts0_03320 Keine Angst, ich hole Sie gleich hier raus.", "Ben", ""));					
								yield return StartCoroutine(c.SaysLeft("#texts0_03325 Mmmmhhhmmmhhhh.", "Kim", "gagged"));	
								yield return StartCoroutine(c.Says("#texts0_03330 MMoment, ich nehme Ihnen den Knebel ab.", "Ben", ""));	
								c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_12_Ball", false, false);								//Remove gag
								c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Kim_12_Invisible", true, true);		//Kim keeps hiding
								yield return StartCoroutine(c.SaysLeft("#texts0_03340 Gottseidank! Ich will hier raus, helfen Sie mir!", "Kim", ""));	
								SetBen_Scene12(hit.transform.parent.gameObject, 1);
								yield return StartCoroutine(c.Says("#texts0_03345 Wie heißen Sie? Mein Name ist Ben Freeman.", "Ben", ""));					
								yield return StartCoroutine(c.SaysLeft("#texts0_03350 Kim Silverstone.", "Kim", ""));
								// The two extra thoughts play only when progTV is at least 1.
								if(c.GetValue("progTV") >= 1){
									yield return StartCoroutine(c.Thinks("#texts0_03365 Den Namen habe ich schon gehört - Sie ist das Mädchen aus den Nachrichten.", "Ben", ""));		
									yield return StartCoroutine(c.Thinks("#texts0_03370 Dann ist sie schon seit drei Wochen in der Gewalt dieses Serienkillers.", "Ben", ""));		
								}
								c.SetValue("TalkedToKimTheFirstTime", 1);
								// StartDialog is started but not yielded. This coroutine carries
								// on at once and writes progress 1425 and KimChains 1 while the
								// dialog is still running.
								StartCoroutine(StartDialog("KimChainedTalk"));
							}
							else{
								yield return StartCoroutine(c.Says("#texts0_03400 Hallo, Kim. Ich nehme Ihnen das mal aus dem Mund.", "Ben", "to Kim"));
								c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_12_Ball", false, false);							//Remove gag
								c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Kim_12_Invisible", true, true);	//Kim keeps hiding
								yield return StartCoroutine(c.SaysLeft("#texts0_03410 Danke. Wer sind Sie? Woher kennen Sie meinen Namen?", "Kim", ""));								
								yield return StartCoroutine(c.Says("#texts0_03415 Ich bin ein Freund, Kim. Ich hole Sie hier raus.", "Ben", "to Kim"));
								StartCoroutine(StartDialog("KimChainedTalk"));
							}
							// Both greeting paths end here. Moving progress to 1425 makes later
							// uses take the branch that only reopens the dialog.
							c.SetValue("progress", 1425);
							c.SetValue("KimChains", 1);
						}
						else if(c.GetValue("progress") == 1425){
							SetBen_Scene12(hit.transform.parent.gameObject, 1);
							StartCoroutine(StartDialog("KimChainedTalk"));
						}
						else{
							yield return StartCoroutine(c.Says("#texts0_03480 Hier ist niemand mehr gefesselt.", "Ben", ""));	
						}					
					}
					else if(c.GetValue("progress") < 1600){								//Ben chained down, hands free, has not tied ropes though
						// While Ben is tied, having the bone saw only changes the reply here; the
						// ropes are cut through the item action instead.
						if(!c.HasItem("Bonesaw")){
							SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 0, 0);
							yield return StartCoroutine(c.Says("#texts0_03520 Ein Messer wär nicht schlecht.", "Ben", "tied"));	
						}
						else{
							SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 1, 0);
							sound.PlaySFX(13);
							yield return StartCoroutine(c.Says("#texts0_03685 Keine Chance. Mit bloßen Händen bekomme ich das nicht auf.", "Ben", ""));	
						}
					}
					else{
						// From 1600 on, using the table only gives a refusal.
						yield return StartCoroutine(c.Says("#texts0_03545 Nochmal hinlegen? Ohne mich.", "Ben", ""));
					}
				}
				else{
					SetBen_Scene12(hit.transform.parent.gameObject, 1);
					// Time travel awaits the effect, erases calendar entry 6 and writes two
					// values. It then awaits the camera reset before the transit to scene 11
					// starts.
					c.BeginCutscene("TimeTravel_Kim");
					yield return StartCoroutine(c.TimeTravelEffect(true, hit.transform.parent.GetComponent<Scene>().spotTimeTravel));
					c.EraseCalendarEntry(6, true);
					c.SetValue("BenComesFromKimsTimeTravel", 1);
					c.SetValue("usedIronbar", 0);
					yield return StartCoroutine(c.ResetCamera(hit.transform.parent.gameObject, 1.0f));
					yield return StartCoroutine(c.Transit(GameObject.Find("Scene11"), true));									//go to scene 11
				}
			}
			else if(action == "item"){								//Ben chained down, hands free
				// This branch checks neither the item nor progress. It repeats, step for step, the
				// rope-removal sequence of the chains' item branch and ends with progress at 1600.
				SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 1, 1);
				sound.PlaySFX(13);
				
				yield return new WaitForSeconds(0.5f);
				// Each rope piece is a separate dynamic object, so all seven are switched off one
				// by one.
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_12_Rope", false, false);									 	//Remove ropes
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_12_Rope_Head_Left", false, false);
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_12_Rope_Head_Right", false, false);
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_12_Rope_Arm_LeftDown", false, false);
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_12_Rope_Arm_LeftUp", false, false);
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_12_Rope_Arm_RightDown", false, false);
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_12_Rope_Arm_RightUp", false, false);
				// 1600 moves the scene into the band that the other branches treat as Ben no
				// longer tied.
				c.SetValue("progress", 1600);
				
				yield return StartCoroutine(c.Says("#texts0_03940 Geschafft!", "Ben", ""));
				sound.PlaySFX(16);
				c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_12_Clothes", false, false);									 	//Reset clothes
				// The chains hotspot is turned off once the ropes are gone, then Ben's idle object
				// is shown.
				c.SetHotspotState(hit.transform.parent.gameObject, "A_Chains", false);
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_12_Idle", true, false);
			}
		}
		else if(hit.transform.name == "Hotspot_12_A_Chains"){
			if(action == "look"){
				if(c.GetValue("progress") < 1500){									//Kim chained down
					SetBen_Scene12(hit.transform.parent.gameObject, 0);
					yield return StartCoroutine(c.Says("#texts0_03650 Die Ketten sind am Tisch befestigt.", "Ben", ""));	
				}
				else{
					SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 1, 0);
					sound.PlaySFX(13);
					yield return StartCoroutine(c.Says("#texts0_03685 Keine Chance. Mit bloßen Händen bekomme ich das nicht auf.", "Ben", ""));	
				}
			}
			else if(action == "use"){
				if(c.GetValue("progress") < 1500){									//Kim chained down
					SetBen_Scene12(hit.transform.parent.gameObject, 0);
					yield return StartCoroutine(c.Says("#texts0_03685 Keine Chance. Mit bloßen Händen bekomme ich das nicht auf.", "Ben", ""));	
				}
				else{
					SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 0, 0);
					sound.PlaySFX(13);
					yield return StartCoroutine(c.Says("#texts0_03705 Die Fesseln sind zu stabil. Ich bekomme sie nicht auf.", "Ben", ""));	
				}
			}
			else if(action == "item"){
				// With Kim alive and progress below 1500, freeing her needs both isWoodBurning and
				// MG4Won at 1. Otherwise, from 1425 on, Kim warns of the murderer. Below 1425 the
				// handling goes to Page1Texts as if the torture hotspot had been used.
				if(c.GetValue("KimIsDead") == 0){
					if(c.GetValue("progress") < 1500){									//Kim chained down
						// For example, isWoodBurning 1 with MG4Won 0 skips this branch and, at
						// progress 1425, runs the HideFast warning instead.
						if(c.GetValue("isWoodBurning") == 1 && c.GetValue("MG4Won") == 1){
							c.BeginCutscene("FreeKim");
							SetBen_Scene12(hit.transform.parent.gameObject, 1);
							yield return StartCoroutine(c.Says("#texts0_03765 Das haben wir gleich...", "Ben", ""));	
							sound.PlaySFX(32);					//scrape sound
							yield return new WaitForSeconds(0.8f);
							sound.PlaySFX(9);						//knock
							// The torture hotspot's use is switched on here and off again further
							// down within the same cutscene.
							c.ChangeManipulation(GameObject.Find("Hotspot_12_Torture"), "use", true);	
							c.ChangeManipulation(GameObject.Find("Hotspot_12_Torture"), "talk", false);	
							yield return StartCoroutine(c.Says("#texts0_03800 Wie lange werden Sie hier schon gefangen gehalten?", "Ben", "to Kim"));					
							// Murderer, chain and gag objects are switched off before Kim's
							// running object appears.
							c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Murderer_12_Idle", false, false);		//resetting
							c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Kim_12_Chain", false, false);			//resetting 
							c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_12_Ball", false, true);
							c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Kim_12_Running", true, false);			// --> Run away!
							yield return StartCoroutine(c.SaysLeft("#texts0_03805 Ich... weiß es nicht.", "Kim", ""));	
							// Kim moves to scene 11: its Kim hotspot is enabled here, and its idle
							// Kim object is shown at the end, after a 0.1-second wait in which the
							// running Kim is still visible in this scene.
							c.SetHotspotState(GameObject.Find("Scene11"), "Kim", true);
							c.SetHotspotState(hit.transform.parent.gameObject, "A_Chains", false);
							// 1430 lies above 1425, so the torture hotspot's look and use now
							// answer that nobody is tied.
							c.SetValue("progress", 1430);
							c.SetValue("KimChains", 1);
							c.ChangeManipulation(GameObject.Find("Hotspot_12_Torture"), "use", false);	
							SetBen_Scene12(hit.transform.parent.gameObject, 0);
							yield return new WaitForSeconds(0.1f);
							c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Kim_12_Running", false, false);			
							c.SetDynamicObject(GameObject.Find("Scene11"), "Char_Kim_11_Idle", true, true);
							c.EndCutscene("FreeKim");
						}
						else if(c.GetValue("progress") >= 1425){									//Kim free and told of danger
							c.BeginCutscene("HideFast");
							SetBen_Scene12(hit.transform.parent.gameObject, 1);
							yield return StartCoroutine(c.Says("#texts0_03865 Ich werde die Halterung abschrauben.", "Ben", ""));	
							yield return StartCoroutine(c.SaysLeft("#texts0_03870 Zu spät! Er kommt!", "Kim", "desperate"));	
							yield return StartCoroutine(c.SaysLeft("#texts0_03875 Verstecken Sie sich! Schnell!!!", "Kim", "desperate"));	
							// HeComes 1 makes the next click on any hotspot start a death cutscene
							// from the top of this method. inMinigame is set to false again at the
							// end of those cutscenes.
							c.SetValue("HeComes", 1);
							c.inMinigame = true;
							c.EndCutscene("HideFast");
						}
						else{
							// Below 1425 without the two conditions, the response is delegated to
							// Page1Texts with the torture hotspot and the action "use".
							yield return StartCoroutine(Page1Texts(GameObject.Find("Hotspot_12_Torture"), "use"));							
						}
					}
					else{																//Ben chained down, hands free
						// From progress 1500 on, any item on the chains cuts Ben free with the
						// same steps as the torture hotspot's item branch.
						SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 1, 1);
						sound.PlaySFX(13);
				
						yield return new WaitForSeconds(0.5f);
						c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_12_Rope", false, false);							//Remove ropes
						c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_12_Rope_Head_Left", false, false);
						c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_12_Rope_Head_Right", false, false);
						c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_12_Rope_Arm_LeftDown", false, false);
						c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_12_Rope_Arm_LeftUp", false, false);
						c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_12_Rope_Arm_RightDown", false, false);
						c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_12_Rope_Arm_RightUp", false, false);
						c.SetValue("progress", 1600);
				
						yield return StartCoroutine(c.Says("#texts0_03940 Geschafft!", "Ben", ""));
						sound.PlaySFX(16);
						c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_12_Clothes", false, false);							//Reset clothes
						c.SetHotspotState(hit.transform.parent.gameObject, "A_Chains", false);
						c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_12_Idle", true, false);
					}
				}
				else{
					SetBen_Scene12(hit.transform.parent.gameObject, 1);
					// When KimIsDead is not 0, the item action on the chains only gives the
					// too-late line.
					yield return StartCoroutine(c.Says("#texts0_03985 Zu spät. Kim ist tot.", "Ben", ""));	
				}
			}
		}
		else if(hit.transform.name == "Hotspot_12_Irons"){
			if(action == "look"){
				SetBen_Scene12(hit.transform.parent.gameObject, 0);
				// The irons look calls both pose helpers and does not test progress.
				SetRopedBen_Scene12(hit.transform.parent.gameObject, 1, 0, 0);
				yield return StartCoroutine(c.Says("#texts0_04030 Die Schränke sind leer...", "Ben", ""));	
			}
		}
		else if(hit.transform.name == "Hotspot_12_Bowl"){
			if(action == "look"){
				SetBen_Scene12(hit.transform.parent.gameObject, 0);
				SetRopedBen_Scene12(hit.transform.parent.gameObject, 1, 0, 0);
				yield return StartCoroutine(c.Says("#texts0_04070 In so einer Schale werden normalerweise Organe gewogen.", "Ben", ""));	
				SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 0, 0);
			}
			else if(action == "use"){
				// Not tied means progress below 1500 or at least 1600, so only 1500 to 1599
				// reaches the tied branch. The broom stand, stove, board, curtain and hook
				// branches repeat the same test.
				if(c.GetValue("progress") < 1500 || c.GetValue("progress") >= 1600){								//Ben is not tied up anymore
					SetBen_Scene12(hit.transform.parent.gameObject, 0);
					yield return StartCoroutine(c.Says("#texts0_04105 Die Schale ist leer.", "Ben", ""));	
				}
				else{																//Ben tied up
					SetRopedBen_Scene12(hit.transform.parent.gameObject, 1, 0, 0);
					yield return StartCoroutine(c.Says("#texts0_04125 Da liegt irgendwas drin.", "Ben", "tied"));	
					SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 0, 0);
					yield return StartCoroutine(c.Says("#texts0_04130 Aber ich kann nicht erkennen, was.", "Ben", "tied"));	
				}
			}
		}
		else if(hit.transform.name == "Hotspot_12_BroomStand"){
			if(action == "look"){
				if(c.GetValue("progress") < 1500 || c.GetValue("progress") >= 1600){								//Ben is not tied up anymore
					SetBen_Scene12(hit.transform.parent.gameObject, 0);
					yield return StartCoroutine(c.Says("#texts0_04185 Ein Besen. Typisch Psychopath - Leute foltern und ermorden, aber Hauptsache der Boden bleibt sauber.", "Ben", ""));	
				}
				else{																//Ben tied up
					SetRopedBen_Scene12(hit.transform.parent.gameObject, 1, 0, 0);
					yield return StartCoroutine(c.Says("#texts0_04205 Der könnte mir vielleicht helfen, aber wie soll ich an ihn rankommen?", "Ben", ""));	
				}
			}
			else if(action == "use"){
				if(c.GetValue("progress") < 1500 || c.GetValue("progress") >= 1600){								//Ben is not tied up anymore
					SetBen_Scene12(hit.transform.parent.gameObject, 0);
					yield return StartCoroutine(c.Says("#texts0_04245 Fegen wäre jetzt unangebracht.", "Ben", ""));	
				}
				else{																//Ben tied up
					SetRopedBen_Scene12(hit.transform.parent.gameObject, 1, 0, 1);
					yield return StartCoroutine(c.Says("#texts0_04265 Ich komme ohne Weiteres nicht an den Besen ran.", "Ben", "tied"));	
					SetRopedBen_Scene12(hit.transform.parent.gameObject, 1, 0, 0);
				}
			}
			else if(action == "item"){								//Ben tied up, uses the belt
				// The pose toggles between 1, 0, 1 and 1, 0, 0, with short waits between the belt
				// throws, before the broom objects are swapped.
				SetRopedBen_Scene12(hit.transform.parent.gameObject, 1, 0, 1);
				sound.PlaySFX(15);
				yield return new WaitForSeconds(0.3f);
				yield return StartCoroutine(c.Says("#texts0_04295 Ich werde versuchen, den Besen mit dem Gürtel näher ran zu holen.", "Ben", ""));	
				SetRopedBen_Scene12(hit.transform.parent.gameObject, 1, 0, 0);
				yield return new WaitForSeconds(1.0f);
				SetRopedBen_Scene12(hit.transform.parent.gameObject, 1, 0, 1);
				yield return StartCoroutine(c.Says("#texts0_04300 Gar nicht so einfach, ihn zu treffen...", "Ben", "tied, trying to throw sth."));	
				yield return new WaitForSeconds(0.3f);
				SetRopedBen_Scene12(hit.transform.parent.gameObject, 1, 0, 0);
				c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_12_BroomStand", false, false);							//Object Broom leaves stand...
				c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_12_BroomDown", true, false);								//... and falls down
				// The standing-broom hotspot is replaced by the fallen-broom hotspot, so the next
				// clicks go to Hotspot_12_BroomDown.
				c.SetHotspotState(hit.transform.parent.gameObject, "BroomStand", false);
				c.SetHotspotState(hit.transform.parent.gameObject, "BroomDown", true);
				c.SetValue("CellarBroomDown", 2);															//"Now on the floor"
				yield return StartCoroutine(c.Says("#texts0_04330 Ha! Jetzt hab ich ihn erwischt!", "Ben", "tied"));	
				// The chair's hotspot item is set to 12 here, and set to 12 again when the broom
				// is picked up.
				c.ChangeHotspotItem(GameObject.Find("Hotspot_12_Chair"), 12);
			}
		}
		else if(hit.transform.name == "Hotspot_12_BroomDown"){
			if(action == "look"){
				SetRopedBen_Scene12(hit.transform.parent.gameObject, 1, 0, 0);
				yield return StartCoroutine(c.Says("#texts0_04370 Der Besen liegt in Griffweite.", "Ben", "tied"));	
			}
			else if(action == "use"){
				SetRopedBen_Scene12(hit.transform.parent.gameObject, 1, 0, 0);
				// 3 follows the 2 written when the broom fell.
				c.SetValue("CellarBroomDown", 3);																//"got it"
				// The item is added, and awaited, before the broom object and its hotspot are
				// switched off.
				yield return StartCoroutine(c.AddItem(hit, "Broom", false));
				c.ChangeHotspotItem(GameObject.Find("Hotspot_12_Chair"), 12);
				c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_12_BroomDown", false, false);							//Broom is picked up
				c.SetHotspotState(hit.transform.parent.gameObject, "BroomDown", false);
			}
		}
		else if(hit.transform.name == "Hotspot_12_B_Clothes"){
			if(action == "look"){
				SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 0, 0);
				yield return StartCoroutine(c.Says("#texts0_04445 Meine Klamotten. Ich liege hier halb nackt auf einen Tisch gefesselt.", "Ben", "tied"));	
			}
			else if(action == "use"){
				SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 1, 0);
				sound.PlaySFX(16);
				yield return StartCoroutine(c.Says("#texts0_04470 Hmm... meinen Gürtel sollte ich bekommen können...", "Ben", "tied"));	
				sound.PlaySFX(20);
				c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_12_ClothesBelt", false, false);
				// Belt and pencil are both added from one use. The chair's hotspot item becomes
				// 10, and pickup on the clothes hotspot is switched off afterwards.
				c.SetValue("CellarGotBelt", 1);
				yield return StartCoroutine(c.AddItem(hit, "Belt", false));
				c.ChangeHotspotItem(GameObject.Find("Hotspot_12_Chair"), 10);
				yield return StartCoroutine(c.Says("#texts0_04500 Und den Kugelschreiber aus meiner Hosentasche hab ich auch.", "Ben", "tied"));	
				yield return StartCoroutine(c.AddItem(hit, "Pencil", false));
				c.ChangeManipulation(hit, "pickup", false);
				SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 0, 0);
			}
		}
		else if(hit.transform.name == "Hotspot_12_Chair"){
			if(action == "look"){
				SetBen_Scene12(hit.transform.parent.gameObject, 0);
				SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 0, 0);
				yield return StartCoroutine(c.Says("#texts0_04550 Auf dem Stuhl liegt eine Fernbedienung.", "Ben", "" ));	
			}
			else if(action == "use"){															//Opens MG hook
				// Below 1500 the chair opens the hook minigame. From 1500 to 1599 Ben is tied and
				// only comments. From 1600 on he refuses.
				if(c.GetValue("progress") < 1500){										//Ben is not tied up
					SetBen_Scene12(hit.transform.parent.gameObject, 0);
					yield return StartCoroutine(StartMGHook(hit));
				}
				else if(c.GetValue("progress") < 1600){									//Ben tied
					SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 0, 0);
					yield return StartCoroutine(c.Says("#texts0_04605 Wenn die Fernbedienung doch nur ein Stück näher wäre.", "Ben", "tied" ));	
				}
				else{																//Ben is not tied up anymore
					SetBen_Scene12(hit.transform.parent.gameObject, 0);
					yield return StartCoroutine(c.Says("#texts0_04585 Jetzt ist nicht die Zeit, dran herum zu spielen.", "Ben", ""));	
				}
			}
			else if(action == "item"){
				// Without the broom the chair cannot be pulled, and three lines explain why.
				if(!c.HasItem("Broom")){													//No broomstick available
					SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 0, 0);
					yield return StartCoroutine(c.Says("#texts0_04640 Ich bekomme den Stuhl mit dem Gürtel nicht zu fassen. Etwas anderes wäre gut.", "Ben", "tied"));	
					yield return StartCoroutine(c.Says("#texts0_04645 Und nach der Fernbedienung schlage ich lieber nicht.", "Ben", "tied"));	
					yield return StartCoroutine(c.Says("#texts0_04650 Wenn sie auf den Boden fällt hab ich keine Chance mehr, an sie ran zu kommen.", "Ben", "tied"));	
				}
				else{
					SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 0, 0);
					sound.PlaySFX(21);
					yield return StartCoroutine(c.Says("#texts0_04675 Komm schon...", "Ben", "tied"));	
					c.SetValue("CellarPulledChair", 1);												//"Nice, worked"
					c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_12_ChairBack", false, false);						//new chair position
					c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_12_RemoteBack", false, false);						//new remote position
					c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_12_ChairFront", true, false);							//new chair position
					c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_12_RemoteFront", true, false);						//new remote position
					// The remote becomes its own hotspot and the chair hotspot is turned off, so
					// later uses go through Hotspot_12_B_Remote.
					c.SetHotspotState(hit.transform.parent.gameObject, "B_Remote", true);
					c.SetHotspotState(hit.transform.parent.gameObject, "Chair", false);
					yield return StartCoroutine(c.Says("#texts0_04715 Ja! Jetzt komme ich dran.", "Ben", "tied"));	
				}
			}
		}
		else if(hit.transform.name == "Hotspot_12_B_Remote"){
			if(action == "look"){
				SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 0, 0);
				yield return StartCoroutine(c.Says("#texts0_04755 Auf dem Stuhl liegt eine Fernbedienung.", "Ben", "tied"));	
			}
			else if(action == "use"){															//Opens MG hook
				// Any progress below 1600, including the band below 1500, opens the minigame from
				// the remote.
				if(c.GetValue("progress") < 1600){										//Ben tied
					SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 1, 0);
					yield return StartCoroutine(StartMGHook(hit));
				}
				else{																//Ben is not tied up anymore
					SetBen_Scene12(hit.transform.parent.gameObject, 0);
					yield return StartCoroutine(c.Says("#texts0_04585 Jetzt ist nicht die Zeit, dran herum zu spielen.", "Ben", ""));	
				}
			}
		}
		else if(hit.transform.name == "Hotspot_12_Stove"){
			if(action == "look"){
				SetBen_Scene12(hit.transform.parent.gameObject, 0);
				SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 0, 0);
				yield return StartCoroutine(c.Says("#texts0_04840 Ein kleiner Ofen.", "Ben", ""));	
			}
			else if(action == "use"){
				// When Ben is not tied, using the stove transits to scene 13 instead of giving a
				// reply.
				if(c.GetValue("progress") < 1500 || c.GetValue("progress") >= 1600){								//Ben is not tied up anymore
					SetBen_Scene12(hit.transform.parent.gameObject, 0);
					yield return StartCoroutine(c.Transit(GameObject.Find("Scene13"), true));									//go to laboratory
				}
				else{																//Ben tied up
					SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 1, 0);
					yield return StartCoroutine(c.Says("#texts0_04895 Ich komme nicht dran.", "Ben", "tied"));	
					SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 0, 0);
				}
			}
		}
		else if(hit.transform.name == "Hotspot_12_Board"){
			if(action == "look"){
				if(c.GetValue("progress") < 1500 || c.GetValue("progress") >= 1600){								//Ben is not tied up anymore
					SetBen_Scene12(hit.transform.parent.gameObject, 0);
					yield return StartCoroutine(c.Says("#texts0_04950 Eine Tafel... mit... was soll das sein?", "Ben", ""));	
					yield return StartCoroutine(c.Says("#texts0_04955 Anatomische Zeichungen? Notizen zu Foltermethoden?", "Ben", ""));	
				}
				else{																//Ben tied up
					SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 0, 0);
					yield return StartCoroutine(c.Says("#texts0_04975 Ich kann von hier nichts sehen.", "Ben", "tied"));	
				}
			}
		}
		else if(hit.transform.name == "Hotspot_12_Curtain"){
			if(action == "look"){
				if(c.GetValue("progress") < 1500 || c.GetValue("progress") >= 1600){								//Ben is not tied up anymore
					// The curtain open object is shown only for the length of Ben's line, then
					// switched off again with a second sound.
					SetBen_Scene12(hit.transform.parent.gameObject, 0);
					sound.PlaySFX(17);
					c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_12_CurtainOpen", true, false);		//Curtain opens...
					yield return StartCoroutine(c.Says("#texts0_05000 Hinter dem Vorhang ist nichts.", "Ben", ""));	
					sound.PlaySFX(18);
					c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_12_CurtainOpen", false, false);		//... and goes again
				}
				else{																//Ben tied up
					SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 0, 0);
					yield return StartCoroutine(c.Says("#texts0_05005 Der Vorhang wird mir jetzt nicht weiter helfen.", "Ben", "tied"));	
				}
			}
			else if(action == "use"){
				if(c.GetValue("progress") < 1500 || c.GetValue("progress") >= 1600){								//Ben is not tied up anymore
					SetBen_Scene12(hit.transform.parent.gameObject, 0);
					yield return StartCoroutine(c.Says("#texts0_05010 Ich muss mich nicht verstecken.", "Ben", ""));	
				}
				else{																//Ben tied up
					SetRopedBen_Scene12(hit.transform.parent.gameObject, 1, 0, 0);
					yield return StartCoroutine(c.Says("#texts0_05110 Komme nicht dran.", "Ben", "tied"));	
				}
			}
		}
		else if(hit.transform.name == "Hotspot_12_Hook"){
			if(action == "look"){
				if(c.GetValue("progress") < 1500 || c.GetValue("progress") >= 1600){								//Ben is not tied up anymore
					SetBen_Scene12(hit.transform.parent.gameObject, 0);
					yield return StartCoroutine(c.Says("#texts0_05030 Ein Haken, der sich hoch und runter fahren lässt.", "Ben", ""));	
				}
				else{																//Ben tied up
					SetRopedBen_Scene12(hit.transform.parent.gameObject, 1, 0, 0);
					// While tied, the hook look changes its line once HookAndBowl is 1.
					if(c.GetValue("HookAndBowl") != 1){
						yield return StartCoroutine(c.Says("#texts0_05050 Ein Haken. Könnte er meine Rettung sein?", "Ben", "tied"));	
					}
					else{
						yield return StartCoroutine(c.Says("#texts0_05380 Die Schale hängt am Haken!", "Ben", "tied"));	
					}
				}
			}
			else if(action == "use"){
				if(c.GetValue("progress") < 1500 || c.GetValue("progress") >= 1600){								//Ben is not tied up anymore
					SetBen_Scene12(hit.transform.parent.gameObject, 0);
					yield return StartCoroutine(c.Says("#texts0_05090 Ich kann mit dem Haken nichts anfangen.", "Ben", ""));	
				}
				else{																//Ben tied up
					SetRopedBen_Scene12(hit.transform.parent.gameObject, 1, 0, 0);
					yield return StartCoroutine(c.Says("#texts0_05110 Komme nicht dran.", "Ben", "tied"));	
				}
			}
		}
		else if(hit.transform.name == "Hotspot_12_Exit"){						//Go back to scene 11
			if(action == "look"){
				SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 0, 0);
				yield return StartCoroutine(c.Says("#texts0_05150 Die Tür, die ich aufgebrachen hatte.", "Ben", ""));	
			}
			else if(action == "use"){
				// Only a progress of exactly 1550 keeps Ben here; any other value transits to
				// scene 11.
				if(c.GetValue("progress") != 1550){
					SetBen_Scene12(hit.transform.parent.gameObject, 0);
					yield return StartCoroutine(c.Transit(GameObject.Find("Scene11"), true));
				}
				else{
					SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 0, 0);
					yield return StartCoroutine(c.Says("#texts0_05205 Geht nicht, bin gefesselt.", "Ben", "tied"));	
				}
			}
		}
		else if(hit.transform.name == "Hotspot_12_MG_Left"){						//MG hook controls
			if(action == "use"){
				// Left moves only while MG_Hook is above 96 and subtracts 1 after the animation
				// finishes. For example, 97 becomes 96, and a further left is ignored, so this
				// control never takes the value below 96.
				if(c.GetValue("MG_Hook") > 96){
					yield return StartCoroutine(c.MG_Hook("left"));
					c.SetValue("MG_Hook", c.GetValue("MG_Hook")-1);
				}
			}
		}
		else if(hit.transform.name == "Hotspot_12_MG_Right"){						//MG hook controls
			if(action == "use"){
				// Right moves only while MG_Hook is below 103 and adds 1 after the animation
				// finishes, so this control never takes the value above 103.
				if(c.GetValue("MG_Hook") < 103){
					yield return StartCoroutine(c.MG_Hook("right"));
					c.SetValue("MG_Hook", c.GetValue("MG_Hook")+1);
				}
			}
		}
		else if(hit.transform.name == "Hotspot_12_MG_Center"){						//MG hook controls
			if(action == "use"){
				// Center does extra work at two positions only, 99 and 102. Every other position
				// just plays and awaits the center animation.
				if(c.GetValue("MG_Hook") == 99){
					// HookAndBowl is read here but not written anywhere in this method. With it at
					// 1 or more, center at 99 only plays the animation.
					if(c.GetValue("HookAndBowl") >= 1){
						yield return StartCoroutine(c.MG_Hook("center"));
					}
					else{
						// The animation is started without yield. The 1.5-second wait places the
						// sound and the bowl hotspot change 1.5 seconds after it starts.
						StartCoroutine(c.MG_Hook("center"));												//start animation
						yield return new WaitForSeconds(1.5f);
						sound.PlaySFX(22);
						c.SetHotspotState(hit.transform.parent.gameObject, "Bowl", false);
						yield return StartCoroutine(c.Says("#texts0_05380 Die Schale hängt am Haken!", "Ben", "tied"));	
					}
				}
				else if(c.GetValue("MG_Hook") == 102){
					if(c.GetValue("HookAndBowl") >= 1){
						// The test is strictly greater than 1500, so a progress of exactly 1500
						// only plays the plain center animation.
						if(c.GetValue("progress") > 1500){
							SetRopedBen_Scene12(hit.transform.parent.gameObject, 1, 0, 1);
							// The saw is looked up before the animation starts; the existing
							// comment says MG_Hook hides it, and GameObject.Find does not return
							// inactive objects.
							GameObject boneSaw = GameObject.Find("MG_12_BoneSaw");								//MG_Hook hides it
							StartCoroutine(c.MG_Hook("center"));												//start animation
							yield return new WaitForSeconds(1.0f);
							sound.PlaySFX(23);
							yield return StartCoroutine(c.Says("#texts0_05415 Eine Knochensäge!", "Ben", "tied"));	
							yield return StartCoroutine(c.AddItem(boneSaw, "Bonesaw", false));
							// Item 13 on the chains is set here. The chains' item branch cuts the
							// ropes from progress 1500 on.
							c.ChangeHotspotItem(GameObject.Find("Hotspot_12_A_Chains"), 13);
							c.SetHotspotState(hit.transform.parent.gameObject, "Bowl", false);
							c.SetHotspotState(hit.transform.parent.gameObject, "B_Remote", false);
							// The minigame is closed, and awaited, before Ben's pose is reset.
							yield return StartCoroutine(QuitMGHook(hit));
							SetRopedBen_Scene12(hit.transform.parent.gameObject, 1, 0, 0);
						}
						else{
							yield return StartCoroutine(c.MG_Hook("center"));
						}
					}
					else if(c.GetValue("progress") > 1500){
						StartCoroutine(c.MG_Hook("center"));												//start animation
						yield return new WaitForSeconds(1.0f);
						SetRopedBen_Scene12(hit.transform.parent.gameObject, 1, 1, 1);
						yield return StartCoroutine(c.Says("#texts0_05480 Ich komme fast an den Haken ran.", "Ben", "tied"));	
						SetRopedBen_Scene12(hit.transform.parent.gameObject, 0, 1, 0);
					}
					else{
						yield return StartCoroutine(c.MG_Hook("center"));
					}
				}
				else{
					yield return StartCoroutine(c.MG_Hook("center"));
				}
			}
		}
		else if(hit.transform.name == "Hotspot_12_MG_Quit"){						//MG hook controls
			if(action == "use"){
				// The quit control only closes the minigame through QuitMGHook.
				yield return StartCoroutine(QuitMGHook(hit));
			}
		}
	}
}
