/*
 * Brings the scenes of one page into line with the saved game state each time the page is
 * prepared. It reads counters and inventory through the shared Main reference c and writes the
 * results back as object flags, hotspot states, hotspot items, manipulation toggles and background
 * choices. PrepareScenes is the entry point: it walks the scenes array in order and hands each
 * scene to the PreparePageN method chosen by this GameObject's name, and that method then branches
 * on the scene's own name. Most branches set both the true and the false case explicitly, so an
 * object does not keep the state of an earlier pass; the few calls made only under a condition are
 * noted where they occur. Some scenes write into sibling scenes or global objects through
 * GameObject.Find, so the order of the scenes array can change the result.
 */
using UnityEngine;

/// <summary>
/// Attached to each page GameObject. It keeps no game state of its own beyond Inspector references
/// and reads and writes all progress through c, so calling PrepareScenes again after the state
/// changes rebuilds each scene from the stored values.
/// </summary>
public class Page : MonoBehaviour 
	{
	/// <summary>
	/// Shared Main instance through which every value lookup, inventory check and scene change in
	/// this class passes. Every PreparePageN method uses it without a null check, so it has to be
	/// assigned before PrepareScenes runs.
	/// </summary>
	public Main c;
	public GameObject speedIndicator;
	/// <summary>
	/// Scene roots handled by PrepareScenes, in array order. Each entry's name selects a branch
	/// inside the page method, and an entry whose name matches no branch gets no calls. The order
	/// matters on Page3, where Scene31 and Scene33 both write to an object in Scene32.
	/// </summary>
	public GameObject[] scenes;
	/// <summary>
	/// Extra objects switched as a group. PreparePage2 sets every entry together; PreparePage5
	/// reaches entries 0 and 1 through the Page on the scene's parent, so that Page's array needs
	/// at least two entries or the index throws.
	/// </summary>
	public GameObject[] pageSpecialContent;
	
	// Use this for initialization
	void Start ()
		{
		}
	
	/// <summary>
	/// Refreshes every scene of this page. For each scene it calls the one PreparePageN that
	/// matches this GameObject's name. For example, a Page named Page3 with scenes Scene31, Scene32
	/// and Scene33 calls PreparePage3 three times, once per scene. A Page with any other name only
	/// logs. A null entry in scenes makes the page method throw when it reads the scene.
	/// </summary>
	public void PrepareScenes ()
		{
		// Logs once per call rather than once per scene, so each log line marks one refresh of the
		// whole page.
		Debug.Log("-- Preparing Page "+name);
		
		for (int iii = 0; iii<scenes.Length; iii++)
			{
			// name is this GameObject's name and is compared with exact, case-sensitive string
			// equality. It is tested again for every scene, although it cannot change inside the
			// loop.
			if (name == "Page1")
				PreparePage1(scenes[iii]);
			else if (name == "Page2")
				PreparePage2(scenes[iii]);
			else if (name == "Page3")
				PreparePage3(scenes[iii]);
			else if (name == "Page4")
				PreparePage4(scenes[iii]);
			else if (name == "Page5")
				PreparePage5(scenes[iii]);
			else if (name == "Page6")
				PreparePage6(scenes[iii]);
			}
		}
	
	/// <summary>
	/// Handles Scene11 to Scene15. Each branch resets the objects it owns from stored values, so it
	/// can run whenever Page1 is refreshed. MG_Valve_Panel and ExtraPanel are started as coroutines
	/// on this Page component. Each one runs up to its first yield during this call and afterwards
	/// continues only while this component's GameObject stays active.
	/// </summary>
	public void PreparePage1 (GameObject scene)
		{
		// Scene11 branch. Each object name here is set exactly once on any path, so the blocks
		// below can be reordered without changing the outcome.
		if (scene.name == "Scene11")
			{
			// Details
			if (c.GetValue("MGValveThere") >= 1)
				StartCoroutine(c.MG_Valve_Panel(scene, false));


			// Prepare GUI elements
			c.SetDynamicObject(scene, "Char_Ben_11_DoorDown", false, true);
			// These character poses are passed false whatever the stored values. Only
			// Char_Ben_11_Idle depends on where the character currently is.
			c.SetDynamicObject(scene, "Char_Ben_11_DoorUp", false, true);
			c.SetDynamicObject(scene, "Char_Kim_11_Shelf", false, true);
			c.SetDynamicObject(scene, "Obj_11_SteelDoor", false, true);
			
			// Instead of a full page turn, ben comes from another scene.
			if (c.GetInWhichSceneBenCurrentlyIs() == scene.name)
				c.SetDynamicObject(scene, "Char_Ben_11_Idle", true, true);
			else
				c.SetDynamicObject(scene, "Char_Ben_11_Idle", false, true);
			
			c.SetDynamicObject(scene, "Char_Ben_11_Kim", false, true);
			c.SetDynamicObject(scene, "Char_Ben_11_Shelf", false, true);
			// OldCharPos is reset to 0 on every Scene11 preparation. Scene34, Scene41 and Scene62
			// write other values to the same key, so whichever of them was prepared most recently
			// decides what Main holds.
			c.SetValue("OldCharPos", 0);
		
			// Three-way split on progress for the Char_Kim_11_ objects. Values from 1430 to 1449
			// select Idle, exactly 1450 selects Standing, and anything else, such as 1429 or 1451,
			// sets both false and disables the Kim hotspot. Example: 1440 passes the first test
			// because 1440 >= 1430 and 1440 < 1450.
			if (c.GetValue("progress") >= 1430 && c.GetValue("progress") < 1450)
				{
				c.SetDynamicObject(scene, "Char_Kim_11_Standing", false, true);
				c.SetDynamicObject(scene, "Char_Kim_11_Idle", true, true);
				c.SetHotspotState(scene, "Kim", true);
				}
			else if (c.GetValue("progress") == 1450)
				{
				c.SetDynamicObject(scene, "Char_Kim_11_Standing", true, true);
				c.SetDynamicObject(scene, "Char_Kim_11_Idle", false, true);
				c.SetHotspotState(scene, "Kim", true);
				}
			else
				{
				c.SetDynamicObject(scene, "Char_Kim_11_Standing", false, true);
				c.SetDynamicObject(scene, "Char_Kim_11_Idle", false, true);
				c.SetHotspotState(scene, "Kim", false);
				}
			
			// A usedIronbar value of 1 or more passes -1 to ChangeHotspotItem; any lower value
			// passes 1. The hotspot is looked up with GameObject.Find across all loaded scenes,
			// not only under scene, and Find returns only active objects. Hotspot_11_DoorLight
			// therefore has to be active and uniquely named when this runs.
			if (c.GetValue("usedIronbar") >= 1) 
				{
				c.SetDynamicObject(scene, "Obj_11_DoorOpen", true, true);
				c.ChangeHotspotItem(GameObject.Find("Hotspot_11_DoorLight"), -1);
				}
			else
				{
				c.SetDynamicObject(scene, "Obj_11_DoorOpen", false, true);
				c.ChangeHotspotItem(GameObject.Find("Hotspot_11_DoorLight"), 1);
				}
				
			// The two flags give four chain layouts. If neither is used, all three chain objects
			// are false. If only usedChainWindow is set, Obj_11_ChainWindow is true. If only
			// usedChainBoard is set, Obj_11_ChainShelf is true. If both are set, window and shelf
			// are false and Obj_11_ChainConnect depends on progress. Both tests compare with 0, so
			// any nonzero value, including a negative one, counts as used.
			if (c.GetValue("usedChainBoard") == 0)
				{
				if (c.GetValue("usedChainWindow") == 0)
					{
					c.SetDynamicObject(scene, "Obj_11_ChainWindow", false, true);
					c.SetDynamicObject(scene, "Obj_11_ChainShelf", false, true);
					c.SetDynamicObject(scene, "Obj_11_ChainConnect", false, true);
					}
				else
					{
					c.SetDynamicObject(scene, "Obj_11_ChainWindow", true, true);
					c.SetDynamicObject(scene, "Obj_11_ChainShelf", false, true);
					c.SetDynamicObject(scene, "Obj_11_ChainConnect", false, true);
					}
				}
			else
				{
				if (c.GetValue("usedChainWindow") == 0)
					{
					c.SetDynamicObject(scene, "Obj_11_ChainWindow", false, true);
					c.SetDynamicObject(scene, "Obj_11_ChainShelf", true, true);
					c.SetDynamicObject(scene, "Obj_11_ChainConnect", false, true);
					}
				else
					{
					c.SetDynamicObject(scene, "Obj_11_ChainWindow", false, true);
					c.SetDynamicObject(scene, "Obj_11_ChainShelf", false, true);
					// Example: with both chains used, progress 1449 gives ChainConnect true and
					// 1450 gives false. That is the same point at which the window and shelf block
					// below switches over.
					if (c.GetValue("progress") < 1450)
						c.SetDynamicObject(scene, "Obj_11_ChainConnect", true, true);
					else
						c.SetDynamicObject(scene, "Obj_11_ChainConnect", false, true);
					}
				}
				
			// The toolbox flag follows the inventory, not a stored counter. Holding Screwdriver
			// sets Obj_11_ToolboxOpen true, and if the item leaves the inventory the flag returns
			// to false on the next refresh.
			if (c.HasItem("Screwdriver") == false)
				c.SetDynamicObject(scene, "Obj_11_ToolboxOpen", false, true);
			else
				c.SetDynamicObject(scene, "Obj_11_ToolboxOpen", true, true);
			
			// Progress 1450 is the switch point for the open window, the dropped shelf and the
			// Board hotspot. Below it the two objects are false and the hotspot is enabled; from
			// 1450 up it is the reverse.
			if (c.GetValue("progress") < 1450)
				{
				c.SetDynamicObject(scene, "Obj_11_WindowOpen", false, true);
				c.SetDynamicObject(scene, "Obj_11_ShelfDropped", false, true);
				c.SetHotspotState(scene, "Board", true);
				}
			else
				{
				c.SetDynamicObject(scene, "Obj_11_WindowOpen", true, true);
				c.SetDynamicObject(scene, "Obj_11_ShelfDropped", true, true);
				c.SetHotspotState(scene, "Board", false);
				}
			}
		else if (scene.name == "Scene12")
			{
			// Scene12 branch. Its blocks test progress against several thresholds (1425, 1430,
			// 1500, 1550, 1600), each on its own. Example for progress 1550: Obj_12_Ball and
			// Char_Kim_12_Chain are false, the rope block is on, the bone saw block takes its 1500
			// to 1599 case, both hotspot items are 13, and A_Chains is enabled because 1550 is
			// neither below 1550 nor 1600 or above.
			if (c.GetValue("MGValveThere") >= 1)
				StartCoroutine(c.MG_Valve_Panel(scene, false));
				
			// MG_Hook is overwritten with 100 on every Scene12 preparation, so any value left by
			// an earlier visit is discarded before the scene is shown.
			c.SetValue("MG_Hook", 100);
			
			// Ben is either her or appears from another scene
			if (c.GetInWhichSceneBenCurrentlyIs() == scene.name)
				c.SetDynamicObject(scene, "Char_Ben_12_Idle", true, true);
			else
				c.SetDynamicObject(scene, "Char_Ben_12_Idle", false, true);
				
			// The other Ben poses are reset to false. The rope block further down also sets
			// Char_Ben_12_Idle false, so for progress 1500 to 1599 Idle ends up false even when
			// the character is in Scene12.
			c.SetDynamicObject(scene, "Char_Ben_12_Worried", false, true);
			c.SetDynamicObject(scene, "Char_Ben_12_Curtain", false, true);
			c.SetDynamicObject(scene, "Char_Ben_12_Down", false, true);
			c.SetDynamicObject(scene, "Char_Ben_12_Right", false, true);
			
			c.SetDynamicObject(scene, "Char_Kim_12_Running", false, true);
			c.SetDynamicObject(scene, "Char_Murderer_12_Idle", false, true);
			
			c.SetDynamicObject(scene, "Obj_12_CurtainOpen", false, true);
			
			// Broom takes precedence over Belt. If neither item is held, no call is made and the
			// chair hotspot keeps whatever item value it already had.
			if (c.HasItem("Broom"))
				c.ChangeHotspotItem(GameObject.Find("Hotspot_12_Chair"), 12);
			else if (c.HasItem("Belt"))
				c.ChangeHotspotItem(GameObject.Find("Hotspot_12_Chair"), 10);
			
			// All four MG_ hotspots are disabled on every Scene12 preparation, whatever the state.
			c.SetHotspotState(scene, "MG_Left", false);
			c.SetHotspotState(scene, "MG_Right", false);
			c.SetHotspotState(scene, "MG_Center", false);
			c.SetHotspotState(scene, "MG_Quit", false);
			
			// The ball stays true only below progress 1425, and Char_Kim_12_Chain only below 1430,
			// so from 1430 on both are false.
			if (c.GetValue("progress") < 1425)
				c.SetDynamicObject(scene, "Obj_12_Ball", true, true);
			else
				c.SetDynamicObject(scene, "Obj_12_Ball", false, true);
				
			if (c.GetValue("progress") < 1430)
				c.SetDynamicObject(scene, "Char_Kim_12_Chain", true, true);
			else
				c.SetDynamicObject(scene, "Char_Kim_12_Chain", false, true);
			
			// Rope block for progress 1500 to 1599. It sets the rope pose with the left head and
			// both arms down, and sets their counterparts false. Outside that range every rope
			// part, the clothes, the clothes belt and the B_Clothes hotspot are false.
			if (c.GetValue("progress") >= 1500 && c.GetValue("progress") < 1600)
				{
				c.SetDynamicObject(scene, "Char_Ben_12_Idle", false, true);
				c.SetDynamicObject(scene, "Char_Ben_12_Rope", true, true);
				c.SetDynamicObject(scene, "Char_Ben_12_Rope_Head_Left", true, true);
				c.SetDynamicObject(scene, "Char_Ben_12_Rope_Head_Right", false, true);
				c.SetDynamicObject(scene, "Char_Ben_12_Rope_Arm_LeftDown", true, true);
				c.SetDynamicObject(scene, "Char_Ben_12_Rope_Arm_LeftUp", false, true);
				c.SetDynamicObject(scene, "Char_Ben_12_Rope_Arm_RightDown", true, true);
				c.SetDynamicObject(scene, "Char_Ben_12_Rope_Arm_RightUp", false, true);
				
				c.SetDynamicObject(scene, "Obj_12_Clothes", true, true);
				
				// The pickup toggle on the clothes hotspot follows the belt object. Both are true
				// while CellarGotBelt is anything other than 1, and both are false once it is
				// exactly 1. The toggle is changed only inside this progress range; outside it the
				// hotspot is disabled and the pickup toggle is left alone.
				c.SetHotspotState(scene, "B_Clothes", true);
				
				
				// OBJECT Clothes (belt is below)
				if (c.GetValue("CellarGotBelt") != 1)
					{
					c.SetDynamicObject(scene, "Obj_12_ClothesBelt", true, true);
					c.ChangeManipulation(GameObject.Find("Hotspot_12_B_Clothes"), "pickup", true);
					}
				else
					{
					c.SetDynamicObject(scene, "Obj_12_ClothesBelt", false, true);
					c.ChangeManipulation(GameObject.Find("Hotspot_12_B_Clothes"), "pickup", false);
					}
				}
			else
				{
				c.SetDynamicObject(scene, "Char_Ben_12_Rope", false, true);
				c.SetDynamicObject(scene, "Char_Ben_12_Rope_Head_Left", false, true);
				c.SetDynamicObject(scene, "Char_Ben_12_Rope_Head_Right", false, true);
				c.SetDynamicObject(scene, "Char_Ben_12_Rope_Arm_LeftDown", false, true);
				c.SetDynamicObject(scene, "Char_Ben_12_Rope_Arm_LeftUp", false, true);
				c.SetDynamicObject(scene, "Char_Ben_12_Rope_Arm_RightDown", false, true);
				c.SetDynamicObject(scene, "Char_Ben_12_Rope_Arm_RightUp", false, true);
				
				c.SetDynamicObject(scene, "Obj_12_Clothes", false, true);
				
				c.SetHotspotState(scene, "B_Clothes", false);
				c.SetDynamicObject(scene, "Obj_12_ClothesBelt", false, true);
				}
				
				
			// CellarBroomDown has three cases. A value of 0, 1 or any negative number gives the
			// standing broom. Exactly 2 gives the fallen broom. A value of 3 or more sets both
			// objects and both hotspots false. Example: 3 fails both <= 1 and == 2, so it lands in
			// the last branch.
			if (c.GetValue("CellarBroomDown") <= 1)
				{
				c.SetDynamicObject(scene, "Obj_12_BroomStand", true, true);
				c.SetDynamicObject(scene, "Obj_12_BroomDown", false, true);
				c.SetHotspotState(scene, "BroomStand", true);
				c.SetHotspotState(scene, "BroomDown", false);
				}
			else if (c.GetValue("CellarBroomDown") == 2)
				{
				c.SetDynamicObject(scene, "Obj_12_BroomStand", false, true);
				c.SetDynamicObject(scene, "Obj_12_BroomDown", true, true);
				c.SetHotspotState(scene, "BroomStand", false);
				c.SetHotspotState(scene, "BroomDown", true);
				}
			else
				{
				c.SetDynamicObject(scene, "Obj_12_BroomStand", false, true);
				c.SetDynamicObject(scene, "Obj_12_BroomDown", false, true);
				c.SetHotspotState(scene, "BroomStand", false);
				c.SetHotspotState(scene, "BroomDown", false);
				}
				
			// Chair and remote move together. A CellarPulledChair of exactly 1 selects the front
			// variants and the B_Remote hotspot. Any other value, including 2, selects the back
			// variants and the Chair hotspot.
			if (c.GetValue("CellarPulledChair") != 1)
				{
				c.SetDynamicObject(scene, "Obj_12_ChairBack", true, true);
				c.SetDynamicObject(scene, "Obj_12_RemoteBack", true, true);
				c.SetDynamicObject(scene, "Obj_12_ChairFront", false, true);
				c.SetDynamicObject(scene, "Obj_12_RemoteFront", false, true);
				c.SetHotspotState(scene, "Chair", true);
				c.SetHotspotState(scene, "B_Remote", false);
				}
			else
				{
				c.SetDynamicObject(scene, "Obj_12_ChairBack", false, true);
				c.SetDynamicObject(scene, "Obj_12_RemoteBack", false, true);
				c.SetDynamicObject(scene, "Obj_12_ChairFront", true, true);
				c.SetDynamicObject(scene, "Obj_12_RemoteFront", true, true);
				c.SetHotspotState(scene, "Chair", false);
				c.SetHotspotState(scene, "B_Remote", true);
				}
				
				
			// Bone saw and bowl block. Below 1500 the saw is always false and only the bowl
			// depends on HookAndBowl. From 1500 to 1599 the saw and the bowl swap together between
			// their Obj_ and MG_ variants according to HookAndBowl. From 1600 all four objects are
			// false and the Bowl hotspot is disabled.
			if (c.GetValue("progress") < 1500)
				{
				c.SetDynamicObject(scene, "Obj_12_BoneSaw", false, true);
				c.SetDynamicObject(scene, "MG_12_BoneSaw", false, true);
				
				if (c.GetValue("HookAndBowl") == 1)
					{
					c.SetDynamicObject(scene, "Obj_12_Bowl", false, true);
					c.SetDynamicObject(scene, "MG_12_Bowl", true, true);
					c.SetHotspotState(scene, "Bowl", false);
					}
				else
					{
					c.SetDynamicObject(scene, "Obj_12_Bowl", true, true);
					c.SetDynamicObject(scene, "MG_12_Bowl", false, true);
					c.SetHotspotState(scene, "Bowl", true);
					}
					
				// Below 1500 the torture hotspot never offers use: a KimIsDead of 1 turns on time
				// only, and any other value turns on talk only. From 1500 up it offers use only,
				// whatever KimIsDead holds.
				if (c.GetValue("KimIsDead") == 1)
					{
					c.ChangeManipulation(GameObject.Find("Hotspot_12_Torture"), "use", false);
					c.ChangeManipulation(GameObject.Find("Hotspot_12_Torture"), "talk", false);
					c.ChangeManipulation(GameObject.Find("Hotspot_12_Torture"), "time", true);
					}
				else
					{
					c.ChangeManipulation(GameObject.Find("Hotspot_12_Torture"), "use", false);
					c.ChangeManipulation(GameObject.Find("Hotspot_12_Torture"), "talk", true);
					c.ChangeManipulation(GameObject.Find("Hotspot_12_Torture"), "time", false);
					}
				}
			else
				{
				if (c.GetValue("progress") < 1600)
					{
					if (c.GetValue("HookAndBowl") == 1)
						{
						c.SetDynamicObject(scene, "Obj_12_BoneSaw", false, true);
						c.SetDynamicObject(scene, "Obj_12_Bowl", false, true);
						c.SetDynamicObject(scene, "MG_12_BoneSaw", true, true);
						c.SetDynamicObject(scene, "MG_12_Bowl", true, true);
						c.SetHotspotState(scene, "Bowl", false);
						}
					else
						{
						c.SetDynamicObject(scene, "Obj_12_BoneSaw", true, true);
						c.SetDynamicObject(scene, "Obj_12_Bowl", true, true);
						c.SetDynamicObject(scene, "MG_12_BoneSaw", false, true);
						c.SetDynamicObject(scene, "MG_12_Bowl", false, true);
						c.SetHotspotState(scene, "Bowl", true);
						}
					}
				else
					{
					c.SetDynamicObject(scene, "Obj_12_BoneSaw", false, true);
					c.SetDynamicObject(scene, "Obj_12_Bowl", false, true);
					c.SetDynamicObject(scene, "MG_12_BoneSaw", false, true);
					c.SetDynamicObject(scene, "MG_12_Bowl", false, true);
					c.SetHotspotState(scene, "Bowl", false);
					}
				
				c.ChangeManipulation(GameObject.Find("Hotspot_12_Torture"), "use", true);
				c.ChangeManipulation(GameObject.Find("Hotspot_12_Torture"), "talk", false);
				c.ChangeManipulation(GameObject.Find("Hotspot_12_Torture"), "time", false);
				}
				
				
			// Hotspot items switch at 1500. From 1500 both hotspots get 13; below it A_Chains gets
			// 7 and Torture gets -1.
			if (c.GetValue("progress") >= 1500)
				{
				c.ChangeHotspotItem(GameObject.Find("Hotspot_12_A_Chains"), 13);
				
				c.ChangeHotspotItem(GameObject.Find("Hotspot_12_Torture"), 13);
				}
			else
				{
				c.ChangeHotspotItem(GameObject.Find("Hotspot_12_A_Chains"), 7);
				
				c.ChangeHotspotItem(GameObject.Find("Hotspot_12_Torture"), -1);
				}
		
		
			// A_Chains is disabled from 1430 to 1549 and from 1600 up, and enabled otherwise.
			// Example: 1425 and 1550 both enable it, while 1430 and 1600 disable it.
			if (c.GetValue("progress") >= 1430 && c.GetValue("progress") < 1550)
				c.SetHotspotState(scene, "A_Chains", false);
			else if (c.GetValue("progress") >= 1600)
				c.SetHotspotState(scene, "A_Chains", false);
			else
				c.SetHotspotState(scene, "A_Chains", true);
			}
		else if (scene.name == "Scene13")
			{
			// GameObject.Find searches all loaded scenes, returns only active objects and returns
			// null when nothing matches. All four valve objects must therefore be active here, or
			// the GetComponent call below throws.
			GameObject anim1 = GameObject.Find("MG4_Valve1");
			GameObject anim2 = GameObject.Find("MG4_Valve2");
			GameObject anim3 = GameObject.Find("MG4_Valve3");
			GameObject anim4 = GameObject.Find("MG4_Valve4");

			// Only the UISprite component is disabled. The GameObjects stay active, so their
			// Animation components can still be driven below.
			anim1.GetComponent<UISprite>().enabled = false;
			anim2.GetComponent<UISprite>().enabled = false;
			anim3.GetComponent<UISprite>().enabled = false;
			anim4.GetComponent<UISprite>().enabled = false;
			
			
			// Each valve is posed from its own ValveNMoved counter. A value of 0 sets the clip
			// time to the clip's full length and plays forward at speed 1, which leaves no forward
			// span to run. Any other value sets time to 0 and plays at speed -1, the mirrored case
			// at the clip's start. The four blocks are identical except for the counter and the
			// object used.
			if (c.GetValue("Valve1Moved") == 0)
				{
				anim1.animation["MG4_ValveRotate"].time = anim1.animation["MG4_ValveRotate"].length;
				anim1.animation["MG4_ValveRotate"].speed = 1;
				anim1.animation.Play("MG4_ValveRotate");
				}
			else
				{
				anim1.animation["MG4_ValveRotate"].time = 0;
				anim1.animation["MG4_ValveRotate"].speed = -1;
				anim1.animation.Play("MG4_ValveRotate");
				}
				
			if (c.GetValue("Valve2Moved") == 0)
				{
				anim2.animation["MG4_ValveRotate"].time = anim2.animation["MG4_ValveRotate"].length;
				anim2.animation["MG4_ValveRotate"].speed = 1;
				anim2.animation.Play("MG4_ValveRotate");
				}
			else
				{
				anim2.animation["MG4_ValveRotate"].time = 0;
				anim2.animation["MG4_ValveRotate"].speed = -1;
				anim2.animation.Play("MG4_ValveRotate");
				}

			if (c.GetValue("Valve3Moved") == 0)
				{
				anim3.animation["MG4_ValveRotate"].time = anim3.animation["MG4_ValveRotate"].length;
				anim3.animation["MG4_ValveRotate"].speed = 1;
				anim3.animation.Play("MG4_ValveRotate");
				}
			else
				{
				anim3.animation["MG4_ValveRotate"].time = 0;
				anim3.animation["MG4_ValveRotate"].speed = -1;
				anim3.animation.Play("MG4_ValveRotate");
				}

			if (c.GetValue("Valve4Moved") == 0)
				{
				anim4.animation["MG4_ValveRotate"].time = anim4.animation["MG4_ValveRotate"].length;
				anim4.animation["MG4_ValveRotate"].speed = 1;
				anim4.animation.Play("MG4_ValveRotate");
				}
			else
				{
				anim4.animation["MG4_ValveRotate"].time = 0;
				anim4.animation["MG4_ValveRotate"].speed = -1;
				anim4.animation.Play("MG4_ValveRotate");
				}
			
			// The five MG4_ hotspots start disabled and the five room hotspots start enabled on
			// every Scene13 preparation.
			c.SetHotspotState(scene, "MG4_Valve1", false);
			c.SetHotspotState(scene, "MG4_Valve2", false);
			c.SetHotspotState(scene, "MG4_Valve3", false);
			c.SetHotspotState(scene, "MG4_Valve4", false);
			c.SetHotspotState(scene, "MG4_Quit", false);
			
			c.SetHotspotState(scene, "Cups", true);
			c.SetHotspotState(scene, "Herbs", true);
			c.SetHotspotState(scene, "Pipe", true);
			c.SetHotspotState(scene, "Stove", true);
			c.SetHotspotState(scene, "Wood", true);
			
			// A LotionTaken of exactly 1 sets Obj_13_Bottle and the pickup toggle on the cups
			// hotspot false. Any other value, including 2, sets both true.
			if (c.GetValue("LotionTaken") != 1)
				{
				c.SetDynamicObject(scene, "Obj_13_Bottle", true, true);
				c.ChangeManipulation(GameObject.Find("Hotspot_13_Cups"), "pickup", true);
				}
			else
				{
				c.SetDynamicObject(scene, "Obj_13_Bottle", false, true);
				c.ChangeManipulation(GameObject.Find("Hotspot_13_Cups"), "pickup", false);
				}
			
			// The glow is true only when isWoodBurning is exactly 1. Obj_13_ShelfDoor below is
			// always reset to false.
			if (c.GetValue("isWoodBurning") != 1)
				c.SetDynamicObject(scene, "Obj_13_Glow", false, true);
			else
				c.SetDynamicObject(scene, "Obj_13_Glow", true, true);
			
			c.SetDynamicObject(scene, "Obj_13_ShelfDoor", false, true);
			}
		else if (scene.name == "Scene14")
			{
			// The ExtraPanel coroutine for EP_MG3 is started on every Scene14 preparation with
			// false, whatever the stored values. The valve panel above depends on MGValveThere.
			if (c.GetValue("MGValveThere") >= 1)
				StartCoroutine(c.MG_Valve_Panel(scene, false));
			
			StartCoroutine(c.ExtraPanel("EP_MG3", false));
			
			if (c.GetInWhichSceneBenCurrentlyIs() == scene.name)
				c.SetDynamicObject(scene, "Char_Ben_14_Idle", true, true);
			else
				c.SetDynamicObject(scene, "Char_Ben_14_Idle", false, true);
				
			c.SetDynamicObject(scene, "Char_Ben_14_Wall", false, true);
			c.SetDynamicObject(scene, "Obj_14_Killer", false, true);
			
			// The stone object and its hotspot stay on until tookAStone is exactly 1.
			if (c.GetValue("tookAStone") != 1)
				{
				c.SetDynamicObject(scene, "Obj_14_Stone", true, true);
				c.SetHotspotState(scene, "Stone", true);
				}
			else
				{
				c.SetDynamicObject(scene, "Obj_14_Stone", false, true);
				c.SetHotspotState(scene, "Stone", false);
				}
			}
		else if (scene.name == "Scene15")
			{
			if (c.GetValue("MGValveThere") >= 1)
				StartCoroutine(c.MG_Valve_Panel(scene, false));
			
			c.SetHotspotState(scene, "Car", true);
			c.SetHotspotState(scene, "House", true);
			
			// While carWindowBroken is not 1, the car hotspot item follows the inventory in the
			// order Stone (5), Hammer (9), Branding (1). If none of these is held, no call is made
			// and the previous item remains. Once the flag is 1, the broken glass is set true and
			// the item becomes -1.
			if (c.GetValue("carWindowBroken") != 1)
				{
				c.SetDynamicObject(scene, "Obj_15_GlasBroken", false, true);
				
				if (c.HasItem("Stone"))
					c.ChangeHotspotItem(GameObject.Find("Hotspot_15_Car"), 5);
				else if (c.HasItem("Hammer"))
					c.ChangeHotspotItem(GameObject.Find("Hotspot_15_Car"), 9);
				else if (c.HasItem("Branding"))
					c.ChangeHotspotItem(GameObject.Find("Hotspot_15_Car"), 1);
				}
			else
				{
				c.SetDynamicObject(scene, "Obj_15_GlasBroken", true, true);
				c.ChangeHotspotItem(GameObject.Find("Hotspot_15_Car"), -1);
				}
			
			// The screwdriver-related objects and the four EP_ hotspots are reset to false every
			// time. Only the item on EP_Screwdriver depends on state: an MG3_Screw of 2 or more
			// gives -1, and lower values give 9.
			c.SetDynamicObject(scene, "MG_Hole", false, true);
			c.SetDynamicObject(scene, "MG_Screwdriver", false, true);

			c.SetHotspotState(scene, "EP_Lock", false);
			c.SetHotspotState(scene, "EP_Cable", false);
			c.SetHotspotState(scene, "EP_Screw", false);
			c.SetHotspotState(scene, "EP_Screwdriver", false);

			if (c.GetValue("MG3_Screw") >= 2)
				c.ChangeHotspotItem(GameObject.Find("Hotspot_15_EP_Screwdriver"), -1);
			else
				c.ChangeHotspotItem(GameObject.Find("Hotspot_15_EP_Screwdriver"), 9);
			}
		}
			
	/// <summary>
	/// Handles Scene21 and Scene25. The pageSpecialContent toggle at the top runs for every scene,
	/// so on a two-scene page it is applied twice with the same result. It depends only on
	/// HuntingHillbillies being exactly 1. An empty array leaves nothing to change.
	/// </summary>
	public void PreparePage2 (GameObject scene)
		{
		if (c.GetValue("HuntingHillbillies") == 1)
			{
			foreach (GameObject extraBack in pageSpecialContent)
				extraBack.active = true;
			}
		else
			{
			foreach (GameObject extraBack in pageSpecialContent)
				extraBack.active = false;
			}
			
		// Scene21 branch. The EP_MG1_Kite object and every EP_ kite, rope and quit hotspot are
		// switched off on each preparation.
		if (scene.name == "Scene21")
			{
			// Details
			c.SetDynamicObject(scene, "EP_MG1_Kite", false, true);
			
			c.SetHotspotState(scene, "EP_Kite1", false);
			c.SetHotspotState(scene, "EP_Kite2", false);
			c.SetHotspotState(scene, "EP_Kite3", false);
			c.SetHotspotState(scene, "EP_Kite4", false);
			c.SetHotspotState(scene, "EP_Kite5", false);
			c.SetHotspotState(scene, "EP_Kite6", false);
			c.SetHotspotState(scene, "EP_Kite7", false);
			c.SetHotspotState(scene, "EP_Kite8", false);
			c.SetHotspotState(scene, "EP_QuitMG1", false);
			c.SetHotspotState(scene, "EP_Rope1", false);
			c.SetHotspotState(scene, "EP_QuitMG2", false);
			
			// A HuntingHillbillies of exactly 1 sets Char_Ben_21_Idle and Obj_21_BensCar false.
			// The teens are decided separately by DriveScene: below 22 the idle teen and the
			// teens' car are true, and from 22 every teen object is false. Char_Ben_21_Talk and
			// Char_Teen_21_Kite are false in every case.
			if (c.GetValue("HuntingHillbillies") != 1)
				{
				c.SetDynamicObject(scene, "Char_Ben_21_Idle", true, true);
				c.SetDynamicObject(scene, "Char_Ben_21_Talk", false, true);
				c.SetDynamicObject(scene, "Obj_21_BensCar", true, true);
				}
			else
				{
				c.SetDynamicObject(scene, "Char_Ben_21_Idle", false, true);
				c.SetDynamicObject(scene, "Char_Ben_21_Talk", false, true);
				c.SetDynamicObject(scene, "Obj_21_BensCar", false, true);
				}
				
			if (c.GetValue("DriveScene") < 22)
				{
				c.SetDynamicObject(scene, "Char_Teen_21_Idle", true, true);
				c.SetDynamicObject(scene, "Char_Teen_21_Kite", false, true);
				c.SetDynamicObject(scene, "Obj_21_TeensCar", true, true);
				}
			else
				{
				c.SetDynamicObject(scene, "Char_Teen_21_Idle", false, true);
				c.SetDynamicObject(scene, "Char_Teen_21_Kite", false, true);
				c.SetDynamicObject(scene, "Obj_21_TeensCar", false, true);
				}
			
			// From progress 1850 every hotspot except Cars is disabled, and the kites object is
			// swapped for its missing variant. Cars stays enabled in both branches.
			if (c.GetValue("progress") < 1850)
				{
				c.SetHotspotState(scene, "Kites", true);
				c.SetHotspotState(scene, "Cars", true);
				c.SetHotspotState(scene, "Police", true);
				c.SetHotspotState(scene, "Fair", true);
				c.SetHotspotState(scene, "Hill", true);
				c.SetHotspotState(scene, "Teens", true);
				
				c.SetDynamicObject(scene, "Obj_21_Kites", true, true);
				c.SetDynamicObject(scene, "Obj_21_KitesMissing", false, true);
				}
			else
				{
				c.SetHotspotState(scene, "Kites", false);
				c.SetHotspotState(scene, "Cars", true);
				c.SetHotspotState(scene, "Police", false);
				c.SetHotspotState(scene, "Fair", false);
				c.SetHotspotState(scene, "Hill", false);
				c.SetHotspotState(scene, "Teens", false);
				
				c.SetDynamicObject(scene, "Obj_21_Kites", false, true);
				c.SetDynamicObject(scene, "Obj_21_KitesMissing", true, true);
				}
			}
		else if (scene.name == "Scene25")
			{
			// Background and kite switch at progress 1900. Below it, BGb is chosen and the kite is
			// true; from 1900, BGa is chosen and the kite is false.
			if (c.GetValue("progress") < 1900)
				{
				c.ChangeBackground(scene, "BGa", false);
				c.ChangeBackground(scene, "BGb", true);
				
				c.SetDynamicObject(scene, "Obj_25_Kite", true, true);
				}
			else
				{
				c.ChangeBackground(scene, "BGa", true);
				c.ChangeBackground(scene, "BGb", false);
				
				c.SetDynamicObject(scene, "Obj_25_Kite", false, true);
				}
			}
		}
	
	/// <summary>
	/// Handles Scene31 to Scene34. Scene31 and Scene33 also write Char_Ben_32_Plan in Scene32
	/// through GameObject.Find, so that object's final state depends on the scene order. With
	/// scenes ordered 31, 32, 33: Scene31 sets it false, Scene32 sets it by its own rules, and
	/// Scene33 sets it true if the character is in Scene33. The last writer decides.
	/// </summary>
	public void PreparePage3 (GameObject scene)
		{
		if (scene.name == "Scene31")
			{
			// A progress of exactly 1200 overrides the location logic and selects
			// Char_Ben_31_Danny. In every other case Danny is false and either Idle or Window is
			// chosen. In the 1200 case the Window hotspot is not touched.
			if (c.GetValue("progress") == 1200)
				{
				c.SetDynamicObject(scene, "Char_Ben_31_Idle", false, true);
				c.SetDynamicObject(scene, "Char_Ben_31_Danny", true, true);
				}
			else
				{
				// Char_Ben
				if (c.GetInWhichSceneBenCurrentlyIs() == scene.name)
					{
					// In Scene31, a BenComingThroughTheWindow of 1 and a BenOnTheRoof of 1 lead to
					// the same layout: the Window object and its hotspot are on. The idle pose is
					// used only when both flags differ from 1. When the character is in another
					// scene, all three are off.
					if (c.GetValue("BenComingThroughTheWindow") == 1)
						{
						c.SetDynamicObject(scene, "Char_Ben_31_Idle", false, true);
						c.SetDynamicObject(scene, "Char_Ben_31_Window", true, true);
						c.SetHotspotState(scene, "Window", true);
						}
					else if (c.GetValue("BenOnTheRoof") != 1)
						{
						c.SetDynamicObject(scene, "Char_Ben_31_Idle", true, true);
						c.SetDynamicObject(scene, "Char_Ben_31_Window", false, true);
						c.SetHotspotState(scene, "Window", false);
						}
					else
						{
						c.SetDynamicObject(scene, "Char_Ben_31_Idle", false, true);
						c.SetDynamicObject(scene, "Char_Ben_31_Window", true, true);
						c.SetHotspotState(scene, "Window", true);
						}
					}
				else
					{
					c.SetDynamicObject(scene, "Char_Ben_31_Idle", false, true);
					c.SetDynamicObject(scene, "Char_Ben_31_Window", false, true);
					c.SetHotspotState(scene, "Window", false);
					}
				c.SetDynamicObject(scene, "Char_Ben_31_Danny", false, true);
				}
				
			// The other poses, the other characters and the door are reset to false on every
			// preparation, including the 1200 case.
			c.SetDynamicObject(scene, "Char_Ben_31_Running", false, true);
			c.SetDynamicObject(scene, "Char_Ben_31_Graffiti", false, true);
			c.SetDynamicObject(scene, "Char_Ben_31_GymDoor", false, true);
			c.SetDynamicObject(scene, "Char_Ben_31_IdleDanny", false, true);
			c.SetDynamicObject(scene, "Char_Danny_31_Idle", false, true);
			c.SetDynamicObject(scene, "Char_Perkins_31_Idle", false, true);
			c.SetDynamicObject(scene, "Obj_31_Door", false, true);
			
			
			// Details (from old backup)
			if (c.HasItem("Colors"))
				{
				// Graffiti layout priority: holding Colors comes first, then a GraffitiDemolition
				// of 1, then the default. The open window is true in the first two cases. In the
				// default case it follows BenOnTheRoof; for example, BenOnTheRoof 1 with no Colors
				// and no demolition gives the Colors hotspot on and the window open.
				c.SetDynamicObject(scene, "Obj_31_Graffiti", false, true);
				c.SetDynamicObject(scene, "Obj_31_Colors", false, true);
				c.SetDynamicObject(scene, "Obj_31_WindowOpen", true, true);
				c.SetHotspotState(scene, "Colors", false);
				}
			else if (c.GetValue("GraffitiDemolition") == 1)
				{
				c.SetDynamicObject(scene, "Obj_31_Graffiti", true, true);
				c.SetDynamicObject(scene, "Obj_31_Colors", false, true);
				c.SetDynamicObject(scene, "Obj_31_WindowOpen", true, true);
				c.SetHotspotState(scene, "Colors", false);
				}
			else
				{
				c.SetDynamicObject(scene, "Obj_31_Graffiti", false, true);
				c.SetDynamicObject(scene, "Obj_31_Colors", true, true);
				if (c.GetValue("BenOnTheRoof") == 1)
					c.SetDynamicObject(scene, "Obj_31_WindowOpen", true, true);
				else
					c.SetDynamicObject(scene, "Obj_31_WindowOpen", false, true);
				c.SetHotspotState(scene, "Colors", true);
				}
				
			// Char_Worker_31_Idle appears once MGGymProgress reaches 1. The same counter drives
			// the Scene34 layout below.
			if (c.GetValue("MGGymProgress") >= 1)
				{
				c.SetDynamicObject(scene, "Char_Worker_31_Idle", true, true);
				}
			else
				{
				c.SetDynamicObject(scene, "Char_Worker_31_Idle", false, true);
				}
			
			// Scene32 is fetched globally because this branch writes into another scene. Find
			// needs Scene32 to be active at this point; otherwise null is passed to
			// SetDynamicObject.
			GameObject scene32 = GameObject.Find("Scene32");
			c.SetDynamicObject(scene32, "Char_Ben_32_Plan", false, true);
			}
		else if (scene.name == "Scene32")
			{
			// Being in Scene32 takes precedence over BenAtThePlan: Idle is true and Plan is false.
			// Otherwise Plan is true only when BenAtThePlan is exactly 1. If Scene33 is prepared
			// after this, it can still set Plan true.
			if (c.GetInWhichSceneBenCurrentlyIs() == scene.name)
				{
				c.SetDynamicObject(scene, "Char_Ben_32_Idle", true, true);
				c.SetDynamicObject(scene, "Char_Ben_32_Plan", false, true);
				}
			else
				{
				if (c.GetValue("BenAtThePlan") == 1)
					{
					c.SetDynamicObject(scene, "Char_Ben_32_Idle", false, true);
					c.SetDynamicObject(scene, "Char_Ben_32_Plan", true, true);
					}
				else
					{
					c.SetDynamicObject(scene, "Char_Ben_32_Idle", false, true);
					c.SetDynamicObject(scene, "Char_Ben_32_Plan", false, true);
					}
				}
			// The Door2, Phone and Window poses are reset to false every time, whichever branch
			// ran above.
			c.SetDynamicObject(scene, "Char_Ben_32_Door2", false, true);
			c.SetDynamicObject(scene, "Char_Ben_32_Phone", false, true);
			c.SetDynamicObject(scene, "Char_Ben_32_Window", false, true);
			}
		else if (scene.name == "Scene33")
			{
			// Scene33 sets nothing of its own. It only sets Scene32's Plan pose true when the
			// character is in Scene33, and leaves it alone otherwise.
			if (c.GetInWhichSceneBenCurrentlyIs() == scene.name)
				{
				GameObject scene32 = GameObject.Find("Scene32");
				c.SetDynamicObject(scene32, "Char_Ben_32_Plan", true, true);
				}
			}
		else if (scene.name == "Scene34")
			{
			// From progress 2000, every character, roof part, hotspot and the door are set false
			// over BGb. Below 2000 the layout is chosen by MGGymProgress values 0 to 5. Any other
			// value, such as 6 or -1, only sets BGa and the two HallTo poses false and leaves the
			// remaining objects as they were.
			if (c.GetValue("progress") >= 2000)
				{
				c.ChangeBackground(scene, "BGa", false);
				c.ChangeBackground(scene, "BGb", true);
				
				c.SetDynamicObject(scene, "Char_Ben_34_HallToLeft", false, true);
				c.SetDynamicObject(scene, "Char_Ben_34_HallToRight", false, true);
				c.SetDynamicObject(scene, "Char_Ben_34_Idle", false, true);
				c.SetDynamicObject(scene, "Char_Ben_34_Worker", false, true);
				c.SetDynamicObject(scene, "Char_Ben_34_LockerRoom", false, true);
				c.SetDynamicObject(scene, "Char_Ben_34_Left", false, true);
				c.SetDynamicObject(scene, "Char_Ben_34_Right", false, true);
				c.SetDynamicObject(scene, "Char_Ben_34_Hall", false, true);
				c.SetDynamicObject(scene, "Char_Ben_34_Danny", false, true);
				
				c.SetDynamicObject(scene, "Obj_34_Roof_Field", false, true);
				c.SetDynamicObject(scene, "Obj_34_Roof_LeftBottom", false, true);
				c.SetDynamicObject(scene, "Obj_34_Roof_LeftTop", false, true);
				c.SetDynamicObject(scene, "Obj_34_Roof_Right", false, true);
				c.SetDynamicObject(scene, "Obj_34_DoorOpen", false, true);
				
				c.SetHotspotState(scene, "Hall1", false);
				c.SetHotspotState(scene, "Hall2", false);
				c.SetHotspotState(scene, "LockerRooms", false);
				c.SetHotspotState(scene, "RoomLeft", false);
				c.SetHotspotState(scene, "RoomRight", false);
				
				c.SetDynamicObject(scene, "Obj_34_KidsSoccer", false, true);
				c.SetDynamicObject(scene, "Char_Coach_34_Idle", false, true);
				c.SetHotspotState(scene, "Coach", false);
				
				c.SetDynamicObject(scene, "Char_Worker_34_Idle", false, true);
				c.SetDynamicObject(scene, "Char_Worker_34_Working", false, true);
				c.SetHotspotState(scene, "Worker", false);
				
				c.SetDynamicObject(scene, "Obj_34_MatWagonLeft", false, true);
				c.SetDynamicObject(scene, "Obj_34_MatWagonRight", false, true);
				c.SetDynamicObject(scene, "Char_Boy_34_Idle", false, true);
				c.SetDynamicObject(scene, "Char_Boy_34_Standing", false, true);
				c.SetHotspotState(scene, "Boy", false);
				c.SetDynamicObject(scene, "Obj_34_KidsSitting", false, true);
				c.SetDynamicObject(scene, "Char_Danny_34_Idle", false, true);
				c.SetHotspotState(scene, "Danny", false);
				c.SetHotspotState(scene, "RoomRightLook", false);
				}
			else
				{
				c.ChangeBackground(scene, "BGa", true);
				c.ChangeBackground(scene, "BGb", false);
				
				c.SetDynamicObject(scene, "Char_Ben_34_HallToLeft", false, true);
				c.SetDynamicObject(scene, "Char_Ben_34_HallToRight", false, true);
			
				// Each MGGymProgress case sets exactly one Ben pose true and writes a matching
				// OldCharPos: 0 gives Idle and 0, 1 gives Worker and 2, 2 gives Hall and 3, 3
				// gives Right and 4, 4 gives Left and 5, and 5 gives Danny and 6.
				// Char_Ben_34_LockerRoom is false in every case.
				if (c.GetValue("MGGymProgress") == 0)
					{
					c.SetDynamicObject(scene, "Char_Ben_34_Idle", true, true);
					c.SetValue("OldCharPos", 0);
					c.SetDynamicObject(scene, "Char_Ben_34_Worker", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_LockerRoom", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Left", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Right", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Hall", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Danny", false, true);
					
					// Cases 0 and 1 share the full roof and the Hall1 and LockerRooms hotspots.
					// They differ in the Ben pose, in OldCharPos and in the worker: in case 0 the
					// working pose and the Worker hotspot are on, and in case 1 both are off.
					c.SetDynamicObject(scene, "Obj_34_Roof_Field", true, true);
					c.SetDynamicObject(scene, "Obj_34_Roof_LeftBottom", true, true);
					c.SetDynamicObject(scene, "Obj_34_Roof_LeftTop", true, true);
					c.SetDynamicObject(scene, "Obj_34_Roof_Right", true, true);
					c.SetDynamicObject(scene, "Obj_34_DoorOpen", false, true);
					
					c.SetHotspotState(scene, "Hall1", true);
					c.SetHotspotState(scene, "Hall2", false);
					c.SetHotspotState(scene, "LockerRooms", true);
					c.SetHotspotState(scene, "RoomLeft", false);
					c.SetHotspotState(scene, "RoomRight", false);
					
					c.SetDynamicObject(scene, "Obj_34_KidsSoccer", true, true);
					c.SetDynamicObject(scene, "Char_Coach_34_Idle", true, true);
					c.SetHotspotState(scene, "Coach", false);
					
					c.SetDynamicObject(scene, "Char_Worker_34_Idle", false, true);
					c.SetDynamicObject(scene, "Char_Worker_34_Working", true, true);
					c.SetHotspotState(scene, "Worker", true);
					
					// Mat
					c.SetDynamicObject(scene, "Obj_34_MatWagonLeft", false, true);
					// In cases 0 and 1 the mat wagon is always on the right with the idle boy and
					// the Boy hotspot off, and MatWagonLeft is not read.
					c.SetDynamicObject(scene, "Obj_34_MatWagonRight", true, true);
					
					c.SetDynamicObject(scene, "Char_Boy_34_Idle", true, true);
					c.SetDynamicObject(scene, "Char_Boy_34_Standing", false, true);
					c.SetHotspotState(scene, "Boy", false);
					
					
					c.SetDynamicObject(scene, "Obj_34_KidsSitting", false, true);
					c.SetDynamicObject(scene, "Char_Danny_34_Idle", false, true);
					c.SetHotspotState(scene, "Danny", false);
					c.SetHotspotState(scene, "RoomRightLook", false);
					}
				else if (c.GetValue("MGGymProgress") == 1)
					{
					c.SetDynamicObject(scene, "Char_Ben_34_Idle", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Worker", true, true);
					c.SetValue("OldCharPos", 2);
					c.SetDynamicObject(scene, "Char_Ben_34_LockerRoom", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Left", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Right", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Hall", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Danny", false, true);

					c.SetDynamicObject(scene, "Obj_34_Roof_Field", true, true);
					c.SetDynamicObject(scene, "Obj_34_Roof_LeftBottom", true, true);
					c.SetDynamicObject(scene, "Obj_34_Roof_LeftTop", true, true);
					c.SetDynamicObject(scene, "Obj_34_Roof_Right", true, true);
					c.SetDynamicObject(scene, "Obj_34_DoorOpen", false, true);
					
					c.SetHotspotState(scene, "Hall1", true);
					c.SetHotspotState(scene, "Hall2", false);
					c.SetHotspotState(scene, "LockerRooms", true);
					c.SetHotspotState(scene, "RoomLeft", false);
					c.SetHotspotState(scene, "RoomRight", false);
					
					c.SetDynamicObject(scene, "Obj_34_KidsSoccer", true, true);
					c.SetDynamicObject(scene, "Char_Coach_34_Idle", true, true);
					c.SetHotspotState(scene, "Coach", false);
					
					c.SetDynamicObject(scene, "Char_Worker_34_Idle", false, true);
					c.SetDynamicObject(scene, "Char_Worker_34_Working", false, true);
					c.SetHotspotState(scene, "Worker", false);
					
					c.SetDynamicObject(scene, "Obj_34_MatWagonLeft", false, true);
					c.SetDynamicObject(scene, "Obj_34_MatWagonRight", true, true);
					
					c.SetDynamicObject(scene, "Char_Boy_34_Idle", true, true);
					c.SetDynamicObject(scene, "Char_Boy_34_Standing", false, true);
					c.SetHotspotState(scene, "Boy", false);
					
					
					c.SetDynamicObject(scene, "Obj_34_KidsSitting", false, true);
					c.SetDynamicObject(scene, "Char_Danny_34_Idle", false, true);
					c.SetHotspotState(scene, "Danny", false);
					c.SetHotspotState(scene, "RoomRightLook", false);
					}
				else if (c.GetValue("MGGymProgress") == 2)
					{
					c.SetDynamicObject(scene, "Char_Ben_34_Idle", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Worker", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_LockerRoom", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Left", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Right", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Hall", true, true);
					c.SetValue("OldCharPos", 3);
					c.SetDynamicObject(scene, "Char_Ben_34_Danny", false, true);
					
					// In cases 2 and 3 only Obj_34_Roof_Field and Obj_34_Roof_LeftBottom remain
					// true. In cases 4 and 5 every roof part is false. The door is open from case
					// 2 on.
					c.SetDynamicObject(scene, "Obj_34_Roof_Field", true, true);
					c.SetDynamicObject(scene, "Obj_34_Roof_LeftBottom", true, true);
					c.SetDynamicObject(scene, "Obj_34_Roof_LeftTop", false, true);
					c.SetDynamicObject(scene, "Obj_34_Roof_Right", false, true);
					c.SetDynamicObject(scene, "Obj_34_DoorOpen", true, true);
					
					// Enabled hotspots per case: case 2 has LockerRooms, RoomLeft and RoomRight.
					// Case 3 has LockerRooms plus RoomRightLook. Case 4 has Hall2 and LockerRooms.
					// Case 5 has LockerRooms and RoomLeft. The Coach hotspot is on from case 2.
					c.SetHotspotState(scene, "Hall1", false);
					c.SetHotspotState(scene, "Hall2", false);
					c.SetHotspotState(scene, "LockerRooms", true);
					c.SetHotspotState(scene, "RoomLeft", true);
					c.SetHotspotState(scene, "RoomRight", true);
					
					c.SetDynamicObject(scene, "Obj_34_KidsSoccer", true, true);
					c.SetDynamicObject(scene, "Char_Coach_34_Idle", true, true);
					c.SetHotspotState(scene, "Coach", true);
					
					c.SetDynamicObject(scene, "Char_Worker_34_Idle", false, true);
					c.SetDynamicObject(scene, "Char_Worker_34_Working", false, true);
					c.SetHotspotState(scene, "Worker", false);
					
					// From case 2 on, the mat wagon follows MatWagonLeft. Exactly 1 puts it on the
					// left with the standing boy; any other value keeps it on the right with the
					// idle boy. The Boy hotspot is on either way. The same block is repeated
					// unchanged in cases 3 to 5.
					if (c.GetValue("MatWagonLeft") == 1)
						{
						c.SetDynamicObject(scene, "Obj_34_MatWagonLeft", true, true);
						c.SetDynamicObject(scene, "Obj_34_MatWagonRight", false, true);
						
						c.SetDynamicObject(scene, "Char_Boy_34_Idle", false, true);
						c.SetDynamicObject(scene, "Char_Boy_34_Standing", true, true);
						}
					else
						{
						c.SetDynamicObject(scene, "Obj_34_MatWagonLeft", false, true);
						c.SetDynamicObject(scene, "Obj_34_MatWagonRight", true, true);
						
						c.SetDynamicObject(scene, "Char_Boy_34_Idle", true, true);
						c.SetDynamicObject(scene, "Char_Boy_34_Standing", false, true);
						}
					c.SetHotspotState(scene, "Boy", true);
						
					c.SetDynamicObject(scene, "Obj_34_KidsSitting", false, true);
					c.SetDynamicObject(scene, "Char_Danny_34_Idle", false, true);
					c.SetHotspotState(scene, "Danny", false);
					c.SetHotspotState(scene, "RoomRightLook", false);
					}
				else if (c.GetValue("MGGymProgress") == 3)
					{
					c.SetDynamicObject(scene, "Char_Ben_34_Idle", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Worker", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_LockerRoom", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Left", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Right", true, true);
					c.SetValue("OldCharPos", 4);
					c.SetDynamicObject(scene, "Char_Ben_34_Hall", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Danny", false, true);
					
					c.SetDynamicObject(scene, "Obj_34_Roof_Field", true, true);
					c.SetDynamicObject(scene, "Obj_34_Roof_LeftBottom", true, true);
					c.SetDynamicObject(scene, "Obj_34_Roof_LeftTop", false, true);
					c.SetDynamicObject(scene, "Obj_34_Roof_Right", false, true);
					c.SetDynamicObject(scene, "Obj_34_DoorOpen", true, true);
					
					c.SetHotspotState(scene, "Hall1", false);
					c.SetHotspotState(scene, "Hall2", false);
					c.SetHotspotState(scene, "LockerRooms", true);
					c.SetHotspotState(scene, "RoomLeft", false);
					c.SetHotspotState(scene, "RoomRight", false);
				
					c.SetDynamicObject(scene, "Obj_34_KidsSoccer", true, true);
					c.SetDynamicObject(scene, "Char_Coach_34_Idle", true, true);
					c.SetHotspotState(scene, "Coach", true);
					
					c.SetDynamicObject(scene, "Char_Worker_34_Idle", false, true);
					c.SetDynamicObject(scene, "Char_Worker_34_Working", false, true);
					c.SetHotspotState(scene, "Worker", false);
	
					if (c.GetValue("MatWagonLeft") == 1)
						{
						c.SetDynamicObject(scene, "Obj_34_MatWagonLeft", true, true);
						c.SetDynamicObject(scene, "Obj_34_MatWagonRight", false, true);
						
						c.SetDynamicObject(scene, "Char_Boy_34_Idle", false, true);
						c.SetDynamicObject(scene, "Char_Boy_34_Standing", true, true);
						}
					else
						{
						c.SetDynamicObject(scene, "Obj_34_MatWagonLeft", false, true);
						c.SetDynamicObject(scene, "Obj_34_MatWagonRight", true, true);
						
						c.SetDynamicObject(scene, "Char_Boy_34_Idle", true, true);
						c.SetDynamicObject(scene, "Char_Boy_34_Standing", false, true);
						}
					c.SetHotspotState(scene, "Boy", true);
						
					c.SetDynamicObject(scene, "Obj_34_KidsSitting", false, true);
					c.SetDynamicObject(scene, "Char_Danny_34_Idle", false, true);
					c.SetHotspotState(scene, "Danny", false);
					c.SetHotspotState(scene, "RoomRightLook", true);
					}
				else if (c.GetValue("MGGymProgress") == 4)
					{
					c.SetDynamicObject(scene, "Char_Ben_34_Idle", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Worker", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_LockerRoom", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Left", true, true);
					c.SetValue("OldCharPos", 5);
					c.SetDynamicObject(scene, "Char_Ben_34_Right", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Hall", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Danny", false, true);
					
					c.SetDynamicObject(scene, "Obj_34_Roof_Field", false, true);
					c.SetDynamicObject(scene, "Obj_34_Roof_LeftBottom", false, true);
					c.SetDynamicObject(scene, "Obj_34_Roof_LeftTop", false, true);
					c.SetDynamicObject(scene, "Obj_34_Roof_Right", false, true);
					c.SetDynamicObject(scene, "Obj_34_DoorOpen", true, true);
					
					c.SetHotspotState(scene, "Hall1", false);
					c.SetHotspotState(scene, "Hall2", true);
					c.SetHotspotState(scene, "LockerRooms", true);
					c.SetHotspotState(scene, "RoomLeft", false);
					c.SetHotspotState(scene, "RoomRight", false);

					c.SetDynamicObject(scene, "Obj_34_KidsSoccer", true, true);
					c.SetDynamicObject(scene, "Char_Coach_34_Idle", true, true);
					c.SetHotspotState(scene, "Coach", true);
					
					c.SetDynamicObject(scene, "Char_Worker_34_Idle", false, true);
					c.SetDynamicObject(scene, "Char_Worker_34_Working", false, true);
					c.SetHotspotState(scene, "Worker", false);
					
					if (c.GetValue("MatWagonLeft") == 1)
						{
						c.SetDynamicObject(scene, "Obj_34_MatWagonLeft", true, true);
						c.SetDynamicObject(scene, "Obj_34_MatWagonRight", false, true);
						
						c.SetDynamicObject(scene, "Char_Boy_34_Idle", false, true);
						c.SetDynamicObject(scene, "Char_Boy_34_Standing", true, true);
						}
					else
						{
						c.SetDynamicObject(scene, "Obj_34_MatWagonLeft", false, true);
						c.SetDynamicObject(scene, "Obj_34_MatWagonRight", true, true);
						
						c.SetDynamicObject(scene, "Char_Boy_34_Idle", true, true);
						c.SetDynamicObject(scene, "Char_Boy_34_Standing", false, true);
						}
					c.SetHotspotState(scene, "Boy", true);
						
					// Obj_34_KidsSitting and the Danny hotspot turn on from case 4.
					// Char_Danny_34_Idle is added only in case 5.
					c.SetDynamicObject(scene, "Obj_34_KidsSitting", true, true);
					c.SetDynamicObject(scene, "Char_Danny_34_Idle", false, true);
					c.SetHotspotState(scene, "Danny", true);
					c.SetHotspotState(scene, "RoomRightLook", false);
					}
				else if (c.GetValue("MGGymProgress") == 5)
					{
					c.SetDynamicObject(scene, "Char_Ben_34_Idle", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Worker", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_LockerRoom", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Left", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Right", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Hall", false, true);
					c.SetDynamicObject(scene, "Char_Ben_34_Danny", true, true);
					c.SetValue("OldCharPos", 6);
					
					c.SetDynamicObject(scene, "Obj_34_Roof_Field", false, true);
					c.SetDynamicObject(scene, "Obj_34_Roof_LeftBottom", false, true);
					c.SetDynamicObject(scene, "Obj_34_Roof_LeftTop", false, true);
					c.SetDynamicObject(scene, "Obj_34_Roof_Right", false, true);
					c.SetDynamicObject(scene, "Obj_34_DoorOpen", true, true);
					
					c.SetHotspotState(scene, "Hall1", false);
					c.SetHotspotState(scene, "Hall2", false);
					c.SetHotspotState(scene, "LockerRooms", true);
					c.SetHotspotState(scene, "RoomLeft", true);
					c.SetHotspotState(scene, "RoomRight", false);
					
					c.SetDynamicObject(scene, "Obj_34_KidsSoccer", true, true);
					c.SetDynamicObject(scene, "Char_Coach_34_Idle", true, true);
					c.SetHotspotState(scene, "Coach", true);
					
					c.SetDynamicObject(scene, "Char_Worker_34_Idle", false, true);
					// Case 5 sets Char_Worker_34_Working true again but keeps the Worker hotspot
					// disabled, unlike case 0, where both are on.
					c.SetDynamicObject(scene, "Char_Worker_34_Working", true, true);
					c.SetHotspotState(scene, "Worker", false);
					
					if (c.GetValue("MatWagonLeft") == 1)
						{
						c.SetDynamicObject(scene, "Obj_34_MatWagonLeft", true, true);
						c.SetDynamicObject(scene, "Obj_34_MatWagonRight", false, true);
						
						c.SetDynamicObject(scene, "Char_Boy_34_Idle", false, true);
						c.SetDynamicObject(scene, "Char_Boy_34_Standing", true, true);
						}
					else
						{
						c.SetDynamicObject(scene, "Obj_34_MatWagonLeft", false, true);
						c.SetDynamicObject(scene, "Obj_34_MatWagonRight", true, true);
						
						c.SetDynamicObject(scene, "Char_Boy_34_Idle", true, true);
						c.SetDynamicObject(scene, "Char_Boy_34_Standing", false, true);
						}
					c.SetHotspotState(scene, "Boy", true);
						
					c.SetDynamicObject(scene, "Obj_34_KidsSitting", true, true);
					c.SetDynamicObject(scene, "Char_Danny_34_Idle", true, true);
					c.SetHotspotState(scene, "Danny", true);
					c.SetHotspotState(scene, "RoomRightLook", false);
					}
				}
			}
		}
	
	/// <summary>
	/// Handles Scene41, Scene43, Scene44 and Scene45. Scene41 and Scene43 apply the same dish towel
	/// rules, checked against KitchenUnderWater, the Rag item and usedRag, so both rooms agree for
	/// the same state.
	/// </summary>
	public void PreparePage4 (GameObject scene)
		{
		// Pose selection order in Scene41: a BenCouchPotato of 1 wins outright. Otherwise the idle
		// pose needs both the character in Scene41 and progress above 500. Later blocks can still
		// override this. Example: progress 450, character here, no couch flag gives Idle false,
		// then Door true, OldCharPos 2 and the towel pose true.
		if (scene.name == "Scene41")
			{
			// Char_Ben
			if (c.GetValue("BenCouchPotato") == 1)
				{
				c.SetDynamicObject(scene, "Char_Ben_41_Couch", true, true);
				c.SetDynamicObject(scene, "Char_Ben_41_Idle", false, true);
				}
			else if (c.GetInWhichSceneBenCurrentlyIs() == scene.name)
				{
				if (c.GetValue("progress") > 500)
					{
					c.SetDynamicObject(scene, "Char_Ben_41_Couch", false, true);
					c.SetDynamicObject(scene, "Char_Ben_41_Idle", true, true);
					}
				else
					{
					c.SetDynamicObject(scene, "Char_Ben_41_Couch", false, true);
					c.SetDynamicObject(scene, "Char_Ben_41_Idle", false, true);
					}
				}
			else
				{
				c.SetDynamicObject(scene, "Char_Ben_41_Couch", false, true);
				c.SetDynamicObject(scene, "Char_Ben_41_Idle", false, true);
				}
				
				
			// The remaining Ben and Sarah poses are reset to false before the conditional blocks
			// below, so only the pose a block chooses ends up true.
			c.SetDynamicObject(scene, "Char_Ben_41_Arrival", false, true);
			c.SetDynamicObject(scene, "Char_Ben_41_Door", false, true);
			c.SetDynamicObject(scene, "Char_Ben_41_Left", false, true);
			c.SetDynamicObject(scene, "Char_Ben_41_Right", false, true);
			c.SetDynamicObject(scene, "Char_Ben_41_Phone", false, true);
			c.SetDynamicObject(scene, "Char_Ben_41_Phone2", false, true);
			c.SetDynamicObject(scene, "Char_Ben_41_Table", false, true);
			c.SetDynamicObject(scene, "Char_Ben_41_Sit", false, true);
			c.SetDynamicObject(scene, "Char_Ben_41_Fridge", false, true);
			c.SetDynamicObject(scene, "Char_Ben_41_Embrace", false, true);
			c.SetDynamicObject(scene, "Char_Ben_41_KissGoodbye", false, true);
			
			// Char_Sarah
			c.SetDynamicObject(scene, "Char_Sarah_41_Door", false, true);
			c.SetDynamicObject(scene, "Char_Sarah_41_Idle", false, true);
			c.SetDynamicObject(scene, "Char_Sarah_41_Towel", false, true);
			c.SetDynamicObject(scene, "Char_Sarah_41_Shower", false, true);
			c.SetDynamicObject(scene, "Char_Sarah_41_Couch", false, true);
			
			// The phone object is set true on every Scene41 preparation, whatever the state.
			c.SetDynamicObject(scene, "Obj_41_Phone", true, true);
			
			// The dish towel is false when the kitchen is flooded (KitchenUnderWater 1 or more),
			// when the Rag is held, or when usedRag is 1 or more. It is true only when none of
			// these holds.
			if (c.GetValue("KitchenUnderWater") >= 1)
				{
				c.SetDynamicObject(scene, "Obj_41_DishTowel", false, true);
				}
			else if (!c.HasItem("Rag"))
				{
				if (c.GetValue("usedRag") >= 1)
					{
					c.SetDynamicObject(scene, "Obj_41_DishTowel", false, true);
					}
				else
					{
					c.SetDynamicObject(scene, "Obj_41_DishTowel", true, true);
					}
				}
			else
				{
				c.SetDynamicObject(scene, "Obj_41_DishTowel", false, true);
				}
					
					
			// With a HouseTVOn of exactly 1, the base Obj_41_TV is still false and one channel is
			// chosen by progress: 750 or less shows Formula1, and above 750 shows MurderGone.
			// Example: 751 picks MurderGone. With the TV off, every channel object is false.
			if (c.GetValue("HouseTVOn") == 1)
				{
				c.SetDynamicObject(scene, "Obj_41_TV", false, true);
				
				c.SetDynamicObject(scene, "Obj_41_TV_Football", false, true);
				if (c.GetValue("progress") <= 750)
					{
					c.SetDynamicObject(scene, "Obj_41_TV_MurderGone", false, true);
					c.SetDynamicObject(scene, "Obj_41_TV_Formula1", true, true);
					}
				else
					{
					c.SetDynamicObject(scene, "Obj_41_TV_MurderGone", true, true);
					c.SetDynamicObject(scene, "Obj_41_TV_Formula1", false, true);
					}
				c.SetDynamicObject(scene, "Obj_41_TV_Racing", false, true);
				c.SetDynamicObject(scene, "Obj_41_TV_Soap", false, true);
				}
			else
				{
				c.SetDynamicObject(scene, "Obj_41_TV", false, true);
				c.SetDynamicObject(scene, "Obj_41_TV_Football", false, true);
				c.SetDynamicObject(scene, "Obj_41_TV_MurderGone", false, true);
				c.SetDynamicObject(scene, "Obj_41_TV_Racing", false, true);
				c.SetDynamicObject(scene, "Obj_41_TV_Formula1", false, true);
				c.SetDynamicObject(scene, "Obj_41_TV_Soap", false, true);
				}
				
			// A SarahAtHome of exactly 1 sets the book true and enables use on the table hotspot.
			// Scene43 and Scene44 read the same flag.
			if (c.GetValue("SarahAtHome") == 1)
				{
				c.SetDynamicObject(scene, "Obj_41_Book", true, true);
				c.ChangeManipulation(GameObject.Find("Hotspot_41_Table"), "use", true);
				}
			else
				{
				c.SetDynamicObject(scene, "Obj_41_Book", false, true);
				c.ChangeManipulation(GameObject.Find("Hotspot_41_Table"), "use", false);
				}
				
			// Early-progress override, applied after the pose logic above. At progress 500 or
			// less, the towel pose and Char_Ben_41_Door are set true and OldCharPos becomes 2.
			// Idle cannot be true here, because the block above needs progress over 500 for it.
			// Char_Ben_41_Couch can still be true alongside Door if BenCouchPotato is 1.
			if (c.GetValue("progress") <= 500)
				{
				c.SetDynamicObject(scene, "Char_Sarah_41_Towel", true, true);

				c.SetDynamicObject(scene, "Char_Ben_41_Door", true, true);
				c.SetValue("OldCharPos", 2);
				}
				
			// For progress 1600 to 1699 the idle pose is forced false after it may have been set
			// true above, so this check has to stay after the pose selection.
			if (c.GetValue("progress") >= 1600 && c.GetValue("progress") < 1700)
				{
				c.SetDynamicObject(scene, "Char_Ben_41_Idle", false, true);
				}
			}
		else if (scene.name == "Scene43")
			{
			// Char_Ben
			// Character where to set him:
			if (c.GetInWhichSceneBenCurrentlyIs() == scene.name)
				c.SetDynamicObject(scene, "Char_Ben_43_Idle", true, true);
			else
				c.SetDynamicObject(scene, "Char_Ben_43_Idle", false, true);
			
			c.SetDynamicObject(scene, "Char_Ben_43_Phone", false, true);
			c.SetDynamicObject(scene, "Char_Ben_43_Sink", false, true);
			
			// Char_Sarah
			c.SetDynamicObject(scene, "Char_Sarah_43_Idle", false, true);
		
			c.SetDynamicObject(scene, "Obj_43_Phone", true, true);
			
			// A flooded kitchen takes precedence over the rag rules: the water is on, and the
			// towel and the Rag hotspot are off. Otherwise the towel object and the Rag hotspot
			// move together and are on only when the Rag is not held and usedRag is below 1.
			if (c.GetValue("KitchenUnderWater") >= 1)
				{
				c.SetDynamicObject(scene, "Obj_43_Water", true, true);
				c.SetDynamicObject(scene, "Obj_43_DishTowel", false, true);
				c.SetHotspotState(scene, "Rag", false);
				}
			else
				{
				c.SetDynamicObject(scene, "Obj_43_Water", false, true);
				
				if (!c.HasItem("Rag"))
					{
					if (c.GetValue("usedRag") >= 1)
						{
						c.SetDynamicObject(scene, "Obj_43_DishTowel", false, true);
						c.SetHotspotState(scene, "Rag", false);
						}
					else
						{
						c.SetDynamicObject(scene, "Obj_43_DishTowel", true, true);
						c.SetHotspotState(scene, "Rag", true);
						}
					}
				else
					{
					c.SetDynamicObject(scene, "Obj_43_DishTowel", false, true);
					c.SetHotspotState(scene, "Rag", false);
					}
				}
				
			// The faucet and the bathroom pose each follow a flag compared with exactly 1.
			// Obj_43_Cupboard is reset to false regardless.
			if (c.GetValue("usedSinkWater") == 1)
				c.SetDynamicObject(scene, "Obj_43_Faucet", true, true);
			else
				c.SetDynamicObject(scene, "Obj_43_Faucet", false, true);
			
			if (c.GetValue("BenTalkingWithBathroom") == 1)
				c.SetDynamicObject(scene, "Char_Ben_43_Bathroom", true, true);
			else
				c.SetDynamicObject(scene, "Char_Ben_43_Bathroom", false, true);
			
			c.SetDynamicObject(scene, "Obj_43_Cupboard", false, true);
			
			// Same SarahAtHome test as in Scene41. The bathroom light, the calendar and the
			// table's use toggle all follow it.
			if (c.GetValue("SarahAtHome") == 1)
				{
				c.SetDynamicObject(scene, "Obj_43_BathroomLight", true, true);
				c.SetDynamicObject(scene, "Obj_43_Calendar", true, true);
				c.ChangeManipulation(GameObject.Find("Hotspot_43_Table"), "use", true);
				}
			else
				{
				c.SetDynamicObject(scene, "Obj_43_BathroomLight", false, true);
				c.SetDynamicObject(scene, "Obj_43_Calendar", false, true);
				c.ChangeManipulation(GameObject.Find("Hotspot_43_Table"), "use", false);
				}
			}
		else if (scene.name == "Scene44")
			{ 
			// Char_Ben
			
			if (c.GetInWhichSceneBenCurrentlyIs() == scene.name)
				c.SetDynamicObject(scene, "Char_Ben_44_Idle", true, true);
			else
				c.SetDynamicObject(scene, "Char_Ben_44_Idle", false, true);
			
			// A progress of exactly 2000 selects BGa and the couple, and sets Char_Ben_44_Idle
			// false after the location test above. Any other value, including 2100, falls through
			// to the SarahAtHome branch with the couple false. In the 2000 case the FrontCar
			// hotspot and the backgrounds' other branch are not touched.
			if (c.GetValue("progress") == 2000)
				{
				c.ChangeBackground(scene, "BGa", true);
				c.ChangeBackground(scene, "BGb", false);
				
				// Char
				c.SetDynamicObject(scene, "Obj_44_CarThere", false, true);
				
				c.SetDynamicObject(scene, "Char_Ben_44_Idle", false, true);
				
				c.SetDynamicObject(scene, "Char_Sarah_44_Couple", true, true);
				}
			else
				{
				if (c.GetValue("SarahAtHome") != 1)
					{
					c.SetHotspotState(scene, "FrontCar", false);
					c.SetDynamicObject(scene, "Obj_44_CarThere", false, true);
					}
				else
					{
					c.SetHotspotState(scene, "FrontCar", true);
					c.SetDynamicObject(scene, "Obj_44_CarThere", true, true);
					}
				c.SetDynamicObject(scene, "Char_Sarah_44_Couple", false, true);
				}
			}
		else if (scene.name == "Scene45")
			{
			// The Glue hotspot stays enabled until RepairKitTaken is exactly 1.
			if (c.GetValue("RepairKitTaken") != 1)
				c.SetHotspotState(scene, "Glue", true);
			else
				c.SetHotspotState(scene, "Glue", false);
				
			// Bike hotspot item: holding RepairKit gives 14; otherwise holding Glue gives 6. If
			// neither is held, no call is made and the previous item remains.
			if (c.HasItem("RepairKit") == false)
				{
				if (c.HasItem("Glue"))
					c.ChangeHotspotItem(GameObject.Find("Hotspot_45_Bike"), 6);
				}
			else
				c.ChangeHotspotItem(GameObject.Find("Hotspot_45_Bike"), 14);
			}
		}
		
	/// <summary>
	/// Handles Scene51 to Scene55. Before it looks at the scene name, it sets pageSpecialContent
	/// entries 0 and 1 false on the Page of the scene's parent, once per scene. The scene needs a
	/// parent carrying a Page component with at least two entries, or this throws before any scene
	/// work is done.
	/// </summary>
	public void PreparePage5 (GameObject scene)
		{
		scene.transform.parent.GetComponent<Page>().pageSpecialContent[0].active = false;
		scene.transform.parent.GetComponent<Page>().pageSpecialContent[1].active = false;
		
		// An IsDead of exactly 1 picks BGa, and any other value picks BGb. Scene52 uses the same
		// rule for its backgrounds.
		if (scene.name == "Scene51")
			{
			if (c.GetValue("IsDead") == 1)
				{
				c.ChangeBackground(scene, "BGa", true);
				c.ChangeBackground(scene, "BGb", false);
				}
			else
				{
				c.ChangeBackground(scene, "BGa", false);
				c.ChangeBackground(scene, "BGb", true);
				}
			}
		else if (scene.name == "Scene52")
			{
			if (c.GetValue("IsDead") == 1)
				{
				c.ChangeBackground(scene, "BGa", true);
				c.ChangeBackground(scene, "BGb", false);
				c.SetDynamicObject(scene, "Obj_52_Phone", true, true);
				
				// GloveBoxOpen matters only when IsDead is 1. The GloveBox hotspot is enabled in
				// both branches, while the Phone and SarahEyes hotspots follow IsDead.
				if (c.GetValue("GloveBoxOpen") != 1)
					c.SetDynamicObject(scene, "Obj_52_GloveBox", false, true);
				else
					c.SetDynamicObject(scene, "Obj_52_GloveBox", true, true);
				c.SetHotspotState(scene, "Phone", true);
				c.SetHotspotState(scene, "SarahEyes", true);
				c.SetHotspotState(scene, "GloveBox", true);
				}
			else
				{
				c.ChangeBackground(scene, "BGa", false);
				c.ChangeBackground(scene, "BGb", true);
				c.SetDynamicObject(scene, "Obj_52_Phone", false, true);
				c.SetDynamicObject(scene, "Obj_52_GloveBox", false, true);
				c.SetHotspotState(scene, "Phone", false);
				c.SetHotspotState(scene, "SarahEyes", false);
				c.SetHotspotState(scene, "GloveBox", true);
				}
			}
		else if (scene.name == "Scene53")
			{
			// Below progress 2000 the Ben pose is chosen in steps. If the character is here and
			// TheKiteComesFromHeaven is not 1, a progress of exactly 1200 or a usedCarToSchool of
			// 1 or more gives Arrival, and anything else gives Idle. The bike check further down
			// can override this. From 2000, all characters, cars and the bike are off over BGb.
			if (c.GetValue("progress") < 2000)
				{
				if (c.GetInWhichSceneBenCurrentlyIs() == scene.name)
					{
					if (c.GetValue("TheKiteComesFromHeaven") != 1)
						{
						if (c.GetValue("progress") == 1200)
							{
							c.SetDynamicObject(scene, "Char_Ben_53_Idle", false, true);
							c.SetDynamicObject(scene, "Char_Ben_53_Arrival", true, true);
							}
						else if (c.GetValue("usedCarToSchool") >= 1)
							{
							c.SetDynamicObject(scene, "Char_Ben_53_Idle", false, true);
							c.SetDynamicObject(scene, "Char_Ben_53_Arrival", true, true);
							}
						else
							{
							c.SetDynamicObject(scene, "Char_Ben_53_Idle", true, true);
							c.SetDynamicObject(scene, "Char_Ben_53_Arrival", false, true);
							}
						}
					else
						{
						c.SetDynamicObject(scene, "Char_Ben_53_Idle", false, true);
						c.SetDynamicObject(scene, "Char_Ben_53_Arrival", false, true);
						}
					}
				else
					{
					c.SetDynamicObject(scene, "Char_Ben_53_Idle", false, true);
					c.SetDynamicObject(scene, "Char_Ben_53_Arrival", false, true);
					}
				c.SetDynamicObject(scene, "Char_Ben_53_Down", false, true);
				
				// An IsDead of 1 sets the left car false and turns off the time toggle on the
				// school bus hotspot; any other value turns both on. The right car is true only
				// below progress 1700.
				if (c.GetValue("IsDead") == 1)
					{
					c.SetDynamicObject(scene, "Obj_53_CarLeft", false, true);
					c.ChangeManipulation(GameObject.Find("Hotspot_53_SchoolBus"), "time", false);
					}
				else
					{
					c.SetDynamicObject(scene, "Obj_53_CarLeft", true, true);
					c.ChangeManipulation(GameObject.Find("Hotspot_53_SchoolBus"), "time", true);
					}
				
				if (c.GetValue("progress") < 1700)
					c.SetDynamicObject(scene, "Obj_53_CarRight", true, true);
				else
					c.SetDynamicObject(scene, "Obj_53_CarRight", false, true);
					
				// This runs after the pose selection above so that it can override it. With a
				// BenArrivesWithHisBike of 1, Idle is forced false, and if the character is in
				// Scene53, Arrival is set true even when TheKiteComesFromHeaven was 1. Example: in
				// the scene with bike flag 1 and kite flag 1 gives Arrival true and Idle false.
				if (c.GetValue("BenArrivesWithHisBike") == 1)
					{
					if (c.GetInWhichSceneBenCurrentlyIs() == scene.name)
						c.SetDynamicObject(scene, "Char_Ben_53_Arrival", true, true);
						
					c.SetDynamicObject(scene, "Char_Ben_53_Idle", false, true);
					c.SetDynamicObject(scene, "Obj_53_Bike", true, true);
					}
				else
					c.SetDynamicObject(scene, "Obj_53_Bike", false, true);


				c.ChangeBackground(scene, "BGa", true);
				c.ChangeBackground(scene, "BGb", false);
				}
			else
				{
				c.SetDynamicObject(scene, "Char_Ben_53_Idle", false, true);
				c.SetDynamicObject(scene, "Char_Ben_53_Arrival", false, true);
				c.SetDynamicObject(scene, "Char_Ben_53_Down", false, true);
				// These two car calls are the only ones in this class that pass false as the last
				// argument of SetDynamicObject; every other call passes true.
				c.SetDynamicObject(scene, "Obj_53_CarLeft", false, false);
				c.SetDynamicObject(scene, "Obj_53_CarRight", false, false);
				c.SetDynamicObject(scene, "Obj_53_Bike", false, true);
				c.ChangeBackground(scene, "BGa", false);
				c.ChangeBackground(scene, "BGb", true);
				}
			}
		else if (scene.name == "Scene54")
			{
			// The EP_55c objects are reset to false on every Scene54 preparation.
			c.SetDynamicObject(scene, "EP_55c_Ben", false, true);
			c.SetDynamicObject(scene, "EP_55c_FaceTurn", false, true);
			
			// Below 1700 the KiteCar hotspot is off, the iron bar follows TookIronbar, and the
			// hearse follows HearseState. Below 1 it is closed with the Car hotspot; exactly 1 is
			// open with Coffin; 2 or more is open with the corpse and the Corpse hotspot. All
			// three use BGa. From 1700 BGb is used, every hearse part and hotspot is off, and only
			// KiteCar is enabled.
			if (c.GetValue("progress") < 1700)
				{
				c.SetHotspotState(scene, "KiteCar", false);
				
				
				// A TookIronbar of exactly 1 sets the bar and its pickup toggle false. Any other
				// value sets both true.
				if (c.GetValue("TookIronbar") != 1)
					{
					c.SetDynamicObject(scene, "Obj_54_Ironbar", true, true);
					c.ChangeManipulation(GameObject.Find("Hotspot_54_Ironbar"), "pickup", true);
					}
				else
					{
					c.SetDynamicObject(scene, "Obj_54_Ironbar", false, true);
					c.ChangeManipulation(GameObject.Find("Hotspot_54_Ironbar"), "pickup", false);
					}

				if (c.GetValue("HearseState") < 1)
					{
					c.ChangeBackground(scene, "BGa", true);
					
					c.SetDynamicObject(scene, "Obj_54_Car_Open", false, true);
					c.SetDynamicObject(scene, "Obj_54_Car_Corpse", false, true);

					c.ChangeBackground(scene, "BGb", false);
					
					c.SetHotspotState(scene, "Car", true);
					c.SetHotspotState(scene, "Coffin", false);
					c.SetHotspotState(scene, "Corpse", false);
					}
				else if (c.GetValue("HearseState") == 1)
					{
					c.ChangeBackground(scene, "BGa", true);
					
					c.SetDynamicObject(scene, "Obj_54_Car_Open", true, true);
					c.SetDynamicObject(scene, "Obj_54_Car_Corpse", false, true);

					c.ChangeBackground(scene, "BGb", false);
					
					c.SetHotspotState(scene, "Car", false);
					c.SetHotspotState(scene, "Coffin", true);
					c.SetHotspotState(scene, "Corpse", false);
					}
				else
					{
					c.ChangeBackground(scene, "BGa", true);
					
					c.SetDynamicObject(scene, "Obj_54_Car_Open", true, true);
					c.SetDynamicObject(scene, "Obj_54_Car_Corpse", true, true);
					
					c.ChangeBackground(scene, "BGb", false);
					
					c.SetHotspotState(scene, "Car", false);
					c.SetHotspotState(scene, "Coffin", false);
					c.SetHotspotState(scene, "Corpse", true);
					}
				}
			else
				{
				c.SetHotspotState(scene, "KiteCar", true);

				c.ChangeBackground(scene, "BGa", false);
				c.SetDynamicObject(scene, "Obj_54_Car_Open", false, true);
				c.SetDynamicObject(scene, "Obj_54_Car_Corpse", false, true);
				c.ChangeBackground(scene, "BGb", true);
				
				c.SetHotspotState(scene, "Car", false);
				c.SetHotspotState(scene, "Coffin", false);
				c.SetHotspotState(scene, "Corpse", false);
				
				// From progress 1700 the bar object is always false and the use toggle is turned
				// off. The pickup toggle is not changed here, so it keeps the value from the last
				// preparation below 1700.
				c.SetDynamicObject(scene, "Obj_54_Ironbar", false, true);
				c.ChangeManipulation(GameObject.Find("Hotspot_54_Ironbar"), "use", false);
				}
			
			// The idle pose depends only on the character's location and not on progress. The
			// other Ben poses and the door are reset to false afterwards.
			if (c.GetInWhichSceneBenCurrentlyIs() == scene.name)
				c.SetDynamicObject(scene, "Char_Ben_54_Idle", true, true);
			else
				c.SetDynamicObject(scene, "Char_Ben_54_Idle", false, true);
				
			c.SetDynamicObject(scene, "Char_Ben_54_Car", false, true);
			c.SetDynamicObject(scene, "Char_Ben_54_Lying", false, true);
			c.SetDynamicObject(scene, "Char_Ben_54_Upright", false, true);
			c.SetDynamicObject(scene, "Obj_54_DoorOpen", false, true);
			}
		else if (scene.name == "Scene55")
			{
			// A sawTheDragon of exactly 1 swaps the Eyes and Brandings hotspots for Kite, and BGa
			// for BGb.
			if (c.GetValue("sawTheDragon") != 1)
				{
				c.SetHotspotState(scene, "Eyes", true);
				c.SetHotspotState(scene, "Brandings", true);
				c.SetHotspotState(scene, "Kite", false);
				
				c.ChangeBackground(scene, "BGa", true);
				c.ChangeBackground(scene, "BGb", false);
				}
			else
				{
				c.SetHotspotState(scene, "Eyes", false);
				c.SetHotspotState(scene, "Brandings", false);
				c.SetHotspotState(scene, "Kite", true);
				
				c.ChangeBackground(scene, "BGa", false);
				c.ChangeBackground(scene, "BGb", true);
				}
			}
		}
	
	/// <summary>
	/// Handles Scene61 to Scene64. Scene62 tests for progress below 2000, while Scene63 and Scene64
	/// test for exactly 2000. A value such as 2100 therefore takes the final branch in Scene62 but
	/// the non-2000 branch in Scene63 and Scene64.
	/// </summary>
	public void PreparePage6 (GameObject scene)
		{
		// Both characters in Scene61 are set false on every preparation, and no state is read.
		if (scene.name == "Scene61")
			{
			c.SetDynamicObject(scene, "Char_Ben_61_Idle", false, true);
			c.SetDynamicObject(scene, "Char_Sarah_61_Idle", false, true);
			}
		else if (scene.name == "Scene62")
			{			
			c.SetDynamicObject(scene, "Char_Murderer_62_Arrival", false, true);

			// A MurderTouch of exactly 1 sets the touch pose true. The arrival pose is reset to
			// false first, regardless of the flag.
			if (c.GetValue("MurderTouch") == 1)
				c.SetDynamicObject(scene, "Char_Murderer_62_Touch", true, true);
			else
				c.SetDynamicObject(scene, "Char_Murderer_62_Touch", false, true);
			
			if (c.GetValue("progress") < 2000)
				{
				// Below 2000 the idle pose follows the location. Being in Scene62 also resets
				// OldCharPos to 0; it is not reset when the character is elsewhere.
				if (c.GetInWhichSceneBenCurrentlyIs() == scene.name)
					{
					c.SetDynamicObject(scene, "Char_Ben_62_Idle", true, true);
					c.SetValue("OldCharPos", 0);
					}
				else
					c.SetDynamicObject(scene, "Char_Ben_62_Idle", false, true);
					
				c.SetDynamicObject(scene, "Char_Ben_62_TalkLeft", false, true);
				c.SetDynamicObject(scene, "Char_Ben_62_TalkFront", false, true);
				c.SetDynamicObject(scene, "Char_Ben_62_TalkRight", false, true);
				
				c.SetDynamicObject(scene, "Coffin_Teens", false, true);
				
				c.SetDynamicObject(scene, "Char_Sarah_62_Danny", false, true);
				
				// An IsDead of 1 turns on the child and its hotspot with no coffin. An IsDead of 2
				// turns on Char_Sarah_62_Idle, the Sarah hotspot and Coffin_Danny. Any other
				// value, such as 0, makes none of these calls, so those objects and hotspots keep
				// their previous values.
				if (c.GetValue("IsDead") == 1)
					{
					c.SetDynamicObject(scene, "Char_Sarah_62_Idle", false, true);
					c.SetHotspotState(scene, "Sarah", false);
					
					c.SetDynamicObject(scene, "Char_Danny_62_Idle", true, true);
					c.SetHotspotState(scene, "Child", true);
					
					c.SetDynamicObject(scene, "Coffin_Danny", false, true);
					}
				else if (c.GetValue("IsDead") == 2)
					{
					c.SetDynamicObject(scene, "Char_Sarah_62_Idle", true, true);
					c.SetHotspotState(scene, "Sarah", true);
					
					c.SetDynamicObject(scene, "Char_Danny_62_Idle", false, true);
					c.SetHotspotState(scene, "Child", false);
					
					c.SetDynamicObject(scene, "Coffin_Danny", true, true);
					}
				}
			else
				{
				// From 2000, the teen coffin and Char_Sarah_62_Danny are the only objects set
				// true; every Ben pose, the other coffin and the other characters are false. The
				// Sarah and Child hotspots are not changed in this branch.
				c.SetDynamicObject(scene, "Coffin_Teens", true, true);
				c.SetDynamicObject(scene, "Char_Sarah_62_Idle", false, true);
				c.SetDynamicObject(scene, "Coffin_Danny", false, true);
				c.SetDynamicObject(scene, "Char_Danny_62_Idle", false, true);
				
				c.SetDynamicObject(scene, "Char_Sarah_62_Danny", true, true);
				
				c.SetDynamicObject(scene, "Char_Ben_62_Idle", false, true);
				c.SetDynamicObject(scene, "Char_Ben_62_TalkLeft", false, true);
				c.SetDynamicObject(scene, "Char_Ben_62_TalkFront", false, true);
				c.SetDynamicObject(scene, "Char_Ben_62_TalkRight", false, true);
				}
			}
		else if (scene.name == "Scene63")
			{
			// Exactly 2000 uses BGc with both coffins false. Otherwise an IsDead of 1 uses BGa and
			// the Sarah coffin side, and any other IsDead uses BGb and the Danny side; BGc is then
			// set false at the end.
			if (c.GetValue("progress") == 2000)
				{
				c.ChangeBackground(scene, "BGa", false);
				c.ChangeBackground(scene, "BGb", false);
				c.ChangeBackground(scene, "BGc", true);
				
				c.SetDynamicObject(scene, "Obj_63_CoffinDanny", false, true);
				c.SetDynamicObject(scene, "Obj_63_CoffinSarah", false, true);
				}
			else
				{
				if (c.GetValue("IsDead") == 1)
					{
					c.ChangeBackground(scene, "BGa", true);
					c.ChangeBackground(scene, "BGb", false);
					
					c.SetDynamicObject(scene, "Obj_63_CoffinDanny", false, true);
					// On either side, a CoffinOpened of exactly 1 sets that coffin object true and
					// switches the opening hotspot from use to walk. Any other value sets the
					// object false and offers use instead of walk. The other side's coffin is
					// always false.
					if (c.GetValue("CoffinOpened") != 1)
						{
						c.SetDynamicObject(scene, "Obj_63_CoffinSarah", false, true);
						
						c.ChangeManipulation(GameObject.Find("Hotspot_63_CoffinOpening"), "use", true);
						c.ChangeManipulation(GameObject.Find("Hotspot_63_CoffinOpening"), "walk", false);
						}
					else
						{
						c.SetDynamicObject(scene, "Obj_63_CoffinSarah", true, true);
						
						c.ChangeManipulation(GameObject.Find("Hotspot_63_CoffinOpening"), "use", false);
						c.ChangeManipulation(GameObject.Find("Hotspot_63_CoffinOpening"), "walk", true);
						}
					}
				else
					{
					c.ChangeBackground(scene, "BGa", false);
					c.ChangeBackground(scene, "BGb", true);
					
					c.SetDynamicObject(scene, "Obj_63_CoffinSarah", false, true);
					if (c.GetValue("CoffinOpened") != 1)
						{
						c.SetDynamicObject(scene, "Obj_63_CoffinDanny", false, true);
						
						c.ChangeManipulation(GameObject.Find("Hotspot_63_CoffinOpening"), "use", true);
						c.ChangeManipulation(GameObject.Find("Hotspot_63_CoffinOpening"), "walk", false);
						}
					else
						{
						c.SetDynamicObject(scene, "Obj_63_CoffinDanny", true, true);
						
						c.ChangeManipulation(GameObject.Find("Hotspot_63_CoffinOpening"), "use", false);
						c.ChangeManipulation(GameObject.Find("Hotspot_63_CoffinOpening"), "walk", true);
						}
					}
				
				c.ChangeBackground(scene, "BGc", false);
				}
			}
		else if (scene.name == "Scene64")
			{
			// Details
			c.SetDynamicObject(scene, "Dannys_Eyes", false, true);
			// Dannys_Eyes is false in every case. Exactly 2000 selects BGb with Sarahs_Eyes false.
			// Otherwise an IsDead of 1 selects BGa with Sarahs_Eyes, any other value selects BGc
			// without them, and BGb is set false afterwards.
			if (c.GetValue("progress") == 2000)
				{
				c.ChangeBackground(scene, "BGa", false);
				c.ChangeBackground(scene, "BGb", true);
				c.ChangeBackground(scene, "BGc", false);
				
				c.SetDynamicObject(scene, "Sarahs_Eyes", false, true);
				}
			else
				{
				if (c.GetValue("IsDead") == 1) // Sarah
					{
					c.ChangeBackground(scene, "BGa", true);
					
					c.SetDynamicObject(scene, "Sarahs_Eyes", true, true);
					c.ChangeBackground(scene, "BGc", false);
					}
				else // Danny
					{
					c.ChangeBackground(scene, "BGa", false);
					
					c.SetDynamicObject(scene, "Sarahs_Eyes", false, true);
					c.ChangeBackground(scene, "BGc", true);
					}
				
				c.ChangeBackground(scene, "BGb", false);
				
				// Outside the 2000 case, the eyes hotspot never offers use. Its time toggle is on
				// from progress 1100 and off below it; for example, 1099 is off and 1100 is on. In
				// the 2000 case neither toggle is changed.
				if (c.GetValue("progress") >= 1100)
					{
					c.ChangeManipulation(GameObject.Find("Hotspot_64_Eyes"), "use", false);
					c.ChangeManipulation(GameObject.Find("Hotspot_64_Eyes"), "time", true);
					}
				else
					{
					c.ChangeManipulation(GameObject.Find("Hotspot_64_Eyes"), "use", false);
					c.ChangeManipulation(GameObject.Find("Hotspot_64_Eyes"), "time", false);
					}
				}
			}
		}
	}
