/*
 * Routes a clicked hotspot and an action word ("look", "use" or "item") to coroutines that play
 * Ben's and Kim's lines, show or hide scene objects, and read and write named integer values
 * through the Main instance `c`. OnAction picks a page handler from the hotspot's grandparent or
 * parent name, or from a few hotspot names tested directly. Page1Texts then picks a scene handler
 * from the parent name. Scene11Texts branches on the hotspot name and then on the action. Values
 * such as "progress", the chain flags and the stored pose numbers carry state between clicks, and
 * the SetBen helpers rely on the stored pose to know which sprite to hide.
 */
using System.Collections;
using UnityEngine;

public partial class Texts : MonoBehaviour
{
	
	#region Variables
	/// <summary>
	/// Main instance behind nearly every step below: the named integer values, speech coroutines,
	/// object and hotspot visibility, items, extra panels, transitions and cutscenes.
	/// </summary>
	public Main c;
	/// <summary>
	/// Plays the numbered effects, special clips and music stops used by the scene handlers.
	/// </summary>
	public SoundControl sound;
	public Dialog dialog;
	
	private GameObject hitObject;
	/// <summary>
	/// Public so other scripts can read or set it, but hidden from the Unity inspector; it starts
	/// false.
	/// </summary>
	[HideInInspector]
	public bool talkedToPater = false;
	#endregion
	
	
	void Start()
	{
		
	}
	
    /// <summary>
    /// The else-if chain stops at the first test that matches, so its order decides where a hotspot
    /// goes. Most tests read `hit.transform.parent.parent`, so a hotspot reaching them needs both a
    /// parent and a grandparent. The direct name tests for Granny, the Trucker and the hook are
    /// reached only after the earlier page tests have failed. ClearBubblePos runs after whichever
    /// branch was taken, including both error branches.
    /// </summary>
    public IEnumerator OnAction(GameObject hit, string action)
	{
		SetHitObject(hit);
		
		
	
		// A hotspot still named "Hotspot" is only logged; no page handler runs, and control still
		// reaches ClearBubblePos.
		if (hit.name == "Hotspot")
		{
			Debug.LogError("Hotspot not named!");
		}
   #region Hotspots Items Page 6: Agent Oswald
		
		else if (hit.transform.parent.parent.name == "Page6")
		{
			// Yielding on StartCoroutine makes OnAction wait for the whole page handler, speech
			// and cutscenes included, before it clears the bubble position.
			yield return StartCoroutine(Page6Texts(hit, action));
		}
		
	
	#endregion
	 #region Hotspots Items Page 5: Clemens
		
		else if (hit.transform.parent.parent.name == "Page5")
		{
			yield return StartCoroutine(Page5Texts(hit, action));
		}	
		
		// Special problem of Granny - she became a micro-scene for Page 5 and at the same time an extra panel for page 9. 
		// Hit objects also reside in her extra panel situation. Needs a special test to intercept.
		else if (hit.name == "Hotspot_53_EP_Granny") 
		{
			// Reached only when the hotspot's grandparent is neither Page6 nor Page5. Granny and
			// the Trucker both end in Scene53Texts.
			yield return StartCoroutine(Scene53Texts(hit, action));
		}
		
		// Same for the truck driver - he is reachable from here both in Page 5 as well as in his extra panel on Page 9.
		else if (hit.name == "Hotspot_53_EP_Trucker") 
		{
			yield return StartCoroutine(Scene53Texts(hit, action));
		}
		
	#endregion
		
		#region Hotspots Items Page 4: Officer, Nurse, and sucka security
		else if (hit.transform.parent.parent.name == "Page4")
		{
			yield return StartCoroutine(Page4Texts(hit, action));
		}
		
		#endregion
		
		#region Page 3 : Dr. Pater
		else if (hit.transform.parent.parent.name == "Page3")
		{
			yield return StartCoroutine(Page3Texts(hit, action));
			
		}
		#endregion
		
		#region Hotspots Items Page 2: Chamber 31 + Pater's home visit + Cellar
		
		// Keep this one too
		else if (hit.transform.parent.name == "Page2") // Needed for cutscene hotspots that need to be disabled when the room-rendering pics are overlaid
		{
			// Catches hotspots placed directly under the Page2 object. The next test catches those
			// one level deeper, and both reach the same Page2Texts handler.
			yield return StartCoroutine(Page2Texts(hit, action));
		}	
		
		else if (hit.transform.parent.parent.name == "Page2")
		{
			yield return StartCoroutine(Page2Texts(hit, action));
		}	
		
		#endregion
		
		#region Page 1: Ben's Cell + first morning
		
		// Keep this one! It's needed for this Hotspot to be interceptable when the page-pic is overlaid for chamber room_rendering
		else if (hit.transform.parent.parent.name == "Page1") // Needed cutscene hotspots that need to be disabled when the room-rendering pics are overlaid
		{
			yield return StartCoroutine(Page1Texts(hit, action));
		}
		
		// this one is a "special" case (overlapping bidirectional levels), and needs to be caught independently
		
		else if (hit.name == "Hotspot_12_Hook") 
		{
			// Tested after every grandparent check, so a hook hotspot whose grandparent is Page1
			// reaches Scene12Texts through Page1Texts instead.
			yield return StartCoroutine(Scene12Texts(hit, action));
		}
		else
		{
			// No page test or name test matched, so only an error is logged.
			Debug.LogError("Hotspot page not found!");		
		}
		#endregion
		
		// at the end!
		c.ClearBubblePos();
		    
	}
	

#region Page1 Scenes
	
	/// <summary>
	/// Second dispatch level, which picks the scene from the hotspot's direct parent. A parent name
	/// outside Scene11 to Scene15 matches nothing, and the coroutine ends without speech or an
	/// error log.
	/// </summary>
	public IEnumerator Page1Texts(GameObject hit, string action)
	{
		#region Hotspots Items

		// ------ button texts and effects ------
		
		// Ben's Cell
		
		if (hit.transform.parent.name == "Scene11")
		{
			yield return StartCoroutine(Scene11Texts(hit, action));
		}
		
		// Kitchen
		
		else if (hit.transform.parent.name == "Scene12")
		{
			yield return StartCoroutine(Scene12Texts(hit, action));
		}
		  
		// Bedroom
		
		else if (hit.transform.parent.name == "Scene13")
		{
			yield return StartCoroutine(Scene13Texts(hit, action));
		}
		
		// Livingroom/Front Door
		
		else if (hit.transform.parent.name == "Scene14")
		{
			yield return StartCoroutine(Scene14Texts(hit, action));
		}
		
		// Garden
		else if (hit.transform.parent.name == "Scene15")
		{
			yield return StartCoroutine(Scene15Texts(hit, action));
		}
		
		#endregion
	}	
#region Scene 11 - Ben's Cell
	/// <summary>
	/// Swaps Ben's pose sprite in the cell. Poses 1 to 4 map to DoorDown, DoorUp, Kim and Shelf,
	/// and any other number maps to Idle. When the pose changes, the sprite for the stored
	/// "OldCharPos" is hidden, the new one is shown, and the new number is stored. For example,
	/// with OldCharPos 3 and newCharPos 1, Char_Ben_11_Kim is hidden, Char_Ben_11_DoorDown is
	/// shown, and 1 is stored. When the pose is unchanged, only the current sprite is set again,
	/// with true for both flags.
	/// </summary>
	private void SetBen_Scene11(GameObject scene, int newCharPos) {
		if (newCharPos != c.GetValue("OldCharPos")) {
			switch (c.GetValue("OldCharPos")) {
			case 1:
				c.SetDynamicObject(scene, "Char_Ben_11_DoorDown", false, false);
				break;
			case 2:
				c.SetDynamicObject(scene, "Char_Ben_11_DoorUp", false, false);
				break;
			case 3:
				c.SetDynamicObject(scene, "Char_Ben_11_Kim", false, false);
				break;
			case 4:
				c.SetDynamicObject(scene, "Char_Ben_11_Shelf", false, false);
				break;
			default:
				c.SetDynamicObject(scene, "Char_Ben_11_Idle", false, false);
				break;
			}
			Debug.Log ("Ben moves from Position " + c.GetValue("OldCharPos") + " to Position " + newCharPos);
			switch (newCharPos) {
			case 1:
				c.SetDynamicObject(scene, "Char_Ben_11_DoorDown", true, false);
				break;
			case 2:
				c.SetDynamicObject(scene, "Char_Ben_11_DoorUp", true, false);
				break;
			case 3:
				c.SetDynamicObject(scene, "Char_Ben_11_Kim", true, false);
				break;
			case 4:
				c.SetDynamicObject(scene, "Char_Ben_11_Shelf", true, false);
				break;
			default:
				c.SetDynamicObject(scene, "Char_Ben_11_Idle", true, false);
				break;
			}
			// The stored number is what the next call reads to find the sprite it must hide.
			c.SetValue("OldCharPos", newCharPos);
		}
		else {
			switch (newCharPos) {
			case 1:
				c.SetDynamicObject(scene, "Char_Ben_11_DoorDown", true, true);
				break;
			case 2:
				c.SetDynamicObject(scene, "Char_Ben_11_DoorUp", true, true);
				break;
			case 3:
				c.SetDynamicObject(scene, "Char_Ben_11_Kim", true, true);
				break;
			case 4:
				c.SetDynamicObject(scene, "Char_Ben_11_Shelf", true, true);
				break;
			default:
				c.SetDynamicObject(scene, "Char_Ben_11_Idle", true, true);
				break;
			}
		}
	}
	
	/// <summary>
	/// Handles every cell hotspot by name and then by action. An action with no matching branch
	/// does nothing beyond any pose change made before the action test. Puzzle state lives in `c`
	/// under keys such as usedIronbar, usedChainBoard, usedChainWindow, isWoodBurning, KimChains
	/// and progress.
	/// </summary>
	public IEnumerator Scene11Texts(GameObject hit, string action)
	{
		// ---------------------------
		//  DOOR
		// -------------------------------
		if (hit.transform.name == "Hotspot_11_DoorLight")
		{
			if (action == "look")
			{
				// A value of 0 or 1 gives the first line and stores 2, so every later look takes
				// the else branch. The item action below also stores 2 directly.
				if (c.GetValue("LookedAtCellarDoor") <= 1)
				{
					SetBen_Scene11(hit.transform.parent.gameObject, 1);
					yield return StartCoroutine(c.Says("#texts0_00840 Da scheint Licht durch.", "Ben", ""));
					c.SetValue("LookedAtCellarDoor",2);
				}
				
				else
				{
					SetBen_Scene11(hit.transform.parent.gameObject, 1);
					yield return StartCoroutine(c.Says("#texts0_00865 Hier riecht es nach verbranntem Fleisch.", "Ben", ""));
					
					// FirstTimeOpenedDoorLight is set to 1 only in the item branch, so this extra
					// line plays only until the door has been forced.
					if (c.GetValue("FirstTimeOpenedDoorLight") != 1)
					{
						yield return StartCoroutine(c.Says("#texts0_00870 Gottverdammt, in was für ein Irrenhaus bin ich hier reingeraten?", "Ben", ""));
					
					}
					
				}
			}
			
			else if (action == "use")
			{
				// usedIronbar is set only by the item action. Until then the door stays locked;
				// afterwards use walks Ben through into Scene12.
				if (c.GetValue("usedIronbar") < 1)
				{
					SetBen_Scene11(hit.transform.parent.gameObject, 1);
					sound.PlaySFX(0); //PLAY LOCKED RATTLING
					
					yield return StartCoroutine(c.Says("#texts0_00910 Verschlossen...", "Ben", ""));
					if (c.GetValue("FirstTimeOpenedDoorLight") != 1)
					{
						yield return StartCoroutine(c.Says("#texts0_00915 Ich höre jemanden Wimmern.", "Ben", ""));
						yield return StartCoroutine(c.Shouts("#texts0_00920 Hallo?", "Ben", ""));
						yield return StartCoroutine(c.Says("#texts0_00925 Keine Antwort...", "Ben", ""));
					}
				}
				else
				{
					SetBen_Scene11(hit.transform.parent.gameObject, 1);
					yield return new WaitForSeconds(0.5f);
					// GameObject.Find returns only active objects, so Scene12 must be active when
					// this runs.
					yield return StartCoroutine(c.Transit(GameObject.Find("Scene12"), true));
				}
			}
			
			else if (action == "item")
			{
				SetBen_Scene11(hit.transform.parent.gameObject, 1);
				// Marks the first forcing, which also silences the extra lines in the look and use
				// branches.
				if (c.GetValue("FirstTimeOpenedDoorLight") != 1)
				{
					yield return StartCoroutine(c.Says("#texts0_00970 Sollte nicht allzu schwer sein diese marode Tür aufzubrechen.", "Ben", ""));
					c.SetValue("FirstTimeOpenedDoorLight",1);
				}
				
				sound.PlaySFX(1); //PLAY BREAKING
				
				
				// UseItem is awaited, so the open-door object appears only after the item use has
				// finished.
				yield return StartCoroutine(c.UseItem(hit, "Branding"));
				
				c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_11_DoorOpen", true, false);
				c.SetValue("usedIronbar",1);
				c.SetValue("LookedAtCellarDoor",2);
				
				// Fire goes out!
				c.SetValue("isWoodBurning",0);
				// Putting out the fire changes the Kim use branch: with isWoodBurning 0, using Kim
				// plays her whimpering lines instead of opening the dialog.
				c.ChangeHotspotItem(hit, -1);
			}
		}	
	
		// ---------------------------
		//  DOOR UP
		// ---------------------------		
		else if (hit.transform.name == "Hotspot_11_DoorUp")
		{
			if (action == "look")
			{
				SetBen_Scene11(hit.transform.parent.gameObject, 2);
				yield return StartCoroutine(c.Says("#texts0_01045 Eine Stahltür. Das müsste der Ausgang sein.", "Ben", ""));
			}
			
			else if (action == "use")
			{
				SetBen_Scene11(hit.transform.parent.gameObject, 2);
				yield return StartCoroutine(c.Says("#texts0_01065 Keine Klinke dran. Die lässt sich von innen nicht öffnen.", "Ben", ""));
			}
			
			
		}	
		// ---------------------------
		//  WINDOW
		// ---------------------------			
		else if (hit.transform.name == "Hotspot_11_Window")
		{
			
			if (action == "look")
			{
				// The open-window line appears from progress 1450 onward; anything lower gives the
				// barred-window line.
				if (c.GetValue("progress") < 1450)
				{
					SetBen_Scene11(hit.transform.parent.gameObject, 0);
					yield return StartCoroutine(c.Says("#texts0_01115 Das könnte das Fenster zur Freiheit sein. Aber es ist vergittert.", "Ben", ""));
				}
				else
				{
					SetBen_Scene11(hit.transform.parent.gameObject, 0);	
					yield return StartCoroutine(c.Says("#texts0_01135 Das Fenster ist offen!", "Ben", ""));
				}
			}
			
			else if (action == "use")
			{
				// The use branch depends on progress. For example, 1400 gives the barred line,
				// 1420 gives the line about needing help, 1450 starts the escape cutscene and 1600
				// leaves for Scene14. A value such as 1500 or 1700 matches no branch, so Ben moves
				// and says nothing.
				if (c.GetValue("progress") <= 1400)
				{
					SetBen_Scene11(hit.transform.parent.gameObject, 0);	
					yield return StartCoroutine(c.Says("#texts0_01170 Selbst wenn ich da alleine ran käme ist das Fenster immer noch fest vergittert.", "Ben", ""));
				}
				
				else if (c.GetValue("progress") < 1450)
				{
					SetBen_Scene11(hit.transform.parent.gameObject, 0);	
					yield return StartCoroutine(c.Says("#texts0_01190 Ohne Hilfe lässt sich das Gitter kaum öffnen - und Kim ist zu schwach.", "Ben", ""));
				}
				
				else if (c.GetValue("progress") == 1450)
				{
					c.BeginCutscene("KimFleesFromCellar");
					SetBen_Scene11(hit.transform.parent.gameObject, 3);
					
					sound.StopMusic(false);
					
				 yield return StartCoroutine(c.Says("#texts0_01220 Kommen Sie. Hier hoch.", "Ben", "to Kim"));
					
				// hide Kim
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Kim_11_Standing", false, false);
				// Kim's standing sprite and her hotspot are both switched off before the panels
				// play, so she can't be clicked during the cutscene.
				c.SetHotspotState(hit.transform.parent.gameObject, "Kim", false);
				
				yield return StartCoroutine(c.Says("#texts0_01230 Gut. Und jetzt helfen Sie mir nach oben.", "Ben", "to Kim"));
				
				c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_11_SteelDoor", true, false);

				// The panels are shown one after another, with player waits and effects between
				// them. EP_11a and EP_11b are hidden together before the last wait, and EP_11c is
				// hidden after it.
				yield return StartCoroutine(c.ExtraPanel("EP_11a", true));
				yield return StartCoroutine(c.WaitForPlayerResponse());
				
				
				
				sound.PlaySFX(5);

				sound.PlaySpecialSFX(sound.audioShockEffect);

				
				yield return StartCoroutine(c.ExtraPanel("EP_11b", true));
				
				
				sound.PlaySFX(7);
				
				yield return StartCoroutine(c.WaitForPlayerResponse());
				
				yield return StartCoroutine(c.ExtraPanel("EP_11c", true));
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_11_Kim", false, false);
				
				sound.PlaySFX(8);
				
				yield return StartCoroutine(c.ExtraPanel("EP_11a", false));
				yield return StartCoroutine(c.ExtraPanel("EP_11b", false));
				yield return StartCoroutine(c.WaitForPlayerResponse());
				yield return StartCoroutine(c.ExtraPanel("EP_11c", false));
				
				yield return StartCoroutine(c.FadeToBlack(true, 3f));
				
				sound.PlaySpecialSFX(sound.audioTinnitusExtended);
				
				yield return new WaitForSeconds(2f);
				// Scene12 is left active so that the GameObject.Find call in the final transition
				// can still locate it.
				c.DeactivateScene("Scene11");
				c.DeactivateScene("Scene13");
				c.DeactivateScene("Scene14");
				c.DeactivateScene("Scene15");
				
				// reset variables as if items had been used, but don't actually set item usage (no popup)
				if (c.HasItem("Branding")) {
					// These LooseItem coroutines are started without waiting, so they run
					// alongside the rest of the cutscene. Only items the player still holds are
					// removed.
					StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Branding", true));
				}
				if (c.HasItem("Hammer")) {
					StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Hammer", true));
				}
				if (c.HasItem("Screwdriver")) {
					StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Screwdriver", true));
				}

				//change progress
				c.SetValue("progress", 1500);
				
				// reset common scene 12 values
				c.SetValue("HookAndBowl",0);
				// SetRopedBen_Scene12 treats 0 as head left and arms down. With these reset, its
				// first call hides those sprites when it changes a part. Setting progress to 1500
				// also switches Scene12 posing from SetBen_Scene12 to SetRopedBen_Scene12.
				c.SetValue("OldCharHead", 0);
				c.SetValue("OldCharArmLeft", 0);
				c.SetValue("OldCharArmRight", 0);
				
				// trigger time-jump/transition to roped position in scene 12 (where Ben has been trapped already from walking in)
				
				yield return StartCoroutine(c.Transit(GameObject.Find("Scene12"), true));

				}
				else if (c.GetValue("progress") == 1600)
				{
					// Only progress exactly 1600 lets Ben leave through the window, and he goes to
					// Scene14.
					SetBen_Scene11(hit.transform.parent.gameObject, 0);
					yield return StartCoroutine(c.Says("#texts0_01420 Nichts wie raus hier!", "Ben", ""));
					yield return StartCoroutine(c.Transit(GameObject.Find("Scene14"), true));
				}
			}
			

			else if (action == "item")
			{
				// The window and board branches mirror each other. Whichever one gets the chain
				// first shows its own chain object and sets its flag. The second hides the first
				// chain object, shows Obj_11_ChainConnect, removes the chain and puts out the
				// fire. For example, board first, then window, gives usedChainBoard 1 and then the
				// else branch here.
				if (c.GetValue("usedChainBoard") == 0)
				{
					SetBen_Scene11(hit.transform.parent.gameObject, 4);

					sound.PlaySFX(9); 

					c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_11_ChainWindow", true, false);
					
					yield return StartCoroutine(c.UseItem(hit, "Chain"));
					c.SetValue("usedChainWindow",1);
					yield return StartCoroutine(c.Says("#texts0_01475 Die Kette hängt fest am Gitter.", "Ben", ""));
				}
				else
				{
					SetBen_Scene11(hit.transform.parent.gameObject, 4);
					sound.PlaySFX(9); 
					c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_11_ChainShelf", false, false);
	 					c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_11_ChainConnect", true, false);
					// The chain leaves the inventory here without UseItem, once both ends are
					// fixed.
					yield return StartCoroutine(c.LooseItem(hit, "Chain", false));
					c.SetValue("usedChainWindow",1);
					// Fire goes out!
					c.SetValue("isWoodBurning",0);
					
					yield return StartCoroutine(c.Says("#texts0_01530 Regal und Gitter sind jetzt verbunden.", "Ben", ""));
				}
			}
		}	
		
		// ---------------------------
		//  BOARD
		// ---------------------------			
		else if (hit.transform.name == "Hotspot_11_Board")
		{
			if (action == "look")
			{
				SetBen_Scene11(hit.transform.parent.gameObject, 0);		
				yield return StartCoroutine(c.Says("#texts0_01575 Ein Regal voller Brandeisen...?", "Ben", ""));
			}

			else if (action == "use")
			{
				// Below progress 1430, use only hands out one branding iron. From 1430 on, it
				// opens the Kim dialog once both chain flags are 1, and otherwise gives only a
				// remark.
				if (c.GetValue("progress") < 1430)
				{
					if (!c.HasItem("Branding"))
					{
						SetBen_Scene11(hit.transform.parent.gameObject, 4);
						yield return StartCoroutine(c.Says("#texts0_01620 Eins davon könnte mir nützlich sein.", "Ben", ""));
						
						sound.PlaySFX(11); //GET ITEM
						
						yield return StartCoroutine(c.AddItem(hit, "Branding", false));
						SetBen_Scene11(hit.transform.parent.gameObject, 0);		
					} 
					else
					{
						SetBen_Scene11(hit.transform.parent.gameObject, 0);		
						yield return StartCoroutine(c.Says("#texts0_01660 Ich habe bereits ein Brandeisen.", "Ben", ""));
					}
					
				}
				else if ( (c.GetValue("usedChainBoard") == 1) && (c.GetValue("usedChainWindow") == 1) )
				{
					SetBen_Scene11(hit.transform.parent.gameObject, 4);
					c.ShowDialogCharacterLeft("Ben_cellar");
					c.ShowDialogCharacterRight("KimDialogClose");
					
					if (c.GetValue("KimChains") == 1) {
						// Whether the Chains object is shown follows KimChains: 1 shows it, and
						// any other value hides it.
						GameObject.Find("Chains").active=true;
					} else {
						GameObject.Find("Chains").active=false;
					}
					
					c.SetBubblePos(c.charDialogLeftPos, "right");

					yield return StartCoroutine(c.SaysLeft("#texts0_01755 Ich brauche Ihre Hilfe jetzt, bitte, wir haben es gleich geschafft!", "Ben", "to Kim"));

					// The dialog is started without waiting. This handler then ends, and
					// OnAction's ClearBubblePos may run while the dialog is still going.
					StartCoroutine(StartDialog("CellarKim1"));
			} 
			else
				{
					SetBen_Scene11(hit.transform.parent.gameObject, 4);
					yield return StartCoroutine(c.Says("#texts0_01785 Wir könnten das Regal umwerfen. Aber wozu?", "Ben", ""));
				}
			}

			else if (action == "item")
			{
				// Mirror of the window item branch, checking the window flag instead of the board
				// flag.
				if (c.GetValue("usedChainWindow") == 0)
				{
					SetBen_Scene11(hit.transform.parent.gameObject, 4);

					sound.PlaySFX(9); 

					c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_11_ChainShelf", true, false);
					
					yield return StartCoroutine(c.UseItem(hit, "Chain"));
					yield return StartCoroutine(c.Says("#texts0_01830 Das eine Ende der Kette ist jetzt am Regal befestigt.", "Ben", ""));
					c.SetValue("usedChainBoard",1);
				}
				else
				{
					SetBen_Scene11(hit.transform.parent.gameObject, 4);

					sound.PlaySFX(9); 

					c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_11_ChainWindow", false, false);
	 					c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_11_ChainConnect", true, false);
					yield return StartCoroutine(c.LooseItem(hit, "Chain", false));
					yield return StartCoroutine(c.Says("#texts0_01865 Das Gitter ist jetzt mit dem Regal verbunden.", "Ben", ""));
					c.SetValue("usedChainBoard",1);
					// Fire goes out!
					c.SetValue("isWoodBurning",0);
				}
			}
		}	
		// ---------------------------
		//  STAIRS
		// ---------------------------			
		else if (hit.transform.name == "Hotspot_11_Stairs")
		{
			// The pose is set before the action test, so any action on the stairs moves Ben, even
			// one with no line.
			SetBen_Scene11(hit.transform.parent.gameObject, 0);
			
			if (action == "look")
			{
				yield return StartCoroutine(c.Says("#texts0_01935 Sieht ziemlich wackelig aus.", "Ben", ""));
			}
			
			
		}	
		// ---------------------------
		//  KIM
		// ---------------------------			
		else if (hit.transform.name == "Hotspot_11_Kim")
		{
			// Every action on Kim first turns Ben to pose 3.
			SetBen_Scene11(hit.transform.parent.gameObject, 3);
	 
			if (action == "look")
			{
				// The two line pairs alternate. Starting from 0, the first pair plays and 2 is
				// stored; the next look plays the second pair and stores 1; the look after that
				// plays the first pair again.
				if (c.GetValue("LookedAtKimFree") <= 1)
					{

						yield return StartCoroutine(c.Says("#texts0_01985 Die arme Frau. Ihr ganzer Rücken ist voller Brandnarben.", "Ben", ""));
						yield return StartCoroutine(c.Says("#texts0_01990 Sieht aus als ergäben sie ein Muster...", "Ben", ""));
						c.SetValue("LookedAtKimFree",2);
					
					} 
					
				else
					{
						yield return StartCoroutine(c.Says("#texts0_02015 Erst versengt er ihr die Haut, dann salbt er sie ein und wenn die Wunde verheilt ist, macht er weiter.", "Ben", ""));
						yield return StartCoroutine(c.Says("#texts0_02020 Der Typ muss vollkommen verrückt sein.", "Ben", ""));
						
						
						c.SetValue("LookedAtKimFree",1);
					}
			}

			else if (action == "use")
				{
					// The dialog opens only while isWoodBurning is 1. Forcing the door or
					// connecting the chains sets it to 0, after which Kim only whimpers.
					if (c.GetValue("isWoodBurning") == 1) {

						c.ShowDialogCharacterLeft("Ben_cellar");
						c.ShowDialogCharacterRight("KimDialogClose");
					
						if (c.GetValue("KimChains") == 1) {
							GameObject.Find("Chains").active=true;
						} else {
							GameObject.Find("Chains").active=false;
						}

						c.SetBubblePos(c.charDialogLeftPos, "right");

						yield return StartCoroutine(c.SaysLeft("#texts0_02115 Kim?", "Ben", ""));
						c.SetBubblePos(c.charDialogRightPos, "right");
						yield return StartCoroutine(c.Says("#texts0_02125 Ja?", "Kim", ""));

						StartCoroutine(StartDialog("CellarKim1"));

					} 
				
						else
						{
							c.ShowDialogCharacterRight("KimDialogClose");
					
							// cleared/closed chains in background
							if (c.GetValue("KimChains") == 1) {
								GameObject.Find("Chains").active=true;
							} else {
								GameObject.Find("Chains").active=false;
							}
					
							c.SetBubblePos(c.charDialogRightPos, "right");

							yield return StartCoroutine(c.Says("#texts0_02200 Oh Gott, er kommt gleich, er kommt gleich wieder.", "Kim", "whines"));
							yield return StartCoroutine(c.Says("#texts0_02205 Er kommt gleich... Er kommt!", "Kim", "whines"));
							
							// The dialog portraits shown for Kim's lines are hidden again, and the
							// bubble is moved back to the left position.
							c.HideDialogCharacters (false);
							c.SetBubblePos(c.charDialogLeftPos, "right");

						}
		
			}
			
			else if (action == "item")
			{
				// The dialog opens only when KimChains is 1. Any other value gives Ben's remark
				// instead.
				if (c.GetValue("KimChains") == 1) {

						c.ShowDialogCharacterLeft("Ben_cellar");
						c.ShowDialogCharacterRight("KimDialogClose");
					
						if (c.GetValue("KimChains") == 1) {
							GameObject.Find("KimDialogClose/Chains").active=true;
						} else {
							GameObject.Find("KimDialogClose/Chains").active=false;
						}

						StartCoroutine(StartDialog("CellarKim1"));

				}
							else
							{
								yield return StartCoroutine(c.Says("#texts0_02325 Kim braucht die Salbe nicht mehr.", "Ben", ""));
							}

			}
		}	
		// ---------------------------
		//  FLOOR TILE
		// ---------------------------			
		else if (hit.transform.name == "Hotspot_11_Floortile")
		{
			// As with the stairs, Ben's pose changes for any action on the tile.
			SetBen_Scene11(hit.transform.parent.gameObject, 0);
					
			if (action == "look")
			{
				yield return StartCoroutine(c.Says("#texts0_02370 Der Boden ist nur zur Hälfte mit Bodenplatten bedeckt.", "Ben", ""));
			}

			else if (action == "use")
			{
				yield return StartCoroutine(c.Says("#texts0_02390 Nichts drunter.", "Ben", ""));
			}
		}	
		// ---------------------------
		//  TOOL KIT
		// ---------------------------			
		else if (hit.transform.name == "Hotspot_11_Tools")
		{
			SetBen_Scene11(hit.transform.parent.gameObject, 3);
			
			if (action == "look")
			{
				yield return StartCoroutine(c.Says("#texts0_02430 Der Werkzeugkasten sieht neu aus.", "Ben", ""));
			}
			else if (action == "use")
			{
				// Only the screwdriver is checked, because both tools are taken together in this
				// branch.
				if (!c.HasItem("Screwdriver"))
				{
					c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_11_ToolboxOpen", true, false);
					
					yield return StartCoroutine(c.Says("#texts0_02470 Schraubendreher und Hammer werden eingesteckt.", "Ben", ""));
					sound.PlaySFX(12); 
					// This AddItem is not awaited. The 0.8 second wait spaces it from the awaited
					// hammer addition.
					StartCoroutine(c.AddItem(hit, "Screwdriver", false));
					
					yield return new WaitForSeconds(0.8f);
					
					yield return StartCoroutine(c.AddItem(hit, "Hammer", false));
				}
				else 
				{
					yield return StartCoroutine(c.Says("#texts0_02500 Ich hab die brauchbaren Dinge bereits eingesteckt.", "Ben", ""));
				}
			}
		}	
		
	}
#endregion	
	
#region Scene 12 - Kitchen
	/// <summary>
	/// Used only while progress is below 1500 or at least 1600, outside the span where
	/// SetRopedBen_Scene12 applies. Pose 3 touches no sprite but is still stored. For example, with
	/// OldCharPos 3 and newCharPos 1, nothing is hidden, Char_Ben_12_Worried is shown, and 1 is
	/// stored. There is no branch for an unchanged pose, so repeating the stored pose does nothing.
	/// </summary>
	private void SetBen_Scene12(GameObject scene, int newCharPos) {
		if (( c.GetValue("progress") < 1500 ) || ( c.GetValue("progress") >= 1600)) {
			if (newCharPos != c.GetValue("OldCharPos")) {
				switch (c.GetValue("OldCharPos")) {
				case 1:
					c.SetDynamicObject(scene, "Char_Ben_12_Worried", false, false);
					break;
				case 2:
					c.SetDynamicObject(scene, "Char_Ben_12_Down", false, false);
					break;
				case 3:
					break;
				case 4:
					c.SetDynamicObject(scene, "Char_Ben_12_Right", false, false);
					break;
				default:
					c.SetDynamicObject(scene, "Char_Ben_12_Idle", false, false);
					break;
				}
				Debug.Log ("Ben moves from Position " + c.GetValue("OldCharPos") + " to Position " + newCharPos);
				switch (newCharPos) {
				case 1:
					c.SetDynamicObject(scene, "Char_Ben_12_Worried", true, false);
					break;
				case 2:
					c.SetDynamicObject(scene, "Char_Ben_12_Down", true, false);
					break;
				case 3:
					break;
				case 4:
					c.SetDynamicObject(scene, "Char_Ben_12_Right", true, false);
					break;
				default:
					c.SetDynamicObject(scene, "Char_Ben_12_Idle", true, false);
					break;
				}
				c.SetValue("OldCharPos", newCharPos);
			}
		}
	}
	
	/// <summary>
	/// Applies only while progress is at least 1500 and below 1600. Each call sets Char_Ben_12_Rope
	/// with both flags true. Then the head, left arm and right arm are each updated on their own:
	/// value 1 means head right or arm up, and any other value means head left or arm down. For
	/// example, with OldCharHead 0 and newCharHead 1, Head_Left is hidden, Head_Right is shown, and
	/// 1 is stored under "OldCharHead".
	/// </summary>
	private void SetRopedBen_Scene12(GameObject scene, int newCharHead, int newCharArmLeft, int newCharArmRight) {
		if (( c.GetValue("progress") >= 1500 ) && ( c.GetValue("progress") < 1600)) {
			c.SetDynamicObject(scene, "Char_Ben_12_Rope", true, true);
			if (newCharHead != c.GetValue("OldCharHead")) {
				switch (c.GetValue("OldCharHead")) {
				case 1:
					c.SetDynamicObject(scene, "Char_Ben_12_Rope_Head_Right", false, false);
					break;
				default:
					c.SetDynamicObject(scene, "Char_Ben_12_Rope_Head_Left", false, false);
					break;
				}
				switch (newCharHead) {
				case 1:
					c.SetDynamicObject(scene, "Char_Ben_12_Rope_Head_Right", true, false);
					break;
				default:
					c.SetDynamicObject(scene, "Char_Ben_12_Rope_Head_Left", true, false);
					break;
				}
				c.SetValue("OldCharHead", newCharHead);
			}
			if (newCharArmLeft != c.GetValue("OldCharArmLeft")) {
				switch (c.GetValue("OldCharArmLeft")) {
				case 1:
					c.SetDynamicObject(scene, "Char_Ben_12_Rope_Arm_LeftUp", false, false);
					break;
				default:
					c.SetDynamicObject(scene, "Char_Ben_12_Rope_Arm_LeftDown", false, false);
					break;
				}
				switch (newCharArmLeft) {
				case 1:
					c.SetDynamicObject(scene, "Char_Ben_12_Rope_Arm_LeftUp", true, false);
					break;
				default:
					c.SetDynamicObject(scene, "Char_Ben_12_Rope_Arm_LeftDown", true, false);
					break;
				}
				c.SetValue("OldCharArmLeft", newCharArmLeft);
			}
			if (newCharArmRight != c.GetValue("OldCharArmRight")) {
				switch (c.GetValue("OldCharArmRight")) {
				case 1:
					c.SetDynamicObject(scene, "Char_Ben_12_Rope_Arm_RightUp", false, false);
					break;
				default:
					c.SetDynamicObject(scene, "Char_Ben_12_Rope_Arm_RightDown", false, false);
					break;
				}
				switch (newCharArmRight) {
				case 1:
					c.SetDynamicObject(scene, "Char_Ben_12_Rope_Arm_RightUp", true, false);
					break;
				default:
					c.SetDynamicObject(scene, "Char_Ben_12_Rope_Arm_RightDown", true, false);
					break;
				}
				c.SetValue("OldCharArmRight", newCharArmRight);
			}
		}
	}
#endregion
#endregion
}
