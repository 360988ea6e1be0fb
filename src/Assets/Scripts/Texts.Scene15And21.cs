/*
 * Routes player actions ("look", "use", "item") on scene 15 and scene 21 hotspots to coroutines
 * that chain spoken lines, sounds, waits and scene transitions. It also dispatches page-2 hotspots
 * to per-scene handlers by the name of the hotspot's parent object. Each handler picks its branch
 * from the exact hotspot name and action string. It then reads and writes named values such as
 * MG3_Screw, MGFoundRedKite and progress, which remember puzzle stages between calls. The three
 * minigame panels follow one pattern: switch the normal hotspots off, open the panel, switch its
 * own hotspots on, and undo all of that on quit or success. A value written in one handler, such
 * as progress 1850, gates a branch in another.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public partial class Texts : MonoBehaviour {
	
	/// <summary>
	/// Each branch waits on every Says coroutine before its next step, so any state change after a
	/// spoken line happens only once that line has finished.
	/// </summary>
	public IEnumerator Scene15Texts(GameObject hit, string action)
	{	
		// Runs for every scene 15 hotspot before any name test, so it applies even when no branch
		// below matches.
		c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_15_Invisible", true, true);
		
		if(hit.transform.name == "Hotspot_15_House"){

			//GO BACK HOME
			if (action == "look"){
				yield return StartCoroutine(c.Says("#texts0_07040 Der Weg zurück zum Keller.", "Ben", ""));
			}
			else if (action == "use"){
				// Leaving for Scene14 resets nothing here; puzzle values such as MG3_Screw keep
				// their stage.
				yield return StartCoroutine(c.Transit(GameObject.Find("Scene14"), true));
			}
		}
		
		// THE WAY TO TOWN
		if(hit.transform.name == "Hotspot_15_City"){
			if(action == "look")
			{
				yield return StartCoroutine(c.Says("#texts0_24540 Ich bin hier irgendwo außerhalb der Stadt", "Ben", ""));
			}
			
		}
		
		// THE CAR
		else if(hit.transform.name == "Hotspot_15_Car"){
			if (action == "look"){
				yield return StartCoroutine(c.Says("#texts0_07095 Ein Auto! Meine Rettung!", "Ben", ""));
			}
			else if (action == "use"){
				// The code treats MG3_Screw as the stage of the ignition puzzle: 0 untouched, 1
				// screwdriver stuck in the lock, 2 hole shown and screwdriver back in the
				// inventory, 3 screwdriver seated again. Below 3 the car cannot be driven.
				if (c.GetValue("MG3_Screw") < 3) {
					// In this file carWindowBroken is only ever written as 1, by the item branch
					// below, so until an item is used on the car this path plays the locked
					// message.
					if (c.GetValue("carWindowBroken") < 1) {
						sound.PlaySFX(28);
						yield return StartCoroutine(c.Says("#texts0_07140 Das ist das einzige Auto weit und breit. Und es ist verschlossen.", "Ben", ""));
					}
					else {
						yield return StartCoroutine(c.Says("#texts0_07160 Dann wollen wir mal sehen...", "Ben", ""));
						c.inMinigame = true;
						// The panel is opened before its hotspots are set. The hotspots must be
						// rebuilt to match the layout the item handlers below left for the current
						// stage, or reopening the panel would show the wrong objects.
						yield return StartCoroutine(c.ExtraPanel("EP_MG3", true));
						c.SetHotspotState(hit.transform.parent.gameObject, "EP_Cable", true);
						c.SetHotspotState(hit.transform.parent.gameObject, "EP_Screw", true);
						// Example: at stage 1 the lock is hidden and the stuck screwdriver is
						// shown. At stage 2 EP_Lock and MG_Hole are shown and EP_Screwdriver is
						// hidden, the same layout the screwdriver item branch leaves behind.
						if (c.GetValue("MG3_Screw") == 1) {
							c.SetHotspotState(hit.transform.parent.gameObject, "EP_Lock", false);
							c.SetHotspotState(hit.transform.parent.gameObject, "EP_Screwdriver", true);
							c.SetDynamicObject(hit.transform.parent.gameObject, "MG_Screwdriver", true, false);
						}
						else if  (c.GetValue("MG3_Screw") == 2) {
							c.SetHotspotState(hit.transform.parent.gameObject, "EP_Lock", true);
							c.SetHotspotState(hit.transform.parent.gameObject, "EP_Screwdriver", false);
							c.SetDynamicObject(hit.transform.parent.gameObject, "MG_Hole", true, false);
						}
						else  {
							c.SetHotspotState(hit.transform.parent.gameObject, "EP_Lock", true);
							c.SetHotspotState(hit.transform.parent.gameObject, "EP_Screwdriver", false);
						}
						// The main hotspots stay off while the panel is open. Only EP_Quit and the
						// stage-3 use of EP_Screwdriver switch them back on, each also resetting
						// ItIsSpecialHotspotTime to 0.
						c.SetHotspotState(hit.transform.parent.gameObject, "Car", false);
						c.SetHotspotState(hit.transform.parent.gameObject, "House", false);
						c.SetHotspotState(hit.transform.parent.gameObject, "City", false);
						// The value is 4 for this panel; scene 21's kite panel uses 5.
						c.SetValue("ItIsSpecialHotspotTime", 4);
						c.SetHotspotState(hit.transform.parent.gameObject, "EP_Quit", true);
						yield return StartCoroutine(c.Says("#texts0_07175 Der einfachste Weg wäre, mir einen 'Ersatzschlüssel' zu basteln.", "Ben", ""));
					}
				}
				
				else {
					// Stage 3 was reached earlier and the panel closed, so Ben drives off
					// directly. This path clears playedCutscene41a and deactivates Scene42,
					// whereas the EP_Screwdriver departure instead swaps Scene44's backgrounds.
					sound.PlaySFX(29);
					yield return StartCoroutine(c.Says("#texts0_07240 Ich hoffe, ich komme noch rechtzeitig.", "Ben", ""));
					c.SetValue("SarahAtHome", 0);
					c.SetValue("HouseTVOn", 0);
					c.SetValue("playedCutscene41a", 0);
					yield return new WaitForSeconds(0.5f);
			
					// The page change runs first, Scene42 is deactivated between the two, and only
					// then does the transit to Scene41 start.
					yield return StartCoroutine(c.TransitPage(hit.transform.parent.parent.name,"Page4"));
					c.DeactivateScene("Scene42");
					yield return StartCoroutine(c.Transit(GameObject.Find("Scene41"), true));
				}
			}
			else if (action == "item"){
				// No item name is checked, so any item used on the car takes this branch. The code
				// then decides what to remove: Stone if it is held, otherwise Hammer.
				yield return StartCoroutine(c.Says("#texts0_07290 Das sollte machbar sein.", "Ben", "break car window"));
				c.SetValue("carWindowBroken", 1);
				c.SetValue("tookAStone", 0);
				if (c.HasItem("Stone")) {
					// Started without yield, so the item removal runs alongside the 0.5 second
					// wait that follows instead of finishing first.
					StartCoroutine(c.LooseItem(hit, "Stone", false));
				}
				else {
					StartCoroutine(c.UseItem(hit, "Hammer"));
				}
				yield return new WaitForSeconds(0.5f);
				c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_15_GlasBroken", true, false);
				// ChangeHotspotItem(hit, -1) follows the visible result here, as it does after the
				// completed lock and screwdriver item steps below.
				c.ChangeHotspotItem(hit, -1);
				sound.PlaySFX(30);
				yield return new WaitForSeconds(0.5f);
				yield return StartCoroutine(c.Says("#texts0_07305 Damit ist das Auto offen.", "Ben", ""));
			}
		}
		else if(hit.transform.name == "Hotspot_15_EP_Cable"){
			// Spoken responses only; the cable never reads or changes MG3_Screw.
			if (action == "look"){
				yield return StartCoroutine(c.Says("#texts0_07345 Schlechte Verarbeitung.", "Ben", ""));
				yield return StartCoroutine(c.Says("#texts0_07350 Der Besitzer sollte mal bei mir in der Werkstatt vorbeischauen.", "Ben", ""));
			}
			else if (action == "use"){
				yield return StartCoroutine(c.Says("#texts0_07370 Es ist kompliziert, das richtige Kabel zu finden.", "Ben", ""));
				yield return StartCoroutine(c.Says("#texts0_07375 Ich zünde den Motor lieber auf dem einfachen Weg.", "Ben", ""));
			}
		}
		else if(hit.transform.name == "Hotspot_15_EP_Lock"){
			if (action == "look") {
				// Look and use test <= 1 while item tests < 1. Stage 1 therefore shares the look
				// and use text of stage 0, but its item use takes the branch of stages 2 and
				// above.
				if (c.GetValue("MG3_Screw") <= 1) {
					yield return StartCoroutine(c.Says("#texts0_07420 Steckt natürlich kein Autoschlüssel.", "Ben", ""));
				}
				else {
					yield return StartCoroutine(c.Says("#texts0_07440 Die Zündung ist deutlich zu sehen.", "Ben", ""));
				}
			}
			else if (action == "use"){
				if (c.GetValue("MG3_Screw") <= 1) {
					yield return StartCoroutine(c.Says("#texts0_07475 Wenn ich das Zündschloss ausbaue, lässt sich der Wagen ganz einfach starten.", "Ben", ""));
				}
				else {
					yield return StartCoroutine(c.Says("#texts0_07495 Ich bekomme die Zündung nicht richtig gedreht.", "Ben", ""));
				}
			}
			else if (action == "item"){
				// At stage 0 the screwdriver goes into the lock and the stage becomes 1. The value
				// is written after "Steckt" is spoken, so it changes only once that line ends.
				if (c.GetValue("MG3_Screw") < 1) {
				sound.PlaySFX(32);
				c.SetHotspotState(hit.transform.parent.gameObject, "EP_Lock", false);
				c.SetHotspotState(hit.transform.parent.gameObject, "EP_Screwdriver", true);
				c.SetDynamicObject(hit.transform.parent.gameObject, "MG_Screwdriver", true, false);
				yield return StartCoroutine(c.LooseItem(hit, "Screwdriver", false));
				yield return StartCoroutine(c.Says("#texts0_07555 Steckt.", "Ben", ""));
				c.SetValue("MG3_Screw", 1);
				}
				else {
				// Any stage from 1 up lands here. Every path that produces stage 1 switches
				// EP_Lock off, so in play this moves stage 2 to 3. Example: stage 2 plus the
				// screwdriver shows MG_Screwdriver again and writes 3, which lets the car start.
				sound.PlaySFX(32);
				c.SetHotspotState(hit.transform.parent.gameObject, "EP_Lock", false);
				c.SetHotspotState(hit.transform.parent.gameObject, "EP_Screwdriver", true);
				c.SetDynamicObject(hit.transform.parent.gameObject, "MG_Screwdriver", true, false);
				yield return StartCoroutine(c.LooseItem(hit, "Screwdriver", false));
				// Unlike the stage 0 path, this one calls ChangeHotspotItem and writes the stage
				// before Ben speaks.
				c.ChangeHotspotItem(hit, -1);
				c.SetValue("MG3_Screw", 3);
				yield return StartCoroutine(c.Says("#texts0_07585 Perfekt. Damit kann ich den Wagen jederzeit starten.", "Ben", ""));
				}
			}
		}
		else if(hit.transform.name == "Hotspot_15_EP_Screw"){
			// Spoken responses only; nothing in this branch changes state.
			if (action == "look"){
				yield return StartCoroutine(c.Says("#texts0_07655 Mit der Schraube wird sich das Lenkrad einstellen lassen.", "Ben", ""));
			}
			else if (action == "use"){
				yield return StartCoroutine(c.Says("#texts0_07675 Mit den Fingern lässt sich da nicht viel drehen.", "Ben", ""));
			}
			if (action == "item"){
				yield return StartCoroutine(c.Says("#texts0_07695 Das Lenkrad muss nicht verstellt werden.", "Ben", ""));
			}
		}
		else if(hit.transform.name == "Hotspot_15_EP_Screwdriver"){
			if (action == "look"){
				// The text depends only on whether stage 3 has been reached.
				if (c.GetValue("MG3_Screw") < 3) {
					yield return StartCoroutine(c.Says("#texts0_07730 Steckt locker im Zündschloss. Ist aber natürlich noch kein Schlüssel.", "Ben", ""));
				}
				else {
					yield return StartCoroutine(c.Says("#texts0_07585 Perfekt. Damit kann ich den Wagen jederzeit starten.", "Ben", ""));
				}
			}
			else if (action == "use"){
				if (c.GetValue("MG3_Screw") < 3) {
					yield return StartCoroutine(c.Says("#texts0_07760 Kann ihn nicht drehen.", "Ben", ""));
				}
				else {
					// Same teardown as EP_Quit, carried out before the panel closes, then followed
					// by the departure.
					c.SetHotspotState(hit.transform.parent.gameObject, "EP_Lock", false);
					c.SetHotspotState(hit.transform.parent.gameObject, "EP_Cable", false);
					c.SetHotspotState(hit.transform.parent.gameObject, "EP_Screw", false);
					c.SetHotspotState(hit.transform.parent.gameObject, "EP_Screwdriver", false);
					c.SetDynamicObject(hit.transform.parent.gameObject, "MG_Screwdriver", false, false);
					c.SetDynamicObject(hit.transform.parent.gameObject, "MG_Hole", false, false);
					c.SetHotspotState(hit.transform.parent.gameObject, "Car", true);
					c.SetHotspotState(hit.transform.parent.gameObject, "House", true);
					c.SetHotspotState(hit.transform.parent.gameObject, "City", true);
					c.SetValue("ItIsSpecialHotspotTime", 0);
					c.SetHotspotState(hit.transform.parent.gameObject, "EP_Quit", false);
					// inMinigame is cleared only after the panel close has finished.
					yield return StartCoroutine(c.ExtraPanel("EP_MG3", false));
					c.inMinigame = false;
					// Sound 71 plays twice one second apart, then sound 29, the same sound the
					// direct car departure path uses.
					sound.PlaySFX(71);
					yield return new WaitForSeconds(1.0f);
					sound.PlaySFX(71);
					yield return new WaitForSeconds(1.0f);
					sound.PlaySFX(29);
					yield return StartCoroutine(c.Says("#texts0_07790 Ich hoffe, ich komme noch rechtzeitig.", "Ben", ""));
					c.SetValue("SarahAtHome", 0);
					c.SetValue("HouseTVOn", 0);
					yield return StartCoroutine(c.TransitPage(hit.transform.parent.parent.name,"Page4"));
					// Swaps Scene44's background from BGa to BGb before the transit.
					// GameObject.Find only returns active objects, so Scene44 must be active at
					// this point.
					c.ChangeBackground(GameObject.Find("Scene44"), "BGa", false);
					c.ChangeBackground(GameObject.Find("Scene44"), "BGb", true);
					yield return StartCoroutine(c.Transit(GameObject.Find("Scene41"), true));
				}
			}
			else if (action == "item"){
				// Only stages 0 and 1 pass. Pulling the screwdriver returns it to the inventory,
				// shows the hole and lock, and sets stage 2. At stage 3 an item here does nothing.
				if (c.GetValue("MG3_Screw") < 2) {
					yield return StartCoroutine(c.Says("#texts0_07855 So geht's.", "Ben", ""));
					sound.PlaySFX(33);
					yield return new WaitForSeconds(1.0f);
					sound.PlaySFX(34);
					c.SetHotspotState(hit.transform.parent.gameObject, "EP_Lock", true);
					c.SetHotspotState(hit.transform.parent.gameObject, "EP_Screwdriver", false);
					c.SetDynamicObject(hit.transform.parent.gameObject, "MG_Hole", true, false);
					c.SetDynamicObject(hit.transform.parent.gameObject, "MG_Screwdriver", false, false);
					yield return StartCoroutine(c.AddItem(hit, "Screwdriver", false));
					c.ChangeHotspotItem(hit, -1);
					c.SetValue("MG3_Screw", 2);
				}
			}
		}
		else if(hit.transform.name == "Hotspot_15_EP_Quit"){
			// Closes the panel without touching MG3_Screw, so reopening it through the car
			// restores the same stage.
			if (action == "use"){
				c.SetHotspotState(hit.transform.parent.gameObject, "EP_Lock", false);
				c.SetHotspotState(hit.transform.parent.gameObject, "EP_Cable", false);
				c.SetHotspotState(hit.transform.parent.gameObject, "EP_Screw", false);
				c.SetHotspotState(hit.transform.parent.gameObject, "EP_Screwdriver", false);
				c.SetDynamicObject(hit.transform.parent.gameObject, "MG_Screwdriver", false, false);
				c.SetDynamicObject(hit.transform.parent.gameObject, "MG_Hole", false, false);
				c.SetHotspotState(hit.transform.parent.gameObject, "Car", true);
				c.SetHotspotState(hit.transform.parent.gameObject, "House", true);
				c.SetHotspotState(hit.transform.parent.gameObject, "City", true);
				c.SetValue("ItIsSpecialHotspotTime", 0);
				c.SetHotspotState(hit.transform.parent.gameObject, "EP_Quit", false);
				yield return StartCoroutine(c.ExtraPanel("EP_MG3", false));
				c.inMinigame = false;
			}
		}
	}
	
	/// <summary>
	/// Dispatches by the name of the hotspot's parent; hotspots whose parent is Page2 itself go to
	/// Scene20Texts. A parent name matching none of these ends the coroutine without doing
	/// anything.
	/// </summary>
	public IEnumerator Page2Texts(GameObject hit, string action)
	{
		if(hit.transform.parent.name == "Scene21"){//Drachenstart-Wiese
				
				yield return StartCoroutine(Scene21Texts(hit, action));	
		}
		else if(hit.transform.parent.name == "Scene22"){
				
				yield return StartCoroutine(Scene22Texts(hit, action));	
		}
		else if(hit.transform.parent.name == "Scene23"){
				
				yield return StartCoroutine(Scene23Texts(hit, action));	
		}
		else if(hit.transform.parent.name == "Scene24"){
				
				yield return StartCoroutine(Scene24Texts(hit, action));	
		}
		else if(hit.transform.parent.name == "Scene25"){
				
				yield return StartCoroutine(Scene25Texts(hit, action));	
		}
	
		else if(hit.transform.parent.name == "Page2") // This is the "SCENE 20"
		{
			
			yield return StartCoroutine(Scene20Texts(hit, action));
			
		}
		
	}

	/// <summary>
	/// Main hotspots form one else-if chain and panel hotspots a second chain that starts with a
	/// plain if, so every call tests both. Since the names differ, at most one branch acts.
	/// </summary>
	public IEnumerator Scene21Texts(GameObject hit, string action){
		// THE KITES
		if(hit.transform.name == "Hotspot_21_Kites"){
			if (action == "look") {
				// Below 1 opens the kite panel EP_MG1, otherwise the rope panel EP_MG2. Example:
				// after EP_Kite1 is found the value is 2, so a later look goes to EP_MG2.
				if (c.GetValue("MGFoundRedKite") < 1) {
					yield return StartCoroutine(c.Says("#texts0_08120 Die Lenkdrachen sind noch da.", "Ben", "relieved"));
					c.inMinigame = true;
					yield return StartCoroutine(c.ExtraPanel("EP_MG1", true));
					c.SetHotspotState(hit.transform.parent.gameObject, "Kites", false);
					c.SetHotspotState(hit.transform.parent.gameObject, "Cars", false);
					c.SetHotspotState(hit.transform.parent.gameObject, "Police", false);
					c.SetHotspotState(hit.transform.parent.gameObject, "Fair", false);
					c.SetHotspotState(hit.transform.parent.gameObject, "Hill", false);
					c.SetHotspotState(hit.transform.parent.gameObject, "Teens", false);
					c.SetHotspotState(hit.transform.parent.gameObject, "EP_Kite1", true);
					c.SetHotspotState(hit.transform.parent.gameObject, "EP_Kite2", true);
					c.SetHotspotState(hit.transform.parent.gameObject, "EP_Kite3", true);
					c.SetHotspotState(hit.transform.parent.gameObject, "EP_Kite4", true);
					c.SetHotspotState(hit.transform.parent.gameObject, "EP_Kite5", true);
					c.SetHotspotState(hit.transform.parent.gameObject, "EP_Kite6", true);
					c.SetHotspotState(hit.transform.parent.gameObject, "EP_Kite7", true);
					c.SetHotspotState(hit.transform.parent.gameObject, "EP_Kite8", true);

					// EP_Rope1 and EP_QuitMG2 are set off explicitly so hotspots of the two panels
					// are never on together.
					c.SetHotspotState(hit.transform.parent.gameObject, "EP_Rope1", false);
					c.SetHotspotState(hit.transform.parent.gameObject, "EP_QuitMG2", false);
					// Only this panel sets ItIsSpecialHotspotTime (to 5). The EP_MG2 path leaves
					// it alone, which is why the QuitMG2 branch does not reset it.
					c.SetValue("ItIsSpecialHotspotTime", 5);
					c.SetHotspotState(hit.transform.parent.gameObject, "EP_QuitMG1", true);
					yield return StartCoroutine(c.Says("#texts0_08135 Scheiße! Welcher ist es?", "Ben", ""));
				}
				else {
					// Here the main hotspots go off before EP_MG2 opens, the reverse of the EP_MG1
					// order above.
					c.SetHotspotState(hit.transform.parent.gameObject, "Kites", false);
					c.SetHotspotState(hit.transform.parent.gameObject, "Cars", false);
					c.SetHotspotState(hit.transform.parent.gameObject, "Police", false);
					c.SetHotspotState(hit.transform.parent.gameObject, "Fair", false);
					c.SetHotspotState(hit.transform.parent.gameObject, "Hill", false);
					c.SetHotspotState(hit.transform.parent.gameObject, "Teens", false);
					c.inMinigame = true;
					yield return StartCoroutine(c.ExtraPanel("EP_MG2", true));
					c.SetHotspotState(hit.transform.parent.gameObject, "EP_Rope1", true);
					c.SetHotspotState(hit.transform.parent.gameObject, "EP_QuitMG2", true);
					yield return StartCoroutine(c.Says("#texts0_08555 Zu viele Schnüre...", "Ben", ""));
				}
			}
		}
		
		// THE CARS
		else if(hit.transform.name == "Hotspot_21_Cars"){
			if(action == "look"){
				yield return StartCoroutine(c.Says("#texts0_08250 Hier stehen Autos. In einem steckt noch der Schlüssel.", "Ben", ""));	
			}
			else if (action == "use"){
				// In this file progress is set to 1850 only by the EP_Kite1 look and the EP_Rope1
				// branches, so the car can be taken only after one of those has finished.
				if (c.GetValue("progress") < 1850) {
					yield return StartCoroutine(c.Says("#texts0_08280 Ich muss mich um den Drachen kümmern.", "Ben", ""));
				}
				else {
					yield return StartCoroutine(c.Says("#texts0_08305 Diese beknackten Hillbilly- Kopien!", "Ben", "angry"));
					// HuntingHillbillies is set before Ben and his car are hidden and the transit
					// to Scene22 begins.
					c.SetValue("HuntingHillbillies", 1);
					c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_21_Idle", false, false);
					sound.PlaySFX(36);
					yield return new WaitForSeconds(1.0f);
			

					c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_21_BensCar", false, false);
					yield return new WaitForSeconds(0.5f);
					yield return StartCoroutine(c.Transit(GameObject.Find("Scene22"), true));
				}
			}
		}
		
		// THE POLICE
		else if(hit.transform.name == "Hotspot_21_Police"){
			if(action == "look"){
				yield return StartCoroutine(c.Says("#texts0_08355 Die Gesetzeshüter sind auch anwesend.", "Ben", ""));	
			}
			else if (action == "use"){
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_21_Idle", false, false);
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_21_Talk", true, false);
				yield return StartCoroutine(c.Says("#texts0_08375 Entschuldigen Sie?", "Ben", ""));	
				
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Policeman_21_Invisible", true, false);
				// Not yielded, so Scene21Texts returns while the PoliceHill dialog is still
				// running, and nothing here waits for it.
				StartCoroutine(StartDialog("PoliceHill"));
			}
		}
		
		// THE TEENS
		else if(hit.transform.name == "Hotspot_21_Teens"){
			if(action == "look"){
				yield return StartCoroutine(c.Says("#texts0_08410 Jugendliche mit Bier und Papas Auto. Keine gute Kombi.", "Ben", ""));	
				// SawTheDrunkenTeens is written after the spoken line, on every look.
				c.SetValue("SawTheDrunkenTeens", 1);
			}
		}
		
		// THE FAIR
		else if(hit.transform.name == "Hotspot_21_Fair"){
			if(action == "look"){
				yield return StartCoroutine(c.Says("#texts0_08420 Zum Drachenfest ist hier wie jedes Jahr ein kompletter Jahrmarkt aufgebaut.", "Ben", ""));	
			}
		}
		
		// THE HILL
		else if(hit.transform.name == "Hotspot_21_Hill"){
			if(action == "look"){
				yield return StartCoroutine(c.Says("#texts0_08455 Nach den Kalkfelsen ist dieser Ort benannt.", "Ben", ""));	
			}
		}
		
		
		
		
		// THE RED KITE
		if(hit.transform.name == "Hotspot_21_EP_Kite1"){ // The right one - red kite
			// MGFoundRedKite becomes 1 right after the kite is spotted and 2 once the panel is
			// torn down. progress becomes 1850 only after the cutscene and both lines finish.
			if (action == "look") {
				c.inMinigame = true;
				c.SetDynamicObject(hit.transform.parent.gameObject, "EP_MG1_Kite", true, false);
				yield return StartCoroutine(c.Says("#texts0_08495 Der ist es!", "Ben", "sees the kite"));
				
				c.SetValue("MGFoundRedKite", 1);
				yield return new WaitForSeconds(0.5f);
				c.SetDynamicObject(hit.transform.parent.gameObject, "EP_MG1_Kite", false, false);
				yield return new WaitForSeconds(0.2f);
				
				yield return StartCoroutine(c.ExtraPanel("EP_MG1", false));
				c.SetHotspotState(hit.transform.parent.gameObject, "EP_Kite1", false);
				c.SetHotspotState(hit.transform.parent.gameObject, "EP_Kite2", false);
				c.SetHotspotState(hit.transform.parent.gameObject, "EP_Kite3", false);
				c.SetHotspotState(hit.transform.parent.gameObject, "EP_Kite4", false);
				c.SetHotspotState(hit.transform.parent.gameObject, "EP_Kite5", false);
				c.SetHotspotState(hit.transform.parent.gameObject, "EP_Kite6", false);
				c.SetHotspotState(hit.transform.parent.gameObject, "EP_Kite7", false);
				c.SetHotspotState(hit.transform.parent.gameObject, "EP_Kite8", false);
				// Afterwards Cars is the only main hotspot left on, so the car is the next thing
				// the player can act on.
				c.SetHotspotState(hit.transform.parent.gameObject, "Kites", false);
				c.SetHotspotState(hit.transform.parent.gameObject, "Cars", true);
				c.SetHotspotState(hit.transform.parent.gameObject, "Police", false);
				c.SetHotspotState(hit.transform.parent.gameObject, "Fair", false);
				c.SetHotspotState(hit.transform.parent.gameObject, "Hill", false);
				c.SetHotspotState(hit.transform.parent.gameObject, "Teens", false);
				c.SetValue("ItIsSpecialHotspotTime", 0);
				c.SetHotspotState(hit.transform.parent.gameObject, "EP_QuitMG1", false);
				c.inMinigame = false;
				c.SetValue("MGFoundRedKite", 2);
				c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_21_Kites", false, false);
				c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_21_KitesMissing", true, false);
				// The teens' cutscene runs to completion before Ben reacts to it.
				yield return StartCoroutine(CutsceneTeensDriveAway(hit));	
				yield return StartCoroutine(c.Says("#texts0_08755 Die hauen ab! Die sind Schuld an dem Unfall!", "Ben", ""));
				yield return StartCoroutine(c.Says("#texts0_08760 Ich muss ihnen nach!", "Ben", ""));
				c.SetValue("progress", 1850);
			}
		}
		else if((hit.transform.name == "Hotspot_21_EP_Kite2")								// The wrong ones
		|| (hit.transform.name == "Hotspot_21_EP_Kite3")
		|| (hit.transform.name == "Hotspot_21_EP_Kite4")
		|| (hit.transform.name == "Hotspot_21_EP_Kite5")
		|| (hit.transform.name == "Hotspot_21_EP_Kite6")) {
			// Kites 2 to 6 and kites 7 and 8 get different lines; none of them changes a value or
			// closes the panel.
			if (action == "look") {
				yield return StartCoroutine(c.Says("#texts0_08610 Der ist es nicht...", "Ben", ""));
			}
		}
		else if((hit.transform.name == "Hotspot_21_EP_Kite7")								// The colored ones
		|| (hit.transform.name == "Hotspot_21_EP_Kite8")) {
			if (action == "look") {
				yield return StartCoroutine(c.Says("#texts0_08650 Der ist es ganz sicher nicht...", "Ben", ""));
			}
		}
		else if(hit.transform.name == "Hotspot_21_EP_QuitMG1"){
			// Responds to any action, because no action string is checked. It turns every main
			// hotspot back on, unlike the success path that leaves only Cars. MGFoundRedKite is
			// left unchanged, so the next look reopens EP_MG1.
			yield return StartCoroutine(c.ExtraPanel("EP_MG1", false));
			c.SetHotspotState(hit.transform.parent.gameObject, "EP_Kite1", false);
			c.SetHotspotState(hit.transform.parent.gameObject, "EP_Kite2", false);
			c.SetHotspotState(hit.transform.parent.gameObject, "EP_Kite3", false);
			c.SetHotspotState(hit.transform.parent.gameObject, "EP_Kite4", false);
			c.SetHotspotState(hit.transform.parent.gameObject, "EP_Kite5", false);
			c.SetHotspotState(hit.transform.parent.gameObject, "EP_Kite6", false);
			c.SetHotspotState(hit.transform.parent.gameObject, "EP_Kite7", false);
			c.SetHotspotState(hit.transform.parent.gameObject, "EP_Kite8", false);
			c.SetHotspotState(hit.transform.parent.gameObject, "Kites", true);
			c.SetHotspotState(hit.transform.parent.gameObject, "Cars", true);
			c.SetHotspotState(hit.transform.parent.gameObject, "Police", true);
			c.SetHotspotState(hit.transform.parent.gameObject, "Fair", true);
			c.SetHotspotState(hit.transform.parent.gameObject, "Hill", true);
			c.SetHotspotState(hit.transform.parent.gameObject, "Teens", true);
			c.SetValue("ItIsSpecialHotspotTime", 0);
			c.SetHotspotState(hit.transform.parent.gameObject, "EP_QuitMG1", false);
			c.inMinigame = false;
		}
		
		// THE KITES ROPE
		else if(hit.transform.name == "Hotspot_21_EP_Rope1"){
			// Any action on the rope completes EP_MG2 with the same outcome as finding the kite in
			// EP_MG1: MGFoundRedKite 2, kites swapped for the missing version, the cutscene, the
			// same lines and progress 1850.
			yield return StartCoroutine(c.ExtraPanel("EP_MG2", false));
			c.SetHotspotState(hit.transform.parent.gameObject, "EP_Rope1", false);
			c.SetHotspotState(hit.transform.parent.gameObject, "EP_QuitMG2", false);
			c.SetHotspotState(hit.transform.parent.gameObject, "Kites", false);
			c.SetHotspotState(hit.transform.parent.gameObject, "Cars", true);
			c.SetHotspotState(hit.transform.parent.gameObject, "Police", false);
			c.SetHotspotState(hit.transform.parent.gameObject, "Fair", false);
			c.SetHotspotState(hit.transform.parent.gameObject, "Hill", false);
			c.SetHotspotState(hit.transform.parent.gameObject, "Teens", false);
			c.inMinigame = false;
			c.SetValue("MGFoundRedKite", 2);
			c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_21_Kites", false, false);
			c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_21_KitesMissing", true, false);
			yield return StartCoroutine(CutsceneTeensDriveAway(hit));	
			yield return StartCoroutine(c.Says("#texts0_08755 Die hauen ab! Die sind Schuld an dem Unfall!", "Ben", ""));
			yield return StartCoroutine(c.Says("#texts0_08760 Ich muss ihnen nach!", "Ben", ""));
			c.SetValue("progress", 1850);
		}
		else if(hit.transform.name == "Hotspot_21_EP_QuitMG2"){
			// Mirrors QuitMG1 but leaves ItIsSpecialHotspotTime alone, since this panel never sets
			// it. MGFoundRedKite keeps its value, so the next look at the kites reopens EP_MG2.
			yield return StartCoroutine(c.ExtraPanel("EP_MG2", false));
			c.SetHotspotState(hit.transform.parent.gameObject, "EP_Rope1", false);
			c.SetHotspotState(hit.transform.parent.gameObject, "EP_QuitMG2", false);
			c.SetHotspotState(hit.transform.parent.gameObject, "Kites", true);
			c.SetHotspotState(hit.transform.parent.gameObject, "Cars", true);
			c.SetHotspotState(hit.transform.parent.gameObject, "Police", true);
			c.SetHotspotState(hit.transform.parent.gameObject, "Fair", true);
			c.SetHotspotState(hit.transform.parent.gameObject, "Hill", true);
			c.SetHotspotState(hit.transform.parent.gameObject, "Teens", true);
			c.inMinigame = false;
		}
	}
}
