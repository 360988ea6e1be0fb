/*
 * Hotspot handlers for scenes 54, 55 and 61, a router for page 6, and pose helpers for the player
 * character in scenes 54 and 62. Each handler is a coroutine that branches first on the hotspot's
 * object name and then on the action string ("look", "use" or "item"). It waits for each speech,
 * item or transition coroutine before going on. The handlers share progress through named integer
 * values read and written on `c`: the current pose key "OldCharPos", puzzle flags such as
 * "HearseState", "TookIronbar" and "sawTheDragon", and story values such as "IsDead" and
 * "progress". Those values decide which lines are spoken, which hotspots are active and which
 * cutscene shortcuts apply.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Texts : MonoBehaviour
{	
	/// <summary>
	/// Swaps the visible scene-54 pose of the speaker "Ben" by hiding the object for the stored
	/// "OldCharPos" and showing the one for newCharPos. Any position other than 1, 2 or 3 maps to
	/// the idle object in both switches. For example, with OldCharPos 0 and newCharPos 1, the idle
	/// object is hidden, "Char_Ben_54_Car" is shown and 1 is stored. Asking for the stored position
	/// again does nothing at all.
	/// </summary>
	private void SetBen_Scene54(GameObject scene, int newCharPos)
	{			
		if (newCharPos != c.GetValue("OldCharPos"))
		{									
			switch(c.GetValue("OldCharPos"))
			{
			case 1:
				c.SetDynamicObject(scene, "Char_Ben_54_Car", false, false);
				break;
			case 2:
				c.SetDynamicObject(scene, "Char_Ben_54_Lying", false, false);
				break;
			case 3:
				c.SetDynamicObject(scene, "Char_Ben_54_Upright", false, false);
				break;			
			default:
				c.SetDynamicObject(scene, "Char_Ben_54_Idle", false, false);
				break;			
			}	
			
			Debug.Log("Ben moves from Position " + c.GetValue("OldCharPos") + " to Position " + newCharPos);
			
			switch(newCharPos)
			{			
			case 1:
				c.SetDynamicObject(scene, "Char_Ben_54_Car", true, false);
				break;			
			case 2:
				c.SetDynamicObject(scene, "Char_Ben_54_Lying", true, false);
				break;
			case 3:
				c.SetDynamicObject(scene, "Char_Ben_54_Upright", true, false);
				break;
			default:
				c.SetDynamicObject(scene, "Char_Ben_54_Idle", true, false);
				break;
			}								
			
			// The new position is stored only after both switches run. The next call can then hide
			// the right object, and the equality test at the top can skip repeated requests.
			c.SetValue("OldCharPos", newCharPos);
		}	
	}

    /// <summary>
    /// Runs the interaction for a hotspot clicked in scene 54. Every branch except the kite car
    /// resets the pose to idle (position 0) first, because the kite car cutscene leaves the pose at
    /// 3.
    /// </summary>
    public IEnumerator Scene54Texts(GameObject hit, string action)
    {
        if (hit.transform.name == "Hotspot_54_Car")
        {
			SetBen_Scene54(hit.transform.parent.gameObject, 0);
						
			if (action == "look")
			{	
				yield return StartCoroutine(c.Says ("#texts0_20205 Der Leichentransporter ist ziemlich demoliert.", "Ben"));
            }
            else if(action == "use")
            {    
				yield return StartCoroutine(c.Says ("#texts0_20225 Verkeilt. Müsste man aufhebeln.", "Ben", "meaning the car door"));				
            }
            else if(action == "item")
            {
				// The ironbar is applied between two sound effects with a one-second pause. After
				// that, the opened-car object appears and the "Car" hotspot is switched off in
				// favour of "Coffin", so the coffin cannot be clicked before the car is open.
				sound.PlaySFX(30);
                yield return StartCoroutine(c.UseItem(GameObject.Find("Hotspot_54_Car"), "Ironbar"));				
				sound.PlaySFX(34);
				yield return new WaitForSeconds(1f);
				c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_54_Car_Open", true, false);
				// HearseState 1 records that the hearse is open. The coffin branch below raises it
				// to 2.
				c.SetValue("HearseState", 1);
				c.SetHotspotState(hit.transform.parent.gameObject, "Car", false);
				c.SetHotspotState(hit.transform.parent.gameObject, "Coffin", true);
				sound.PlaySFX(40);
            }
        }
        else if (hit.transform.name == "Hotspot_54_Coffin")
        {
			SetBen_Scene54(hit.transform.parent.gameObject, 0);
						
			if (action == "look")
			{	
				yield return StartCoroutine(c.Says ("#texts0_20305 Der Transporter hat tatsächlich einen Sarg dabei.", "Ben"));
            }
            else if(action == "use")
            {    
				yield return StartCoroutine(c.Says ("#texts0_20325 Der Sargdeckel wurde verschraubt. Ich bekomme ihn nicht auf.", "Ben"));
            }
            else if(action == "item")
            {
				sound.PlaySFX(14);
				// The screwdriver is removed from the inventory here. The corpse object and the
				// "Corpse" hotspot only become available after this step, and the coffin hotspot
				// is retired.
				yield return StartCoroutine(c.LooseItem(hit, "Screwdriver"));
				yield return StartCoroutine(c.Says ("#texts0_20350 Das wird bestimmt kein schöner Anblick.", "Ben"));
				sound.PlaySFX(69);
				c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_54_Car_Corpse", true, false);
				c.SetValue("HearseState", 2);
				c.SetHotspotState(hit.transform.parent.gameObject, "Coffin", false);
				c.SetHotspotState(hit.transform.parent.gameObject, "Corpse", true);
            }
        }
		else if (hit.transform.name == "Hotspot_54_Corpse")
        {
			SetBen_Scene54(hit.transform.parent.gameObject, 0);
						
			if (action == "look")
			{	
				yield return StartCoroutine(c.Says ("#texts0_20420 Sie ist auch verdammt jung gestorben.", "Ben"));
            }
            else if(action == "use")
            {    
				yield return StartCoroutine(c.Says ("#texts0_20440 Vielleicht kann sie mir helfen Sarah zu retten.", "Ben"));
				// Using the corpse leaves scene 54 for scene 55.
				yield return StartCoroutine(c.Transit(GameObject.Find("Scene55"), true));
            }
        }
		else if (hit.transform.name == "Hotspot_54_Ironbar")
        {
			SetBen_Scene54(hit.transform.parent.gameObject, 0);
						
			if (action == "look")
			{	
				yield return StartCoroutine(c.Says ("#texts0_20485 Trümmer. Kaum zu erkennen, was das vorher war oder von welchem Auto die stammen.", "Ben"));
            }
            else if(action == "use")
            {    
				yield return StartCoroutine(c.Says ("#texts0_20505 Hmm... das hier könnte nützlich sein.", "Ben"));
				
				// The flag is set before the object is hidden and the pickup manipulation is
				// turned off. The item is added to the inventory last, after the scene no longer
				// shows it.
				c.SetValue("TookIronbar", 1);
                c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_54_Ironbar", false, false);
                c.ChangeManipulation(GameObject.Find("Hotspot_54_Ironbar"), "pickup", false);
                yield return StartCoroutine(c.AddItem(hit, "Ironbar"));
            }
        }		
		else if (hit.transform.name == "Hotspot_54_Exit")
        {
			SetBen_Scene54(hit.transform.parent.gameObject, 0);						
												
			if(action == "use")
            {    
				yield return StartCoroutine(c.Transit(GameObject.Find("Scene53"), true));
            }
        }
		else if (hit.transform.name == "Hotspot_54_KiteCar")
        {
			// Position 1 is the car pose, so both looking at and using this hotspot place the
			// character in the car first.
			SetBen_Scene54(hit.transform.parent.gameObject, 1);			
												
			if (action == "look")
			{	
				yield return StartCoroutine(c.Says ("#texts0_20605 In dem Auto liegen ein Mann und eine Frau. Beide tot.", "Ben"));	
				yield return StartCoroutine(c.Says ("#texts0_20610 Auf der Motorhaube liegt ein Lenkdrache.", "Ben"));	
				
				// Once the crash flashback has been seen ("sawTheDragon" is set at the end of the
				// use branch), looking at the car goes straight to scene 55.
				if(c.GetValue("sawTheDragon") >= 1)
				{
					yield return StartCoroutine(c.Transit(GameObject.Find("Scene55"), true));
				}
            }
            else if(action == "use")
            {                
				// The cutscene key passed here is the same string handed to EndCutscene at the end
				// of this branch.
				c.BeginCutscene("SittingInTheKiteCrashCar");
				
				// Time shift effect
				yield return StartCoroutine(c.TimeTravelEffect(true, hit.transform.parent.GetComponent<Scene>().spotTimeTravel));
				
				// Each carried item in this list is removed. The LooseItem coroutines are started
				// but not awaited, so they run alongside the camera move that follows. TookIronbar
				// is reset together with removing the ironbar so that the flag matches the
				// inventory.
				if (c.HasItem ("Ironbar")) {
					StartCoroutine	(c.LooseItem(hit.transform.parent.gameObject, "Ironbar", true));
					c.SetValue("TookIronbar", 0);
				}
				if (c.HasItem ("Screwdriver")) {
					StartCoroutine	(c.LooseItem(hit.transform.parent.gameObject, "Screwdriver", true));
				}
				if (c.HasItem ("Lunch")) {
					StartCoroutine	(c.LooseItem(hit.transform.parent.gameObject, "Lunch", true));
				}	
				if (c.HasItem ("Colors")) {
					StartCoroutine	(c.LooseItem(hit.transform.parent.gameObject, "Colors", true));
				}	
				if (c.HasItem ("Belt")) {
					StartCoroutine	(c.LooseItem(hit.transform.parent.gameObject, "Belt", true));
				}	
				if (c.HasItem ("Pencil")) {
					StartCoroutine	(c.LooseItem(hit.transform.parent.gameObject, "Pencil", true));
				}	
				if (c.HasItem ("Bonesaw")) {
					StartCoroutine	(c.LooseItem(hit.transform.parent.gameObject, "Bonesaw", true));
				}	
				if (c.HasItem ("Broom")) {
					StartCoroutine	(c.LooseItem(hit.transform.parent.gameObject, "Broom", true));
				}	
												
				sound.StopAmbient(hit.transform.parent.gameObject);
				yield return StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(-3.5f, -2.6f, -4f), 1f));	
				
				yield return new WaitForSeconds(1f);
				// The panel coroutine is started without waiting. The GameObject.Find lookups
				// right after it only return active objects in Unity, so they rely on the panel's
				// parts being active by this point.
				StartCoroutine(c.ExtraPanel("EP_55c", true));
				GameObject eP55c = GameObject.Find ("EP_55c_BG");	
				GameObject kite = GameObject.Find ("EP_55c_Kite");
				GameObject bus = GameObject.Find ("EP_55c_Bus");		
				// The bus is given a fixed local position and scale before its idle loop starts.
				// It plays ping-pong with the background loop until the crash animation replaces
				// it.
				bus.transform.localPosition = new Vector3(81.7f, -18.6f, 0);
				bus.transform.localScale = new Vector3(150 , 160, 1);
				
				yield return new WaitForSeconds(1f);
				eP55c.animation.wrapMode = WrapMode.PingPong;
				bus.animation.wrapMode = WrapMode.PingPong;
				eP55c.animation.Play ("EP_55c_BackgroundLoop");
				bus.animation.Play ("EP_55c_BusIdle");
				// The kite stays hidden during the argument and is re-shown only just before its
				// arrival animation.
				kite.active = false;
				
				yield return StartCoroutine(c.TimeTravelEffect(false, hit.transform.parent.GetComponent<Scene>().spotTimeTravel));				
				
                // Each spoken line is preceded by enabling an invisible speaker object. The man's
                // lines use SaysLeft and the woman's lines use Says, which keeps the two speakers
                // on separate sides.
                c.SetDynamicObject(hit.transform.parent.gameObject, "EP_55c_Ben", true, false);
                c.SetDynamicObject(hit.transform.parent.gameObject, "Char_CarMan_54_Invisible", true, false);
				
				yield return StartCoroutine(c.SaysLeft ("#texts0_20685 Ich kann dein Geschrei nicht mehr hören!", "CarMan", "argueing in the car"));
                
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_CarWoman_54_Invisible", true, false);
				
				yield return StartCoroutine(c.Says ("#texts0_20690 Achja? Aber beim Bumsen kann ich dir gar nicht laut genug schreien, du Schwein!", "CarWoman", "argueing in the car"));
				
                c.SetDynamicObject(hit.transform.parent.gameObject, "EP_55c_FaceTurn", true, false);
                c.SetDynamicObject(hit.transform.parent.gameObject, "Char_CarMan_54_Invisible", true, false);
				
				yield return StartCoroutine(c.SaysLeft ("#texts0_20695 Halt endlich die Klappe, verdammt, sonst schmeiß ich dich raus!", "CarMan", "argueing in the car"));
                
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_CarWoman_54_Invisible", true, false);
				
				yield return StartCoroutine(c.Says ("#texts0_20700 Damit ich mir den Hals breche? Das könnte dir so passen!", "CarWoman", "argueing in the car"));
				kite.active = true;
				kite.animation.Play ("EP_55c_KiteComes");
				yield return new WaitForSeconds(4f);
				
				c.SetDynamicObject(hit.transform.parent.gameObject, "EP_55c_FaceTurn", false, false);
                c.SetDynamicObject(hit.transform.parent.gameObject, "Char_CarMan_54_Invisible", true, false);
				
				yield return StartCoroutine(c.SaysLeft ("#texts0_20745 Scheiße!", "CarMan", "kite on car window, can't see anything"));
                
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_CarWoman_54_Invisible", true, false);
				
				yield return StartCoroutine(c.Says ("#texts0_20750 Aahh!", "CarWoman", "screams, driving into crash"));
				
				sound.PlaySFX(44);
				// The wrap mode is switched to Once before the crash clip plays, so the bus stops
				// after arriving instead of looping back.
				bus.animation.wrapMode = WrapMode.Once;
				bus.animation.Play ("EP_55c_BusComes");
				yield return new WaitForSeconds(1f);
				
				// The camera push is not awaited, so it runs at the same time as the one-second
				// fade to black.
				StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(-3.5f, -2.6f, -2f), 1f));
				yield return StartCoroutine(c.FadeToBlack(true, 1f));
				
                // This flag enables the shortcut in the look branch above. The panel is then
                // closed and the scene-55 hotspots are switched from "Eyes" to "Kite" while the
                // screen is black.
                c.SetValue("sawTheDragon", 1);
                yield return new WaitForSeconds(1.5f);
				c.SetDynamicObject(hit.transform.parent.gameObject, "EP_55c_Ben", false, false);
                yield return StartCoroutine(c.ExtraPanel("EP_55c", false));
                c.SetHotspotState(GameObject.Find("Scene55"), "Eyes", false);
                c.SetHotspotState(GameObject.Find("Scene55"), "Kite", true);
                // The return to scene 54 happens under the black screen. The lying pose (2) and
                // the open door are set before the three-second fade-in, so the player never sees
                // the switch.
                yield return StartCoroutine(c.Transit(GameObject.Find("Scene54"), true));
				SetBen_Scene54(hit.transform.parent.gameObject, 2);
				c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_54_DoorOpen", true, true);
				
				yield return StartCoroutine(c.FadeToBlack(false, 3f));
				
				yield return StartCoroutine(c.Says ("#texts0_20820 Au... voll in den Bus gefahren.", "Ben", "hurt, exhausted"));				
				yield return StartCoroutine(c.Says ("#texts0_20825 Aber im Gegensatz zu dem streitenden Paar lebe ich noch.", "Ben", "hurt"));
				
				// The pose goes from lying (2) to upright (3) and the door object is hidden again
				// before the short wait and the move to scene 55. This leaves "OldCharPos" at 3
				// when the cutscene ends.
				SetBen_Scene54(hit.transform.parent.gameObject, 3);
				c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_54_DoorOpen", false, true);
				yield return new WaitForSeconds(0.5f);

                yield return StartCoroutine(c.Transit(GameObject.Find("Scene55"), true));                
				
				// End cutscene
				c.EndCutscene("SittingInTheKiteCrashCar");
            }
        }

    }

    /// <summary>
    /// Runs the interaction for a hotspot clicked in scene 55. Each branch first shows the
    /// invisible "Ben" speaker object so his lines have a source.
    /// </summary>
    public IEnumerator Scene55Texts(GameObject hit, string action)
    {
        if (hit.transform.name == "Hotspot_55_Eyes")
        {	
			c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_55_Invisible", true, true);
			
			if (action == "look")
			{
				yield return StartCoroutine(c.Says ("#texts0_20910 Wie sie wohl umgekommen ist?", "Ben"));
				yield return StartCoroutine(c.Says ("#texts0_20915 Auf jeden Fall ist sie eine ganze Weile vor dem Unfall gestorben. Und das ist das Wichtigste.", "Ben"));
			}
			else if (action == "use")
			{			
				// Using the eyes rewinds story state. It sets IsDead to 0, erases calendar entries
				// 2 to 5, sets progTV to 0 and sets progress to 1300, all after the time-travel
				// effect has started.
				c.BeginCutscene("TimeTravel_Kim");
				
				yield return StartCoroutine(c.Says ("#texts0_20935 Mal sehen wieviel Zeit du mir verschaffen kannst...", "Ben", "to Kims corpse"));
				
				yield return StartCoroutine(c.TimeTravelEffect(true, hit.transform.parent.GetComponent<Scene>().spotTimeTravel));
				
				c.SetValue("IsDead", 0);
				
                c.EraseCalendarEntry(2, true);
                c.EraseCalendarEntry(3, true);
                c.EraseCalendarEntry(4, true);
                c.EraseCalendarEntry(5, true);
                c.SetValue("progTV", 0);
                c.SetValue("progress", 1300);
								
				// Only four items are dropped here, fewer than in the scene-54 cutscene. The
				// LooseItem coroutines are again started without waiting.
				if (c.HasItem ("Ironbar")) {
					StartCoroutine	(c.LooseItem(hit.transform.parent.gameObject, "Ironbar", true));
					c.SetValue("TookIronbar", 0);
				}
				if (c.HasItem ("Screwdriver")) {
					StartCoroutine	(c.LooseItem(hit.transform.parent.gameObject, "Screwdriver", true));
				}
				if (c.HasItem ("Lunch")) {
					StartCoroutine	(c.LooseItem(hit.transform.parent.gameObject, "Lunch", true));
				}	
				if (c.HasItem ("Colors")) {
					StartCoroutine	(c.LooseItem(hit.transform.parent.gameObject, "Colors", true));
				}					
												
				// The page is named by the grandparent of the hotspot, that is, the parent of the
				// scene object. The move goes to "Page1".
				yield return StartCoroutine(c.TransitPage(hit.transform.parent.parent.name, "Page1"));				
				
				// Scene 11 is altered before it is entered: its "Char_Kim_11_Idle" object is
				// hidden and its "Kim" hotspot is disabled. The transit then shows the changed
				// scene.
				c.SetDynamicObject(GameObject.Find("Scene11"), "Char_Kim_11_Idle", false, true);
				c.SetHotspotState(GameObject.Find("Scene11"), "Kim", false);
				yield return StartCoroutine(c.Transit(GameObject.Find("Scene11"), true));
			}
		}				
		else if (hit.transform.name == "Hotspot_55_Brandings")
        {	
			c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_55_Invisible", true, true);
			
			if (action == "look")
			{
				yield return StartCoroutine(c.Says ("#texts0_20950 Ihr Körper ist voller Brandnarben. Merkwürdig.", "Ben"));
			}
        }
		else if (hit.transform.name == "Hotspot_55_Kite")
        {	
			c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_55_Invisible", true, true);
			
			if (action == "look")
			{
				yield return StartCoroutine(c.Says ("#texts0_21005 Sieht so aus, als hätte dieser Drachen hier den Unfall verursacht.", "Ben", "cognitive"));
				// "sawTheKiteFestivalNews" chooses between two explanations of where the kite came
				// from. It is checked again below to decide whether the next destination is given.
				if(c.GetValue ("sawTheKiteFestivalNews") >= 1)
				{
					yield return StartCoroutine(c.Says ("#texts0_21040 Wurde beim Drachenfest losgelassen und ist dem Fahrer hier direkt auf die Windschutzscheibe geknallt.", "Ben", "cognitive"));
				}
				else
				{
					yield return StartCoroutine(c.Says ("#texts0_21020 Hat sich irgendwo losgerissen und ist dem Fahrer hier direkt auf die Windschutzscheibe geknallt.", "Ben", "cognitive"));
				}			
				
				yield return StartCoroutine(c.Says ("#texts0_21050 Der hat nichts mehr gesehen und - Peng!", "Ben", "cognitive"));
				
				if(c.GetValue ("sawTheKiteFestivalNews") >= 1)
				{
					yield return StartCoroutine(c.Says ("#texts0_21105 Wenn ich verhindern könnte, dass der Drache hier aufkreuzt, würde der Unfall gar nicht passieren.", "Ben"));
					yield return StartCoroutine(c.Says ("#texts0_21065 Ich muss also zum Fest bei den Kalkfelsen.", "Ben"));
					
					// Progress is only ever raised here, never lowered. For example, progress 1300
					// becomes 1750 and calendar entry 7 is shown. A later look with progress
					// already at 1750 or above changes nothing and does not show the entry again.
					if(c.GetValue("progress") < 1750)
					{
	                    c.SetValue("progress", 1750);
	                    c.ShowCalendarEntry(7, true);
					}
				}
				else
				{
					yield return StartCoroutine(c.Says ("#texts0_21105 Wenn ich verhindern könnte, dass der Drache hier aufkreuzt, würde der Unfall gar nicht passieren.", "Ben"));
					yield return StartCoroutine(c.Says ("#texts0_21110 Aber wie?", "Ben"));
				}				
			}
        }      
    }
	
	/// <summary>
	/// Sends a page-6 hotspot to the handler for its parent scene by comparing the parent's name. A
	/// parent with any other name falls through and the coroutine ends without doing anything.
	/// </summary>
	public IEnumerator Page6Texts(GameObject hit, string action)
	{
		if(hit.transform.parent.name == "Scene61")
		{
			yield return StartCoroutine(Scene61Texts(hit, action));
		}		
		else if(hit.transform.parent.name == "Scene62")
		{
			yield return StartCoroutine(Scene62Texts(hit, action));
		}
		else if(hit.transform.parent.name == "Scene63")
		{
			yield return StartCoroutine(Scene63Texts(hit, action));
		}
		else if(hit.transform.parent.name == "Scene64")
		{
			yield return StartCoroutine(Scene64Texts(hit, action));
		}
	}
	
	/// <summary>
	/// Handles scene-61 hotspots. The idle pose is enabled for every hotspot before branching. The
	/// looks at the hill, the cars and the town pick their lines by whether "IsDead" equals 1, and
	/// any other value takes the second branch.
	/// </summary>
	public IEnumerator Scene61Texts(GameObject hit, string action)
    {
		c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_61_Idle", true, true);
		if (hit.transform.name == "Hotspot_61_Church")
        {
            if (action == "look")
			{	
				yield return StartCoroutine(c.Says ("#texts0_21295 Die Kapelle und der Friedhof liegen etwas außerhalb der Stadt.", "Ben"));
            }
            else if(action == "use")
            {
                // Using the church is the only way out of this scene in this handler, and it leads
                // to scene 62.
                yield return StartCoroutine(c.Transit(GameObject.Find("Scene62"), true));
            }
        }
        else if (hit.transform.name == "Hotspot_61_Hill")
        {
			if (action == "look")
			{	
				yield return StartCoroutine(c.Says ("#texts0_21350 Wir waren früher oft an den Kalkfelsen picknicken.", "Ben"));
				if(c.GetValue("IsDead") == 1)
				{
					yield return StartCoroutine(c.Says ("#texts0_21365 Sarah und ich haben immer ein Glas Wein getrunken und den Sonnenuntergang angesehen...", "Ben"));
				}
				else
				{
					yield return StartCoroutine(c.Says ("#texts0_21385 Danny hat so gerne mit mir Fussball gespielt...", "Ben"));
				}
            }
        }
        else if (hit.transform.name == "Hotspot_61_Sky")
        {		
			if (action == "look")
			{	
				yield return StartCoroutine(c.Says ("#texts0_21425 Es wird heute noch Regen geben.", "Ben"));
            }
        }
		else if (hit.transform.name == "Hotspot_61_Cars")
        {		
			if (action == "look")
			{	
				if(c.GetValue("IsDead") == 1)
				{
					yield return StartCoroutine(c.Says ("#texts0_21470 Wir sind zu Fuß zur Beerdigung gekommen.", "Ben"));
					yield return StartCoroutine(c.Says ("#texts0_21475 Unser Auto steckte mitten im Unfall...", "Ben"));
				}
				else
				{
					yield return StartCoroutine(c.Says ("#texts0_21495 Wir sind mit dem Auto zur Beerdigung gekommen.", "Ben"));
				}
            }
        }
		else if (hit.transform.name == "Hotspot_61_Town")
        {		
			if (action == "look")
			{	
				yield return StartCoroutine(c.Says ("#texts0_21535 Ein Stück die Straße runter liegt unser Haus.", "Ben"));
				if(c.GetValue("IsDead") == 1)
				{
					yield return StartCoroutine(c.Says ("#texts0_21550 Sarah war überglücklich als wir den Kaufvertrag unterschrieben hatten...", "Ben"));
				}
				else
				{
					yield return StartCoroutine(c.Says ("#texts0_21570 Als Danny geboren wurde, haben wir es uns gekauft...", "Ben"));
				}
            }
        }
	}
	
	/// <summary>
	/// Scene-62 counterpart of the scene-54 pose swap, using talk-left, talk-front and talk-right
	/// poses at positions 1, 2 and 3. Any other value maps to idle. Unlike the scene-54 helper, it
	/// does not do nothing when the position is unchanged.
	/// </summary>
	void SetBen_Scene62(GameObject scene, int newCharPos)
	{			
		if (newCharPos != c.GetValue("OldCharPos"))
		{									
			switch(c.GetValue("OldCharPos"))
			{
			case 1:
				c.SetDynamicObject(scene, "Char_Ben_62_TalkLeft", false, false);
				break;
			case 2:
				c.SetDynamicObject(scene, "Char_Ben_62_TalkFront", false, false);
				break;
			case 3:
				c.SetDynamicObject(scene, "Char_Ben_62_TalkRight", false, false);
				break;		
			default:
				c.SetDynamicObject(scene, "Char_Ben_62_Idle", false, false);
				break;			
			}	
			
			Debug.Log("Ben moves from Position " + c.GetValue("OldCharPos") + " to Position " + newCharPos);
			
			switch(newCharPos)
			{			
			case 1:
				c.SetDynamicObject(scene, "Char_Ben_62_TalkLeft", true, false);
				break;			
			case 2:
				c.SetDynamicObject(scene, "Char_Ben_62_TalkFront", true, false);
				break;
			case 3:
				c.SetDynamicObject(scene, "Char_Ben_62_TalkRight", true, false);
				break;
			default:
				c.SetDynamicObject(scene, "Char_Ben_62_Idle", true, false);
				break;
			}								
			
			// Recording the new position lets the next call hide the right object and take the
			// equality branch below when the same position is requested.
			c.SetValue("OldCharPos", newCharPos);
		}	
		else
		{
			// When the requested position equals the stored one, nothing is hidden. The current
			// pose object is enabled again with the last argument set to true instead of false.
			switch(newCharPos)
			{
			case 1:
				c.SetDynamicObject(scene, "Char_Ben_62_TalkLeft", true, true);
				break;
			case 2:
				c.SetDynamicObject(scene, "Char_Ben_62_TalkFront", true, true);
				break;
			case 3:
				c.SetDynamicObject(scene, "Char_Ben_62_TalkRight", true, true);
				break;			
			default:
				c.SetDynamicObject(scene, "Char_Ben_62_Idle", true, true);
				break;
			}			
		}
	}
}
