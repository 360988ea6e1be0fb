/*
 * Runs the look and use reactions of the hotspots in scenes 13 and 14, plus a hook minigame that a
 * caller can start and quit. Each scene method compares the clicked hotspot's transform name with
 * fixed names and the action string ("look" or "use"), then plays Ben's lines, sounds and object
 * toggles through c. Shared values stored in c decide which lines play in scene 13: isWoodBurning,
 * KimDied, KimIsDead, MG4Won and the SawThePipe flags. StartMGHook and QuitMGHook share the
 * "MG_Hook" counter, and quitting walks it back to its start value of 100. In scene 14, every
 * hotspot first places Ben through SetBen_Scene14, which remembers his last spot in "OldCharPos".
 */
using UnityEngine;
using System.Collections;

public partial class Texts  : MonoBehaviour {
	
	//Repetitive Functions
	
	
	// Starts the hook minigame and activates its hotspots
	IEnumerator StartMGHook(GameObject hit)
	{
		// The minigame flag is raised first, and MG_Hook starts at 100, the value SetBackMGHook
		// later returns it to. ItIsSpecialHotspotTime is set to 7 here and cleared to 0 in
		// QuitMGHook.
		c.inMinigame = true;
		c.SetValue("MG_Hook",100);
		c.SetValue("ItIsSpecialHotspotTime",7);
		// The button panel is awaited before any hotspot is enabled, so the four controls only
		// appear once the panel has finished opening.
		yield return StartCoroutine(c.ExtraPanel("EP_Buttons",true));
		// The hotspots are looked up under hit's parent, so hit must sit directly under the scene
		// object that owns MG_Left, MG_Right, MG_Center and MG_Quit.
		c.SetHotspotState(hit.transform.parent.gameObject,"MG_Left",true);
		c.SetHotspotState(hit.transform.parent.gameObject,"MG_Right",true);
		c.SetHotspotState(hit.transform.parent.gameObject,"MG_Center",true);
		c.SetHotspotState(hit.transform.parent.gameObject,"MG_Quit",true);			
	}
	
	IEnumerator QuitMGHook(GameObject hit)
	{
		// The reset is started without waiting for it, so the hook steps back while the hotspots
		// turn off and the panel closes. This method can therefore clear inMinigame before the
		// reset has finished.
		StartCoroutine(SetBackMGHook());
		c.SetHotspotState(hit.transform.parent.gameObject,"MG_Left",false);
		c.SetHotspotState(hit.transform.parent.gameObject,"MG_Right",false);
		c.SetHotspotState(hit.transform.parent.gameObject,"MG_Center",false);
		c.SetHotspotState(hit.transform.parent.gameObject,"MG_Quit",false);			
		// inMinigame and the special hotspot value are cleared only after the panel has fully
		// closed.
		yield return StartCoroutine(c.ExtraPanel("EP_Buttons",false));
		c.inMinigame = false;
		c.SetValue("ItIsSpecialHotspotTime",0);
	}
	
	IEnumerator SetBackMGHook()
	{
		// Moves MG_Hook one unit toward 100 per awaited animation step, so it cannot overshoot.
		// For example, 103 runs "left" three times (103, 102, 101, 100) and 98 runs "right" twice.
		while(c.GetValue("MG_Hook") != 100)	
		{
			if(c.GetValue("MG_Hook") > 100)
			{
				yield return StartCoroutine(c.MG_Hook("left"));
				c.SetValue("MG_Hook",c.GetValue("MG_Hook")-1);
			}
			else if(c.GetValue("MG_Hook") < 100)
			{
				yield return StartCoroutine(c.MG_Hook("right"));
				c.SetValue("MG_Hook",c.GetValue("MG_Hook")+1);
			}
		}
	}
	
	//Scene13
	public IEnumerator Scene13Texts(GameObject hit, string action)
	{
		// Make the character invisible after he moves
		c.SetDynamicObject(hit.transform.parent.gameObject,"Char_Ben_13_Invisible",true,false);
		
		//Stove
		if (hit.transform.name == "Hotspot_13_Stove"){
			//what kind of action
			if (action == "look"){
				//different texts
				if(c.GetValue("isWoodBurning")== 1){
					// Only isWoodBurning equal to 1 gives the burning line; 0 or any other value
					// gives the burnt-down line.
					yield return StartCoroutine(c.Says("#texts0_05620 Der Ofen brennt.","Ben",""));
				} else {
					yield return StartCoroutine(c.Says("#texts0_05640 Das Feuer ist fast herunter gebrannt.","Ben",""));
				}
			}
		}		
		
		//Cupboard
		if (hit.transform.name == "Hotspot_13_Cupboard"){
			// with .look
			if (action == "look"){
				// The door sound plays, then after half a second the open shelf door is shown
				// while Ben speaks. Afterwards it closes with its own sound and is hidden again,
				// so the cupboard looks as it did before.
				sound.PlaySFX(53); // Open
				yield return new WaitForSeconds(0.5f);
				c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_13_ShelfDoor", true, false);
				yield return StartCoroutine(c.Says("#texts0_05650 Der Schrank ist leer.","Ben",""));
				sound.PlaySFX(54); // Close
				yield return new WaitForSeconds(0.5f);
				c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_13_ShelfDoor", false, false);
			}
		}
		
		//Cups
		if (hit.transform.name == "Hotspot_13_Cups"){
			//with .look
			if (action == "look"){
				//different texts
				if(c.GetValue("KimDied") < 1){
					// KimDied below 1 gives the neutral line; any value of 1 or more gives the
					// two-line reaction instead.
					yield return StartCoroutine(c.Says("#texts0_05690 Irgendwelche Salben würde ich vermuten.","Ben",""));
				} else {
					yield return StartCoroutine(c.Says("#texts0_05710 Heilsalben. Erst quält der Kerl seine Opfer und dann salbt er ihre Wunden ein.","Ben",""));
					yield return StartCoroutine(c.Says("#texts0_05715 Was für ein krankes Arschloch.","Ben",""));
				}
				//with .use
			} else if (action == "use"){
				// Taking the lotion sets LotionTaken and switches off the hotspot's pickup
				// manipulation. It then hides the bottle and adds the item last.
				yield return StartCoroutine(c.Says("#texts0_05740 Ich nehme einen der Tiegel mit.","Ben",""));
				sound.PlaySFX(24); //Take
				c.SetValue("LotionTaken",1);
				c.ChangeManipulation(hit,"pickup",false);
				c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_13_Bottle", false, false);
				yield return StartCoroutine(c.AddItem(hit,"Lotion",false));
			}
		}
		
		//Herbs
		if (hit.transform.name == "Hotspot_13_Herbs"){
			//with .look
			if (action == "look"){
				//Make new choice
				if (c.GetValue("LookAtHerbs")==1){
					// Each look moves LookAtHerbs through a cycle of 0, 1, 2 and back to 0. Any
					// value other than 1 or 2 plays the first line and sets 1, 1 plays the second
					// line and sets 2, and 2 plays the third line and resets it to 0.
					yield return StartCoroutine(c.Says("#texts0_05805 Sehen aus wie eigenhändig im Wald gesammelt.","Ben",""));
					c.SetValue("LookAtHerbs",2);
				} else if (c.GetValue("LookAtHerbs")==2){
					yield return StartCoroutine(c.Says("#texts0_05810 Schwer vorstellbar, dass ein Mörder im Wald rumläuft und Kräuter sammelt.","Ben",""));
					c.SetValue("LookAtHerbs",0);
				}else{
					yield return StartCoroutine(c.Says("#texts0_05800 Die Kräuter riechen sehr aromatisch.","Ben",""));
					c.SetValue("LookAtHerbs",1);
				}
			}
		}
		
		//Pipe 
		if (hit.transform.name == "Hotspot_13_Pipe")
		{
			//with .look
			if (action == "look"){
				//Pipe if you haven't won MG4 yet
				if(c.GetValue("MG4Won")==0)
				{
					//different first texts
					if(c.GetValue("KimDied")==0){
						// There are three cases: KimDied is 0; KimIsDead is 1; or anything else,
						// meaning KimDied is nonzero while KimIsDead is not 1. Only the middle
						// case records SawThePipeAfterKimsDeath, which the later case and the
						// valve quit branch read.
						yield return StartCoroutine(c.Says("#texts0_05855 Das Rohr hat einige Ventile. Wahrscheinlich zum Einstellen der Temperatur.","Ben",""));
					} else if (c.GetValue("KimIsDead")==1) {
						yield return StartCoroutine(c.Says("#texts0_05885 Hmm... Das Rohr ist die Verbindung nach oben.","Ben",""));
						yield return StartCoroutine(c.Says("#texts0_05890 Kims Mörder hat hier irgendetwas eingestellt.","Ben",""));
						c.SetValue("SawThePipeAfterKimsDeath",1);
						// SawThePipe is read here before the end of the pipe block sets it, so it
						// only reflects earlier looks or uses of the pipe.
						if(c.GetValue("SawThePipe")==0){
							yield return StartCoroutine(c.Says("#texts0_05910 Ich habe aber keine Ahnung, wie es vorher aussah.","Ben",""));
						} else {
							yield return StartCoroutine(c.Says("#texts0_05930 Die Ventile waren vor ihrem Tod anders angeordnet...","Ben",""));
						}
					} else {
						yield return StartCoroutine(c.Says("#texts0_05955 Nachdem Kim ermordet wurde, hat ihr Mörder die Ventile verstellt.","Ben",""));
						yield return StartCoroutine(c.Says("#texts0_05960 Wahrscheinlich reguliert er hier die Temperatur für oben.","Ben",""));
						if(c.GetValue("SawThePipeAfterKimsDeath")==0){
							yield return StartCoroutine(c.Says("#texts0_05975 Aber keine Ahnung, was er eingestellt hat.","Ben",""));
						} else {
							yield return StartCoroutine(c.Says("#texts0_05995 Wenn ich sie so einstelle wie er bleibt er vielleicht oben?","Ben",""));
						}
					}
				} else {
					yield return StartCoroutine(c.Says("#texts0_06030 Die Ventile am Rohr scheinen richtig angeordnet zu sein.","Ben",""));
				}
			// with .use
			} else if (action == "use"){
				//Message if you're finished 
				if (c.GetValue("MG4Won") == 1 && c.GetValue("SawThePipeAfterKimsDeath") >= 1 && c.GetValue("isWoodBurning")==1) {
					// The refusal needs all three conditions. In every other case the valve panel
					// opens, even when MG4Won is already 1.
					yield return StartCoroutine(c.Says("#texts0_06065 Ich lasse die Ventile lieber in dieser Stellung.","Ben",""));
				} else {
					//minigame 
					yield return StartCoroutine(c.MG_Valve_Panel(hit.transform.parent.gameObject, true));
				}
			}
			// General
			c.SetValue("SawThePipe",1);
		}
		
		//Valve 1
		if (hit.transform.name == "Hotspot_13_MG4_Valve1")
		{
			if (action == "use"){
				// Each valve hotspot passes its valve object, found by name, and its index from 1
				// to 4 to MG_Temperature_Rotate. GameObject.Find only returns active objects, so
				// the valve must be active while the panel is open.
				yield return StartCoroutine(c.MG_Temperature_Rotate(GameObject.Find("MG4_Valve1"), 1));
			}
		}
		//Valve 2
		if (hit.transform.name == "Hotspot_13_MG4_Valve2")
		{
			if (action == "use"){
				yield return StartCoroutine(c.MG_Temperature_Rotate(GameObject.Find("MG4_Valve2"), 2));
			}
		}
		//Valve 3
		if (hit.transform.name == "Hotspot_13_MG4_Valve3")
		{
			if (action == "use"){
				yield return StartCoroutine(c.MG_Temperature_Rotate(GameObject.Find("MG4_Valve3"), 3));
			}
		}
		//Valve 4
		if (hit.transform.name == "Hotspot_13_MG4_Valve4")
		{
			if (action == "use"){
				yield return StartCoroutine(c.MG_Temperature_Rotate(GameObject.Find("MG4_Valve4"), 4));
			}
		}
		//Valve Quit
		if (hit.transform.name == "Hotspot_13_MG4_Quit")
		{
			if (action == "use"){
				// The panel is closed before any line plays. The summary lines then need KimIsDead
				// not equal to 1, SawThePipeAfterKimsDeath exactly 1 and MG4Won equal to 1.
				// Nothing here records that they were shown, so they repeat on every quit that
				// meets these conditions.
				yield return StartCoroutine(c.MG_Valve_Panel(hit.transform.parent.gameObject, false));
				//normal text after MG if it's the first time
				if( c.GetValue("KimIsDead")!=1 && c.GetValue("SawThePipeAfterKimsDeath")==1 && c.GetValue("MG4Won") == 1){
					yield return StartCoroutine(c.Says("#texts0_06435 Jetzt sind die Ventile eingestellt wie der Mörder es getan hat.","Ben",""));
					// Covers setting the valves before adding wood; the wood use branch covers the
					// opposite order.
					if(c.GetValue("isWoodBurning") == 0) {
						yield return StartCoroutine(c.Says("#texts0_06450 Fehlt nur noch das Brennholz.","Ben",""));
					} else {
						yield return StartCoroutine(c.Says("#texts0_06470 Holz habe ich auch nachgelegt...","Ben",""));
						yield return StartCoroutine(c.Says("#texts0_06475 Das dürfte Kims Mörder eine Weile oben halten.","Ben",""));
					}
				}
			}
		}
		
		//Wood
		if (hit.transform.name == "Hotspot_13_Wood"){
			//With .look
			if (action == "look"){
				//different texts
				if(c.GetValue("KimDied")==0){
					// The line depends only on whether KimDied is still 0.
					yield return StartCoroutine(c.Says("#texts0_06535 Ein kleiner Vorrat an Holz zum Heizen des Ofens.","Ben",""));
				}else{
					yield return StartCoroutine(c.Says("#texts0_06555 Ein Vorrat an Holz, der nichts Gutes ahnen lässt.","Ben",""));
				}
				//with .use
			} else if (action == "use"){
				yield return StartCoroutine(c.Says("#texts0_06580 Ich lege etwas Holz nach.","Ben",""));
				sound.PlaySFX(25);
				// The burning flag is set before the glow object is shown, so the stove and valve
				// checks see the wood as burning.
				c.SetValue("isWoodBurning",1);	
				// Activate the particles
				c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_13_Glow", true, false);
				// The extra line plays only when the valve minigame has already been won.
				if (c.GetValue("MG4Won") == 1){
					yield return StartCoroutine(c.Says("#texts0_06610 Das sollte Kims Mörder eine Weile oben halten.","Ben",""));
				}
			}
		}	
	}
	
	//Scene14
	// Places Ben at the given position
	private void SetBen_Scene14(GameObject scene, int newCharPos)
	{
		// Does nothing if Ben is already at the requested spot, so repeated clicks do not toggle
		// objects again. Position 1 maps to the wall pose and every other value, including 0, to
		// the idle pose. For example, going from 0 to 1 hides Idle, shows Wall and stores 1.
		if(newCharPos != c.GetValue("OldCharPos"))
		{
			//first hide his old position
			switch(c.GetValue("OldCharPos"))
			{
			case 1:
				c.SetDynamicObject(scene, "Char_Ben_14_Wall", false, false);
				break;
			default:
				c.SetDynamicObject(scene, "Char_Ben_14_Idle", false, false);
				break;
			}
			
			Debug.Log("Ben moves from Position " + c.GetValue("OldCharPos") + " to Position " + newCharPos);
			
			//then give him a new one
			switch(newCharPos)
			{
			case 1:
				c.SetDynamicObject(scene, "Char_Ben_14_Wall", true, false);
				break;
			default:
				c.SetDynamicObject(scene, "Char_Ben_14_Idle", true, false);
				break;
			}
			
			// Save the current position
			c.SetValue("OldCharPos", newCharPos);
		}
	}
	
	// Handle the dialogs of scene 14
	public IEnumerator Scene14Texts(GameObject hit, string action)
	{
		//Building
		if (hit.transform.name == "Hotspot_14_Building"){
			// Every scene 14 hotspot moves Ben before its action runs: the stone uses position 1
			// and the others use 0.
			SetBen_Scene14(hit.transform.parent.gameObject, 0);
			if (action == "look"){
				yield return StartCoroutine(c.Says("#texts0_06675 Ich kenne das Haus nicht.","Ben",""));
				yield return StartCoroutine(c.Says("#texts0_06680 Scheint ein verlassenes Bürogebäude zu sein.","Ben",""));
			}
		}
		
		//Door
		if (hit.transform.name == "Hotspot_14_Door"){
			SetBen_Scene14(hit.transform.parent.gameObject, 0);
			if (action == "use"){
				// Ben's idle pose is hidden and, after the door sound, replaced by the invisible
				// variant before the attack narration.
				yield return new WaitForSeconds(0.2f);
				// hide Ben
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_14_Idle", false, false);
				sound.PlaySFX(26); //Open door
				yield return new WaitForSeconds(0.8f);
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_14_Invisible", true, false);
				// "the door is open"
				yield return StartCoroutine(c.Says("#texts0_06720 Sie ist offen...","Ben","a door"));
				sound.PlaySFX(8); // I am attacked 
				yield return StartCoroutine(c.Narrate(hit.transform.parent.gameObject,"#texts0_06730 Ben wird niedergeschlagen.",true));
				yield return new WaitForSeconds(1);
				yield return StartCoroutine(c.Narrate(hit.transform.parent.gameObject,"#texts0_06740 ",false));
				sound.PlaySFX(13); //Falling man
				// scene change back to 12, where you are tied to the ceiling
				c.SetDynamicObject(GameObject.Find("Scene12"),"Char_Ben_12_Rope",true,true);
				c.SetValue("progress",1500);	
				c.ChangeManipulation(GameObject.Find("Hotspot_12_Torture"),"use",true);
				yield return StartCoroutine(c.Transit(GameObject.Find("Scene12"),true));
			}
		}
		
		//Window
		if (hit.transform.name == "Hotspot_14_Window"){
			SetBen_Scene14(hit.transform.parent.gameObject, 0);
			if (action == "look"){
				yield return StartCoroutine(c.Says("#texts0_06800 Das Fenster zum Folterkeller.","Ben",""));
			} else if (action == "use"){
				// Using the window moves straight to scene 11, with no line spoken.
				yield return StartCoroutine(c.Transit(GameObject.Find("Scene11"),true));
			}
		}
		
		//Exit
		if (hit.transform.name == "Hotspot_14_Exit"){
			SetBen_Scene14(hit.transform.parent.gameObject, 0);
			if (action == "look"){
				yield return StartCoroutine(c.Says("#texts0_06855 Da geht's zur Straße.","Ben",""));
			} else if (action == "use"){
				// if it's the first time, play the cutscene
				if (c.GetValue("playedCutscene15a") != 1)
				{
					// set character to dialog status
					c.BeginCutscene("SomewhereOutside");
					// move the camera to focus the street lamp
					StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(-4.4f,-3.11f,-1.6f),2));
					yield return new WaitForSeconds(1); // wait a little
					//add the killer
					c.SetDynamicObject(hit.transform.parent.gameObject,"Obj_14_Killer",true,false);
					sound.PlaySpecialSFX(sound.audioShockEffect); //Spooky
					yield return new WaitForSeconds(0.5f); // wait a little more
					//make Ben invisible
					c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_14_Idle", false, false);
					yield return new WaitForSeconds(1.5f); // wait a little more until it's blocked
					// zoom in on the killer
					StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(-3.2f,-2.99f,-4),2));
					//Play scene 15_a
					yield return StartCoroutine(c.ExtraPanel("EP_15a",true));
					sound.PlaySFX(72); //Door Slam
					yield return new WaitForSeconds(3);
					yield return StartCoroutine(c.ExtraPanel("EP_15a",false));
					c.SetValue("playedCutscene15a",1);
				}
				//Transit to scene 15
				yield return StartCoroutine(c.Transit(GameObject.Find("Scene15"),true));
			}
		}
		
		//Stone
		if (hit.transform.name == "Hotspot_14_Stone"){
			// The stone puts Ben at position 1, which shows the wall pose.
			SetBen_Scene14(hit.transform.parent.gameObject, 1);
			if (action == "look"){
				yield return StartCoroutine(c.Says("#texts0_06945 Ein paar Steine sind lose.","Ben",""));
			} else if (action == "use"){
				yield return StartCoroutine(c.Says("#texts0_06965 Wird eingesteckt.","Ben",""));
				sound.PlaySFX(27); //Take
				// Taking the stone sets tookAStone, hides the stone object, disables the "Stone"
				// hotspot and only then adds the item.
				c.SetValue("tookAStone",1);
				
				c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_14_Stone", false, false);
				c.SetHotspotState(hit.transform.parent.gameObject, "Stone", false);	
				yield return StartCoroutine(c.AddItem(hit,"Stone",false));
			}
		}
	}
}
