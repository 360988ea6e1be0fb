/*
 * Handles look and use actions on the hotspots of scenes 3-2, 3-3 and 3-4, and hands page 4
 * hotspots to per-scene handlers by their parent's name. Each handler compares the hotspot name
 * and the action string, speaks through c, and reads or writes story values with c.GetValue and
 * c.SetValue, such as whereIsDanny, MGGymProgress, MatWagonLeft and the food values. Scene objects
 * and hotspots are switched by name on the hotspot's parent scene. Ben's pose is changed through
 * the SetBen_ helpers, which keep the current pose number in the shared value OldCharPos.
 */
using UnityEngine;
using System.Collections;

public partial class Texts : MonoBehaviour
{
	
	
	
	// 3-2
	public IEnumerator Scene32Texts (GameObject hit, string action)
	{
		// Each branch places Ben first with SetBen_Scene32 on the hotspot's parent scene, then
		// acts; for the crows any action other than look only moves Ben.
		if (hit.transform.name == "Hotspot_32_Crows") {
			SetBen_Scene32 (hit.transform.parent.gameObject, 0);
			if (action == "look")
				yield return StartCoroutine (c.Says ("#texts0_10965 Die Schule ist großer Fan der Crows. Sie spielen heute Abend.", "Ben", ""));
		} else if (hit.transform.name == "Hotspot_32_Window") {
			SetBen_Scene32 (hit.transform.parent.gameObject, 4);
			if (action == "look") {
				if (c.GetValue ("GraffitiDemolition") != 1 && !c.HasItem ("Colors"))
					yield return StartCoroutine (c.Says ("#texts0_11000 Direkt vor dem Fenster stehen ein paar Farbeimer auf dem Dach.", "Ben", ""));
				else
					yield return StartCoroutine (c.Says ("#texts0_11060 Ich habe keinen Grund mehr aus dem Fenster zu klettern.", "Ben", ""));
			} 
			else {
				// This else covers every action except look, not only use.
				if (c.GetValue ("GraffitiDemolition") != 1 && !c.HasItem ("Colors")) {
					yield return StartCoroutine (c.Says ("#texts0_11030 Ich sollte von hier problemlos auf das Gerüst draußen klettern können.", "Ben", ""));
					// Set before the Transit, so the value is already 1 when Scene31 is entered.
					c.SetValue ("BenComingThroughTheWindow", 1);
					yield return StartCoroutine (c.Transit (GameObject.Find ("Scene31"), true));
				} else
					yield return StartCoroutine (c.Says ("#texts0_11060 Ich habe keinen Grund mehr aus dem Fenster zu klettern.", "Ben", ""));
			}
		} else if (hit.transform.name == "Hotspot_32_Paintings") {
			SetBen_Scene32 (hit.transform.parent.gameObject, 0);
			if (action == "look") {
				yield return StartCoroutine (c.Says ("#texts0_11105 Bäume, Autos, Häuser - und hier eins mit gestreiften Klecksen, das muss von Danny sein.", "Ben", ""));
				// Danny code 1
				if (c.GetValue ("whereIsDanny") < 5) {
					if (c.GetValue ("whereIsDanny") == 1) {
						yield return StartCoroutine (c.Says ("#texts0_15940 Und hier steht auch, was ich wissen muss: 'Daniel, 2b'.", "Ben", ""));
						c.SetValue ("whereIsDanny", 2);
					} else if (c.GetValue ("whereIsDanny") == 2)
						yield return StartCoroutine (c.Says ("#texts0_15940 Und hier steht auch, was ich wissen muss: 'Daniel, 2b'.", "Ben", ""));
				}
			}
		} else if (hit.transform.name == "Hotspot_32_Schedule") {
			if (action == "look") {
				SetBen_Scene32 (hit.transform.parent.gameObject, 2);
				yield return StartCoroutine (c.Says ("#texts0_11145 Durch den Umbau stehen hier einige Raumänderungen am schwarzen Brett.", "Ben", ""));
			} 
			else if (action == "use") {
                // Set before Ben moves to Scene33, where Page3Schedule reacts to the clip placed
                // on the plan.
                c.SetValue("BenAtThePlan", 1);
				SetBen_Scene32 (hit.transform.parent.gameObject, 2);
				yield return new WaitForSeconds (0.5f);
				yield return StartCoroutine (c.Transit (GameObject.Find ("Scene33"), true));
			}
		} else if (hit.transform.name == "Hotspot_32_Phone") {
			if (action == "look") {
				SetBen_Scene32 (hit.transform.parent.gameObject, 0);
				yield return StartCoroutine (c.Says ("#texts0_11220 Ob das Telefon noch geht?", "Ben", ""));
			} else if (action == "use") {
				// One sfx before Ben's first line and another before each of the three following
				// ones; the numbers index sound.sfx.
				sound.PlaySFX (42);
				SetBen_Scene32 (hit.transform.parent.gameObject, 1);
				yield return StartCoroutine (c.Says ("#texts0_11250 Ich werde versuchen, Sarah zu erreichen.", "Ben", ""));
				sound.PlaySFX (43);
				yield return StartCoroutine (c.Says ("#texts0_11260 ...", "Ben", ""));
				sound.PlaySFX (43);
				yield return StartCoroutine (c.Says ("#texts0_11265 Komm schon, geh ran...", "Ben", ""));
				sound.PlaySFX (43);
				yield return StartCoroutine (c.Says ("#texts0_11270 Verdammt.", "Ben", ""));
			}
		} else if (hit.transform.name == "Hotspot_32_Exit") {
			SetBen_Scene32 (hit.transform.parent.gameObject, 0);
			if (action == "look")
				yield return StartCoroutine (c.Says ("#texts0_11310 Die Treppe führt nach draußen.", "Ben", ""));
			else if (action == "use")
				yield return StartCoroutine (c.Transit (GameObject.Find ("Scene31"), true));
		} else if (hit.transform.name == "Hotspot_32_Door2") {
			// Ben moves to pose 3 on any action; only look adds a line.
			SetBen_Scene32 (hit.transform.parent.gameObject, 3);
			if (action == "look") {
				yield return StartCoroutine (c.Says ("#texts0_11370 Ich sehe Danny nicht.", "Ben", ""));
			}
		}
	}
	
	
	// Scene 33:
	public IEnumerator Scene33Texts (GameObject hit, string action)
	{
		// Runs for every hotspot and action in Scene33 before the name checks, using the
		// three-argument form of SetDynamicObject.
		c.SetDynamicObject (hit.transform.parent.gameObject, "Char_Ben_33_Invisible", true);
		if (hit.transform.name == "Hotspot_33_Classes") {
			if (action == "look") {
				
				// whereIsDanny below 2: Ben forgets the class and the value becomes 1, even from
				// 0; 2 or 3: the class line; 4 or more: the gym line. Example: 0 here gives 1, the
				// Scene32 paintings then give 2, room 8 on the plan gives 4.
				if (c.GetValue ("whereIsDanny") < 4) {
					if (c.GetValue ("whereIsDanny") < 2) {
						yield return StartCoroutine (c.Says ("#texts0_11450 In welche Klasse geht Danny doch gleich?", "Ben", ""));
						yield return StartCoroutine (c.Says ("#texts0_11455 Verdammt, ich hab's vergessen...", "Ben", ""));
						yield return StartCoroutine (c.Says ("#texts0_11460 Scheiße!", "Ben", ""));
						c.SetValue ("whereIsDanny", 1);
					} else {
						yield return StartCoroutine (c.Says ("#texts0_11485 Danny ist in der Klasse 2b...", "Ben", ""));
					}
				} else {
					yield return StartCoroutine (c.Says ("#texts0_11510 Die Klasse 2b hat heute in der Turnhalle Unterricht.", "Ben", ""));
				}
			}
		} else if (hit.transform.name == "Hotspot_33_Hint1") {
			if (action == "look") {
				yield return StartCoroutine (c.Says ("#texts0_11550 Der Südflügel ist heute wohl geschlossen.", "Ben", ""));
			}
		} else if (hit.transform.name == "Hotspot_33_Schedule") {
			if (action == "look") {
				// Looking only explains the plan; placing the clip is handled by Page3Schedule.
				yield return StartCoroutine (c.Says ("#texts0_11585 Es gibt vier Gebäudeteile.", "Ben", ""));
				yield return StartCoroutine (c.Says ("#texts0_11590 Ich stecke einfach die Büroklammer an den Raum, in dem Danny sein muss.", "Ben", ""));
			}
		}
	}
	
	/// <summary>
	/// Swaps Ben's pose in Scene34: switches off the object for the number stored in OldCharPos,
	/// switches on the one for newCharPos, and stores it. Numbers 1 to 8 have their own objects,
	/// any other (0 included) means Char_Ben_34_Idle. An equal number does nothing. Example:
	/// OldCharPos 0 and newCharPos 2 turn Idle off, Worker on, and store 2.
	/// </summary>
	void SetBen_Scene34 (GameObject scene, int newCharPos)
	{
		// OldCharPos is one value shared with SetBen_Scene41, so a number left by another scene is
		// read with this scene's names.
		if (newCharPos != c.GetValue ("OldCharPos")) {
			// Setze alte Position auf false und neue auf true
			switch (c.GetValue ("OldCharPos")) {
			case 1:
				c.SetDynamicObject (scene, "Char_Ben_34_LockerRoom", false);
				break;
			case 2:
				c.SetDynamicObject (scene, "Char_Ben_34_Worker", false);
                 
				break;
			case 3:
				c.SetDynamicObject (scene, "Char_Ben_34_Hall", false);
				break;
			case 4:
				c.SetDynamicObject (scene, "Char_Ben_34_Right", false);
				break;
			case 5:
				c.SetDynamicObject (scene, "Char_Ben_34_Left", false);
				break;
			case 6:
				c.SetDynamicObject (scene, "Char_Ben_34_Danny", false);
				break;
			case 7:
				c.SetDynamicObject (scene, "Char_Ben_34_HallToRight", false);
				break;
			case 8:
				c.SetDynamicObject (scene, "Char_Ben_34_HallToLeft", false);
				break;
			default:
				c.SetDynamicObject (scene, "Char_Ben_34_Idle", false);
				break;
			}
			
			// Logged before the store below, so it shows the old number.
			Debug.Log ("Ben moves from Position " + c.GetValue ("OldCharPos") + " to Position " + newCharPos);
			// new position
			switch (newCharPos) {
			case 1:
				c.SetDynamicObject (scene, "Char_Ben_34_LockerRoom", true);
				break;
			case 2:
				c.SetDynamicObject (scene, "Char_Ben_34_Worker", true);
				break;
			case 3:
				c.SetDynamicObject (scene, "Char_Ben_34_Hall", true);
				break;
			case 4:
				c.SetDynamicObject (scene, "Char_Ben_34_Right", true);
				break;
			case 5:
				c.SetDynamicObject (scene, "Char_Ben_34_Left", true);
				break;
			case 6:
				c.SetDynamicObject (scene, "Char_Ben_34_Danny", true);
				break;
			case 7:
				c.SetDynamicObject (scene, "Char_Ben_34_HallToRight", true);
				break;
			case 8:
				c.SetDynamicObject (scene, "Char_Ben_34_HallToLeft", true);
				break;
			default:
				c.SetDynamicObject (scene, "Char_Ben_34_Idle", true);
				break;
			}
			// Stored only after both switches, so the first switch always used the previous
			// number.
			c.SetValue ("OldCharPos", newCharPos);
		}
	}
	
	// gym 3-4
	public IEnumerator Scene34Texts (GameObject hit, string action)
	{
		if (hit.transform.name == "Hotspot_34_Worker") {
			if (action == "look") {
				// Looking sets pose 0, which maps to Char_Ben_34_Idle.
				SetBen_Scene34 (hit.transform.parent.gameObject, 0);
				yield return StartCoroutine (c.Says ("#texts0_11940 Der Bauarbeiter verputzt die Wand.", "Ben", ""));
			} else if (action == "use") {
				// Ben goes to pose 2, the worker swaps from working to idle, and the
				// SchoolGymWorker dialog starts unawaited, so this coroutine ends while it runs.
				SetBen_Scene34 (hit.transform.parent.gameObject, 2);
				yield return StartCoroutine (c.Says ("#texts0_11970 Hey Sie!", "Ben", ""));
				c.SetDynamicObject (hit.transform.parent.gameObject, "Char_Worker_34_Working", false);
				c.SetDynamicObject (hit.transform.parent.gameObject, "Char_Worker_34_Idle", true);
				yield return StartCoroutine (c.SaysLeft ("#texts0_11985 Häh?", "Worker", ""));
				StartCoroutine (StartDialog ("SchoolGymWorker"));
			}
		}
		
		// Starts a new if chain rather than an else if; hotspot names differ, so at most one
		// branch of the two chains runs.
		if (hit.transform.name == "Hotspot_34_Hall1") {
			if (action == "look") {
				yield return StartCoroutine (c.Says ("#texts0_12025 Das dürfte die Turnhalle sein.", "Ben", ""));
			} else if (action == "use") {
				// MGGymProgress below 1: the worker blocks the way. From 1 upward the door opens,
				// the hall hotspots change and the value becomes 2. Example: 0 gives the warning;
				// 1 opens the door.
				if (c.GetValue ("MGGymProgress") < 1) {
					SetBen_Scene34 (hit.transform.parent.gameObject, 2);
					c.SetDynamicObject (hit.transform.parent.gameObject, "Char_Worker_34_Working", false);
					c.SetDynamicObject (hit.transform.parent.gameObject, "Char_Worker_34_Idle", true);
					yield return StartCoroutine (c.SaysLeft ("#texts0_12070 Stop! Das ist 'ne Baustelle!", "Worker", ""));
					yield return StartCoroutine (c.SaysLeft ("#texts0_12075 Hier darf niemand durch.", "Worker", ""));
					// After the warning Ben returns to pose 0 and the worker to working, undoing
					// the changes made for the warning.
					SetBen_Scene34 (hit.transform.parent.gameObject, 0);
					c.SetDynamicObject (hit.transform.parent.gameObject, "Char_Worker_34_Working", true);
					c.SetDynamicObject (hit.transform.parent.gameObject, "Char_Worker_34_Idle", false);
				} else {
					SetBen_Scene34 (hit.transform.parent.gameObject, 3);
					c.SetDynamicObject (hit.transform.parent.gameObject, "Obj_34_DoorOpen", true);
					// sfx 41 plays as the door object appears, 0.3 seconds before the hotspots
					// change.
					sound.PlaySFX (41);
					yield return new WaitForSeconds (0.3f);
					// Hall1 goes off so this branch cannot run again through it; the locker rooms,
					// both side rooms, the boy and the coach become usable.
					c.SetHotspotState (hit.transform.parent.gameObject, "Hall1", false);
					c.SetHotspotState (hit.transform.parent.gameObject, "LockerRooms", true);
					c.SetHotspotState (hit.transform.parent.gameObject, "RoomLeft", true);
					c.SetHotspotState (hit.transform.parent.gameObject, "RoomRight", true);
					c.SetHotspotState (hit.transform.parent.gameObject, "Boy", true);
					c.SetHotspotState (hit.transform.parent.gameObject, "Coach", true);
					yield return StartCoroutine (c.Says ("#texts0_12165 Hm, Danny ist nicht hier.", "Ben", ""));
					yield return StartCoroutine (c.Says ("#texts0_12170 Er muss in einem der Nebenräume sein.", "Ben", ""));
					
					c.SetDynamicObject (hit.transform.parent.gameObject, "Obj_34_Roof_LeftTop", false);
					c.SetDynamicObject (hit.transform.parent.gameObject, "Obj_34_Roof_Right", false);
					
					
					c.SetValue ("MGGymProgress", 2);
					// MatWagonLeft 0 makes RoomRight use let Ben in and RoomLeft use start the
					// CoachKley cutscene; with 1 the two sides swap.
					c.SetValue ("MatWagonLeft", 0);
				}
			}
		} else if (hit.transform.name == "Hotspot_34_LockerRooms") {
			// Ben takes pose 1 for any action on the locker rooms.
			SetBen_Scene34 (hit.transform.parent.gameObject, 1);
			if (action == "look")
				yield return StartCoroutine (c.Says ("#texts0_12245 Hier sind mehrere Umkleideräume für die Schüler.", "Ben", ""));
			else if (action == "use") {
				// BoyWantsFood below 1: a general search, and the first time also the Lunch item
				// with GotFoodForBoy set to 1, so later searches give nothing more.
				if (c.GetValue ("BoyWantsFood") < 1) {
					yield return StartCoroutine (c.Says ("#texts0_12275 Jacken, Taschen, Brotdosen, Schuhe - nichts, das mir dabei hilft, Danny zu finden.", "Ben", ""));
					if (c.GetValue ("GotFoodForBoy") != 1) {
						yield return StartCoroutine (c.Says ("#texts0_12350 Hier in der Jackentasche ist ein Schokoriegel.", "Ben", ""));
						yield return StartCoroutine (c.AddItem (hit, "Lunch", false));
						c.SetValue ("GotFoodForBoy", 1);
					}
				} else {
					// looked @ boy in 3-4 + food not yet found:
					if (c.GetValue ("GotFoodForBoy") != 1) {
						// FoundFood picks the line and its next value: 0 gives a sandwich and 1, 1
						// a chocolate bar and 2, 2 a sandwich and 3, 3 a muesli bar and 2 again.
						// Any other value gives no line, but Lunch is still added below.
						if (c.GetValue ("FoundFood") < 1) {
							yield return StartCoroutine (c.Says ("#texts0_12315 Hier wird sich doch was zu essen finden lassen...", "Ben", ""));
							yield return StartCoroutine (c.Says ("#texts0_12320 Ah, hier. Eine Lunchbox mit einem Sandwich.", "Ben", ""));
							yield return StartCoroutine (c.Says ("#texts0_12325 Sorry, kleiner Besitzer.", "Ben", ""));
							c.SetValue ("FoundFood", 1);
						} else if (c.GetValue ("FoundFood") == 1) {
							yield return StartCoroutine (c.Says ("#texts0_12350 Hier in der Jackentasche ist ein Schokoriegel.", "Ben", ""));
							c.SetValue ("FoundFood", 2);
						} else if (c.GetValue ("FoundFood") == 2) { 
							yield return StartCoroutine (c.Says ("#texts0_12375 Noch ein Sandwich.", "Ben", ""));
							c.SetValue ("FoundFood", 3);
						} else if (c.GetValue ("FoundFood") == 3) {
							yield return StartCoroutine (c.Says ("#texts0_12400 Ein Müsliriegel. Wenigstens halbwegs gesund.", "Ben", ""));
							c.SetValue ("FoundFood", 2);
						}
						
						c.SetValue ("GotFoodForBoy", 1);
						// The item is added after GotFoodForBoy is set, the reverse of the order
						// in the branch above.
						yield return StartCoroutine (c.AddItem (hit, "Lunch", false));
					} else {
						// Once GotFoodForBoy is 1, searching only says Ben already has food.
						yield return StartCoroutine (c.Says ("#texts0_12435 Ich hab schon was für den kleinen Vielfraß.", "Ben", ""));
					}
				}
				
			}
		} else if (hit.transform.name == "Hotspot_34_RoomRight") {
			if (action == "look") {
				yield return StartCoroutine (c.Says ("#texts0_12480 Da müssten weitere Räume sein.", "Ben", ""));
			} else if (action == "use") {
				
				// MatWagonLeft 1: the CoachKley cutscene runs and is awaited. Otherwise Ben
				// enters: pose 7, half a second, pose 4, MGGymProgress 3, RoomLeft on, RoomRight
				// off and RoomRightLook on so the room can still be looked at.
				if (c.GetValue ("MatWagonLeft") == 1) {
					SetBen_Scene34 (hit.transform.parent.gameObject, 7);
					yield return StartCoroutine (StartCutscene ("CoachKley"));
				} else {
					SetBen_Scene34 (hit.transform.parent.gameObject, 7);
					
					// The half-second wait lets pose 7 show before pose 4.
					yield return new WaitForSeconds (0.5f);
					SetBen_Scene34 (hit.transform.parent.gameObject, 4);
					
					
					c.SetValue ("MGGymProgress", 3);
					c.SetHotspotState (hit.transform.parent.gameObject, "RoomLeft", true);
					c.SetHotspotState (hit.transform.parent.gameObject, "RoomRight", false);
					c.SetHotspotState (hit.transform.parent.gameObject, "RoomRightLook", true);
					
					// Spoken after the hotspot changes, so they are in place while the line shows.
					yield return StartCoroutine (c.Says ("#texts0_12555 Hier ist niemand.", "Ben", ""));
				}
				
			}
		} else if (hit.transform.name == "Hotspot_34_RoomRightLook") {
			// Look only; it sets pose 4, the same pose Ben gets on entering the right room.
			if (action == "look") {
				SetBen_Scene34 (hit.transform.parent.gameObject, 4);
				yield return StartCoroutine (c.Says ("#texts0_12555 Hier ist niemand.", "Ben", ""));
			}
		} else if (hit.transform.name == "Hotspot_34_RoomLeft") {
			if (action == "look") {
				yield return StartCoroutine (c.Says ("#texts0_12595 Da müssten weitere Räume sein.", "Ben", ""));
			} else if (action == "use") {
				
				// The reverse of RoomRight: with MatWagonLeft other than 1 the coach cutscene
				// runs; with 1 Ben gets in, MGGymProgress becomes 4 and Hall2 opens.
				if (c.GetValue ("MatWagonLeft") != 1) {
					SetBen_Scene34 (hit.transform.parent.gameObject, 8);
					c.SetHotspotState (hit.transform.parent.gameObject, "RoomRightLook", false);
					yield return StartCoroutine (StartCutscene ("CoachKley"));
				} else {
					SetBen_Scene34 (hit.transform.parent.gameObject, 8);
					yield return new WaitForSeconds (0.5f);
					SetBen_Scene34 (hit.transform.parent.gameObject, 5);
					c.SetValue ("MGGymProgress", 4);
					c.SetHotspotState (hit.transform.parent.gameObject, "RoomLeft", false);
					c.SetHotspotState (hit.transform.parent.gameObject, "RoomRight", true);
					c.SetHotspotState (hit.transform.parent.gameObject, "Hall2", true);
					c.SetHotspotState (hit.transform.parent.gameObject, "RoomRightLook", false);
					// Two roof objects go and the sitting kids appear, as two other roof objects
					// did when the hall was opened.
					c.SetDynamicObject (hit.transform.parent.gameObject, "Obj_34_Roof_Field", false);
					c.SetDynamicObject (hit.transform.parent.gameObject, "Obj_34_Roof_LeftBottom", false);
					c.SetDynamicObject (hit.transform.parent.gameObject, "Obj_34_KidsSitting", true);
					yield return StartCoroutine (c.Says ("#texts0_12690 Gut, der Coach hat mich nicht gesehen.", "Ben", ""));
				}
			}
		} else if (hit.transform.name == "Hotspot_34_Hall2") {
			if (action == "look") {
				yield return StartCoroutine (c.Says ("#texts0_12730 Eine weitere kleine Turnhalle. Ob Danny dort Unterricht hat?", "Ben", ""));
			} else if (action == "use") {
				// Hall2 is switched off and the Danny hotspot and object are switched on, so the
				// next step is to use Danny.
				SetBen_Scene34 (hit.transform.parent.gameObject, 6);
				c.SetHotspotState (hit.transform.parent.gameObject, "Hall2", false);
				c.SetHotspotState (hit.transform.parent.gameObject, "Danny", true);
				c.SetDynamicObject (hit.transform.parent.gameObject, "Char_Danny_34_Idle", true);
			}
		} else if (hit.transform.name == "Hotspot_34_Coach") {
			if (action == "look") {
				yield return StartCoroutine (c.Says ("#texts0_12805 Das muss Coach Kley sein.", "Ben", ""));
			} else if (action == "use") {
				// Talking to the coach or the boy resets the side-room hotspots: both rooms on,
				// RoomRightLook off.
				SetBen_Scene34 (hit.transform.parent.gameObject, 3);
				c.SetHotspotState (hit.transform.parent.gameObject, "RoomLeft", true);
				c.SetHotspotState (hit.transform.parent.gameObject, "RoomRight", true);
				c.SetHotspotState (hit.transform.parent.gameObject, "RoomRightLook", false);
				yield return StartCoroutine (c.Says ("#texts0_12840 Mr. Kley?", "Ben", ""));
				c.SetDynamicObject (hit.transform.parent.gameObject, "Char_Coach_34_Idle", true, true);
				yield return StartCoroutine (c.SaysLeft ("#texts0_12850 Sie haben hier nichts zu suchen! Raus!", "Coach", ""));
				// Set before the SchoolGymCoach dialog starts unawaited.
				c.SetValue ("OneTimeCoachClay", 1);
				StartCoroutine (StartDialog ("SchoolGymCoach"));
				
			}
		} else if (hit.transform.name == "Hotspot_34_Boy") {
			if (action == "look") {
				yield return StartCoroutine (c.Says ("#texts0_12890 Der Junge nimmt nicht am Sportunterricht teil.", "Ben", ""));
			} else if (action == "use") {
				SetBen_Scene34 (hit.transform.parent.gameObject, 3);
				c.SetHotspotState (hit.transform.parent.gameObject, "RoomLeft", true);
				c.SetHotspotState (hit.transform.parent.gameObject, "RoomRight", true);
				c.SetHotspotState (hit.transform.parent.gameObject, "RoomRightLook", false);
				yield return StartCoroutine (c.Says ("#texts0_12925 Hey, Junge.", "Ben", ""));
				// The boy's object is shown with the four-argument form before he answers;
				// SchoolGymBoy then starts unawaited.
				c.SetDynamicObject (hit.transform.parent.gameObject, "Char_Boy_34_Idle", true, true);
				yield return StartCoroutine (c.SaysLeft ("#texts0_12935 J-ja?", "Boy", ""));
				StartCoroutine (StartDialog ("SchoolGymBoy"));
				
			}
		} else if (hit.transform.name == "Hotspot_34_Danny") {
			if (action == "look") {
				yield return StartCoroutine (c.Says ("#texts0_12975 Danny! Ich hab ihn gefunden!", "Ben", ""));
			} else if (action == "use") {
				SetBen_Scene34 (hit.transform.parent.gameObject, 6);
				yield return StartCoroutine (c.Says ("#texts0_13000 Danny!", "Ben", ""));
				yield return StartCoroutine (c.SaysLeft ("#texts0_13005 Dad?", "Danny", ""));
				yield return StartCoroutine (c.Says ("#texts0_13010 Gut, dass ich dich gefunden habe!", "Ben", ""));
				yield return StartCoroutine (c.Says ("#texts0_13015 Wir gehen heute zu Fuß nachhause, ok? Komm mit.", "Ben", ""));
				// whereIsDanny 5 ends the Danny hints: the Scene32 paintings skip their check and
				// Hotspot_33_Classes keeps the gym line.
				c.SetValue ("progress", 1200);
				c.SetValue ("whereIsDanny", 5);
				// Scene34 is deactivated before the Transit to Scene31, the same order Page5Dialog
				// uses.
				c.DeactivateScene ("Scene34");
				yield return StartCoroutine (c.Transit (GameObject.Find ("Scene31"), true));
			}
		} else if (hit.transform.name == "Hotspot_34_Exit") {
			// Only use leaves; looking at the exit does nothing here.
			if (action == "use") {
				yield return StartCoroutine (c.Transit (GameObject.Find ("Scene31"), true));
			}
		}
		
	}
	
	// Scenario 4-1
	public IEnumerator Page4Texts (GameObject hit, string action)
	{
		// Dispatches by the hotspot's parent scene name and awaits the handler; a parent other
		// than Scene41 to Scene45 does nothing.
		if (hit.transform.parent.name == "Scene41") {
			yield return StartCoroutine (Scene41Texts (hit, action));
		} else if (hit.transform.parent.name == "Scene42") {
			yield return StartCoroutine (Scene42Texts (hit, action));
		} else if (hit.transform.parent.name == "Scene43") {
			yield return StartCoroutine (Scene43Texts (hit, action));
		} else if (hit.transform.parent.name == "Scene44") {
			yield return StartCoroutine (Scene44Texts (hit, action));
		} else if (hit.transform.parent.name == "Scene45") {
			yield return StartCoroutine (Scene45Texts (hit, action));
		}
	}
	
	/// <summary>
	/// Same swap as SetBen_Scene34, with twelve poses and Char_Ben_41_Idle for any other number.
	/// Unlike it, an equal number is not ignored: the current pose's object is set again with a
	/// fourth argument true.
	/// </summary>
	void SetBen_Scene41 (GameObject scene, int newCharPos)
	{
		if (newCharPos != c.GetValue ("OldCharPos")) {
			switch (c.GetValue ("OldCharPos")) {
			case 1:
				c.SetDynamicObject (scene, "Char_Ben_41_Couch", false);
				break;
			case 2:
				c.SetDynamicObject (scene, "Char_Ben_41_Door", false);
				break;
			case 3:
				c.SetDynamicObject (scene, "Char_Ben_41_Phone", false);
				break;
			case 4:
				c.SetDynamicObject (scene, "Char_Ben_41_Phone2", false);
				break;
			case 5:
				c.SetDynamicObject (scene, "Char_Ben_41_Table", false);
				break;
			case 6:
				c.SetDynamicObject (scene, "Char_Ben_41_Left", false);
				break;
			case 7:
				c.SetDynamicObject (scene, "Char_Ben_41_Right", false);
				break;
			case 8:
				c.SetDynamicObject (scene, "Char_Ben_41_Sit", false);
				break;
			case 9:
				c.SetDynamicObject (scene, "Char_Ben_41_Fridge", false);
				break;
			case 10:
				c.SetDynamicObject (scene, "Char_Ben_41_Embrace", false);
				break;
			case 11:
				c.SetDynamicObject (scene, "Char_Ben_41_Arrival", false);
				break;
			case 12:
				c.SetDynamicObject (scene, "Char_Ben_41_KissGoodbye", false);
				break;
			default:
				c.SetDynamicObject (scene, "Char_Ben_41_Idle", false);
				break;
			}
			
			Debug.Log ("Ben moves from Position " + c.GetValue ("OldCharPos") + " to Position " + newCharPos);
			// new position
			switch (newCharPos) {
			case 1:
				c.SetDynamicObject (scene, "Char_Ben_41_Couch", true);
				break;
			case 2:
				c.SetDynamicObject (scene, "Char_Ben_41_Door", true);
				break;
			case 3:
				c.SetDynamicObject (scene, "Char_Ben_41_Phone", true);
				break;
			case 4:
				c.SetDynamicObject (scene, "Char_Ben_41_Phone2", true);
				break;
			case 5:
				c.SetDynamicObject (scene, "Char_Ben_41_Table", true);
				break;
			case 6:
				c.SetDynamicObject (scene, "Char_Ben_41_Left", true);
				break;
			case 7:
				c.SetDynamicObject (scene, "Char_Ben_41_Right", true);
				break;
			case 8:
				c.SetDynamicObject (scene, "Char_Ben_41_Sit", true);
				break;
			case 9:
				c.SetDynamicObject (scene, "Char_Ben_41_Fridge", true);
				break;
			case 10:
				c.SetDynamicObject (scene, "Char_Ben_41_Embrace", true);
				break;
			case 11:
				c.SetDynamicObject (scene, "Char_Ben_41_Arrival", true);
				break;
			case 12:
				c.SetDynamicObject (scene, "Char_Ben_41_KissGoodbye", true);
				break;
			default:
				c.SetDynamicObject (scene, "Char_Ben_41_Idle", true);
				break;
			}
			c.SetValue ("OldCharPos", newCharPos);
		} else {
			// Reached when newCharPos equals OldCharPos; OldCharPos is left as it is.
			switch (newCharPos) {
			case 1:
				c.SetDynamicObject (scene, "Char_Ben_41_Couch", true, true);
				break;
			case 2:
				c.SetDynamicObject (scene, "Char_Ben_41_Door", true, true);
				break;
			case 3:
				c.SetDynamicObject (scene, "Char_Ben_41_Phone", true, true);
				break;
			case 4:
				c.SetDynamicObject (scene, "Char_Ben_41_Phone2", true, true);
				break;
			case 5:
				c.SetDynamicObject (scene, "Char_Ben_41_Table", true, true);
				break;
			case 6:
				c.SetDynamicObject (scene, "Char_Ben_41_Left", true, true);
				break;
			case 7:
				c.SetDynamicObject (scene, "Char_Ben_41_Right", true, true);
				break;
			case 8:
				c.SetDynamicObject (scene, "Char_Ben_41_Sit", true, true);
				break;
			case 9:
				c.SetDynamicObject (scene, "Char_Ben_41_Fridge", true, true);
				break;
			case 10:
				c.SetDynamicObject (scene, "Char_Ben_41_Embrace", true, true);
				break;
			case 11:
				c.SetDynamicObject (scene, "Char_Ben_41_Arrival", true, true);
				break;
			case 12:
				c.SetDynamicObject (scene, "Char_Ben_41_KissGoodbye", true, true);
				break;
			default:
				c.SetDynamicObject (scene, "Char_Ben_41_Idle", true, true);
				break;
			}
		}
	}
	
}
