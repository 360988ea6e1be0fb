/*
 * Runs the game's top-level input and scripting layer. Each frame, Update sets the cursor and then
 * routes left clicks by the tag of the object under the mouse: to scene transitions, the ring
 * menu, cover-menu buttons, dialog answers or minigames. Coroutines script speech bubbles,
 * narration, item animations, fades, camera moves and several minigames by calling the panel,
 * guiControl, camControl, bubble, dialog, itemScript and sound components in order. Shared public
 * flags such as inDialog, inCutscene, inMinigame and mouseDisabled are set by those coroutines and
 * read by Update, so a coroutine that disables the mouse has to re-enable it at its end. Game
 * progress lives in a name-to-int store of two parallel lists reached through SetValue and
 * GetValue, where a name never set reads as 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Start, Update and the coroutines use the serialized component references directly, so every one
/// of them has to be assigned in the scene before play starts.
/// </summary>
public class Main : MonoBehaviour {

	/// <summary>
	/// True from a left-button press to its release, as seen by Update outside dialogs;
	/// MG_SteeringWheel polls it to know how long the player keeps holding the button.
	/// </summary>
	[HideInInspector] public bool mousePressed = false;
	/// <summary>
	/// Raised by coroutines for the length of an animation or transition. While it is true, Update
	/// ignores clicks and SetMouseCursor shows the wait cursor.
	/// </summary>
	[HideInInspector] public bool mouseDisabled = false;
	public bool inDialog = false;
	public bool inCutscene = false;
	public bool inMinigame = false;
	[HideInInspector] public bool inTimeTravel = false;
	[HideInInspector] public bool inFade = false;
	[HideInInspector] public bool pauseGame = false;
	/// <summary>
	/// Viewport anchors computed when a close-up dialog portrait is shown. While charDialogCloseUp
	/// is true, Speak does not move the bubble from the scene.
	/// </summary>
	[HideInInspector] public Vector3 charDialogLeftPos;
	[HideInInspector] public Vector3 charDialogRightPos;
	[HideInInspector] public bool charDialogCloseUp = false;
	/// <summary>
	/// Viewport positions (0 to 1 per axis) of the main character and the NPC. SetDynCharacter
	/// recomputes them, and SetBubblePosAutomatically copies one of them into
	/// bubble.bubblePosition.
	/// </summary>
	[HideInInspector] public Vector3 bubblePosMain;
	[HideInInspector] public Vector3 bubblePosNPC;
	/// <summary>
	/// Names of the character objects most recently activated through SetDynamicObject;
	/// SetDynCharacter looks them up again to place speech bubbles.
	/// </summary>
	[HideInInspector] public string dynObjStringMain;
	[HideInInspector] public string dynObjStringNPC;
	[HideInInspector] public bool onCover = false;
	[HideInInspector] public bool inFinalCutscene = false;
	/// <summary>
	/// With 0, the ring menu lives only while the button is held and Update hides it on release.
	/// With 1, it stays open until a later click, which the else-branch of OnAction handles.
	/// OnActivateRingCheck sets the value from the options.
	/// </summary>
	public int ringMenuPersistent = 0;
	
	public bool ringMenuIsThere = false;
	/// <summary>
	/// Keeps the hit of the hotspot the persistent ring was opened on, so the same hit can be
	/// passed to ShowRingMenu when the ring closes.
	/// </summary>
	public RaycastHit ringMenuHotspotHit;
	
	/// <summary>
	/// While this is true, Update hands mouse input to the schedule-clip handlers instead of the
	/// normal click routing, and the cursor is switched off.
	/// </summary>
	private bool clipAttachedToMouse = false;
	public GameObject clip;
	
	/// <summary>
	/// ray and hit serve the click handling, and cursorRay and cursorHit serve the per-frame hover
	/// check. Because they are separate, the hover raycast leaves untouched the last click hit,
	/// which Update passes to ShowRingMenu on release.
	/// </summary>
	public Ray ray;
	public RaycastHit hit;
	public Ray cursorRay;
	public RaycastHit cursorHit;
	
	public RingMenu rm;
	
	public Bubbles bubble;
	public Interface guiControl;
	public ItemScript itemScript;
	public PanelControl panel;
	public CameraControl camControl;
	public SoundControl sound;
	
	public Camera buttonCam;
	public Camera guiCam;
	public Dialog dialog;
	
	public LoadSave loadsave;
	public Texts actionHandling;
	
	public GameObject ambientSound;
	
	public UISprite fadeBlack;
	
	public UILocalize loca;
	public UILocalize locaNarrator;
	
	/// <summary>
	/// Set by Speak before the bubble is shown, so anything reading it while a bubble is up sees
	/// the current speaker.
	/// </summary>
	[HideInInspector] public string characterSpeaking = "none";
	
	public string usedLanguage;
	public UIPopupList languageList;
	
	public MouseCursorScript mouseCursor;
	
	public GameObject ringMenu;
	public GameObject bubbleObject;
	public GameObject items;
	
	public GameObject hookContent;
	
	public UISprite familySarahDead;
	public UISprite familyDannyDead;
	
	/// <summary>
	/// Scratch reference reused by OnAction, PrepareNewGame and Transit; each of them overwrites it
	/// before reading it.
	/// </summary>
	private Scene scene;

	/// <summary>
	/// Parallel lists forming the value store: index i of valueNameArray names the int at index i
	/// of valueContentArray. SetValue always adds to both lists together, which keeps them the same
	/// length.
	/// </summary>
	public List<string> valueNameArray;
	public List<int> valueContentArray;

	/// <summary>
	/// The order matters here. Settings load first, so the language fallback and the slider calls
	/// below act on the loaded values rather than on the inspector defaults.
	/// </summary>
	void Start()
	{
		Debug.Log("---------------------STARTING REPERFECTION---------------------");

		loadsave.LoadSettings();	   
		
        Screen.showCursor = false;
		
		sound.mainTheme.Play();
		
		// Falls back to German only when no language was loaded. The popup list then shows
		// whichever language is in effect.
		if (usedLanguage == null)
		{
			usedLanguage = "German";
		}
		
		languageList.selection = usedLanguage;
		
		bubble.bubbleText.text = " ";
		
		// Aligns the main camera horizontally with the object named Page0 and keeps its height and
		// depth. GameObject.Find sees only active objects, so Page0 must be active when this runs.
		Camera.main.transform.position = new Vector3(GameObject.Find ("Page0").transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z);
		
		// GetValue returns 0 for a name never set, so a fresh start plays the intro.
		// IntroFromLoadingScreen then stores 1, and a later Start with the same value store shows
		// the view without the fade.
		if (GetValue("fromLoadingScreen") != 1)
		{
			fadeBlack.enabled = true;
			
			StartCoroutine(IntroFromLoadingScreen());
		}
		else
		{
			fadeBlack.enabled = false;
		}
		
		// Pushes the stored volumes through the slider handlers so the audio sources match the
		// loaded settings.
		sound.OnMusicSliderChange(sound.volumeMusic);
		sound.OnEffectsSliderChange(sound.volumeEffects);
		sound.OnAmbienceSliderChange(sound.volumeAmbience);
	}
	
	/// <summary>
	/// Entry sequence. The screen goes black at once (duration 0), the camera rig animation starts
	/// after 2 seconds while the black fades out, and input stays disabled until that animation has
	/// finished.
	/// </summary>
	IEnumerator IntroFromLoadingScreen () 
	{   
		mouseDisabled = true;
		
		StartCoroutine(FadeToBlack(true, 0));
		
		SetValue("fromLoadingScreen", 1);
		
		yield return new WaitForSeconds(2.0f);
		
		Camera.main.transform.parent.animation.Play("Camera_FromLoadingScreen");
		
		// The fade-out branch of FadeToBlack does not read its duration argument. It always steps
		// alpha down by 0.01 every 0.012 s, which takes at least about 1.2 s.
		yield return StartCoroutine(FadeToBlack(false, 2.0f));
		
		while (Camera.main.transform.parent.animation.isPlaying)
		{
				yield return null;	
		}
		
		// Always leave those lines after camera position starts.
		mouseDisabled = false;
		

		// NewConfig set to 1 opens the options note on the cover once. The flag is cleared right
		// away so the note is not shown on the next start.
		if (GetValue("NewConfig") == 1)
		{
			onCover = true;
			guiControl.menuCollider.SetActiveRecursively(true);
			guiControl.calendarOptions.SetActiveRecursively(true);
			StartCoroutine(guiControl.ShowOptionsNote(true));
			SetValue("NewConfig", 0);
		}
	}
	
	/// <summary>
	/// The cursor is updated first, then the input. Clicks are ignored during a camera scroll or
	/// while mouseDisabled is set. Outside a dialog, a press either acknowledges an open speech
	/// bubble or, outside cutscenes, goes to OnAction; inside a dialog, only presses are handled,
	/// through OnDialog.
	/// </summary>
	void Update () 
	{
	   	SetMouseCursor(); // show hoverable-cursor
		
		if (!camControl.inCameraScroll && !mouseDisabled)
		{
			if (clipAttachedToMouse) 
			{
				if (Input.GetMouseButtonUp(0)) 
				{
					MG_Schedule_DetachClip();
				}
				else
				{
					MG_Schedule_MoveClip();
				}

			} 
			else 
			{
				
				if (!inDialog) 
				{	
					// only if something is underneath the mouse, and no dialog is shown:
				 	if (Input.GetMouseButtonDown(0)) 
					{
						mousePressed = true;
						
						// Handshake with WaitForPlayerResponse. That coroutine sets 1 and polls;
						// this click moves the value to 2, which ends the wait, and the coroutine
						// resets it to 0. The click is used up and does not also reach OnAction.
						if (bubble.isSpeechbubbleThere == 1)
						{
							// signal: user wants to close bubble
							// -b1- (see also in ShowBubble / Says)
							bubble.isSpeechbubbleThere = 2;
						} 
						else 
						{
							if (!inCutscene)
							{
								OnAction();
							}
						}
						
					} 

					
					if (Input.GetMouseButtonUp(0))
					{
						// mouse button released, and mouse left button clicked -> we are on start menu
						mousePressed = false;
						
						// In non-persistent mode the ring is hidden on release, using hit from the
						// press that opened it.
						if (ringMenuPersistent == 0)
						{
							ringMenuIsThere = false;
							rm.ShowRingMenu(false, hit);
						}
						else 
						{
							// Persistent ring > wait for a click or a outside-click
						}
					}
					
				} 
				else 
				{
					// ...else evaluate the clicked answer:
					if (Input.GetMouseButtonDown(0))
					{
						OnDialog(); 
					}
				}

			}
		}
	}
	

	/// <summary>
	/// Picks one cursor per frame in priority order. Dialog hover comes first. Then the wait cursor
	/// during a camera scroll or disabled input, the cursor switched off while a clip is dragged,
	/// and the wait cursor during cutscenes. Next the ring cursor while the ring menu is open.
	/// Otherwise a GUI raycast through buttonCam runs, and only if that misses, a world raycast
	/// through the main camera.
	/// </summary>
	public void SetMouseCursor() 
	{

		
		if (inDialog)
		{
		   // In dialogs the GUI camera is used; Dialog and MovableClip hits get the hotspot cursor
		   // and everything else gets the default one.
		   cursorRay = guiCam.ScreenPointToRay(Input.mousePosition);
           
           if (Physics.Raycast(cursorRay, out cursorHit, 5000.0f))
		   {
				if(cursorHit.collider.tag == "Dialog")
				{
					mouseCursor.ChangeCursor("Hotspot");
				}
				else if(cursorHit.transform.tag == "MovableClip")
				{
					mouseCursor.ChangeCursor("Hotspot");
				}
				else
				{
					mouseCursor.ChangeCursor("Default");
				}
			}
			else
			{
				mouseCursor.ChangeCursor("Default");
			}
		}

		else if (!camControl.inCameraScroll)
		{
		
			if (!mouseDisabled)
			{	
				if (clipAttachedToMouse) 
				{
					mouseCursor.ChangeCursor("Off");
				}
				else if (!inCutscene)
				{
					if (rm.ringMenuOpen)
					{
						mouseCursor.ChangeCursor("Ring");
					}
					else
					{
		                cursorRay = buttonCam.ScreenPointToRay(Input.mousePosition);

		                // Something needs to be under the cursor:
						if (Physics.Raycast(cursorRay, out cursorHit, 5000.0f))
						{
							if(cursorHit.collider.tag == "GUICalendar")
							{
								mouseCursor.ChangeCursor("Hotspot");
							}
							else
							{
								mouseCursor.ChangeCursor("Default");
							}
						}
						else
						{
							cursorRay = Camera.main.ScreenPointToRay(Input.mousePosition);
							if (Physics.Raycast(cursorRay, out cursorHit, 5000.0f))
							{
								// A value of 1 or more means a bubble is up or closing, so world
								// objects keep the default cursor; while it is 1, Update uses a
								// click only to acknowledge the bubble.
								if (bubble.isSpeechbubbleThere >= 1)
								{
									mouseCursor.ChangeCursor("Default");
								}
								else if(cursorHit.collider.tag == "Hotspot")
								{
									mouseCursor.ChangeCursor("Hotspot");
								}
								else if(cursorHit.collider.tag == "CoverButton")
								{
									mouseCursor.ChangeCursor("Hotspot");
								}
								else if(cursorHit.collider.tag == "SteeringWheel")
								{
									mouseCursor.ChangeCursor("Hotspot");
								}
								else if(cursorHit.collider.tag == "MG_Button")
								{
									mouseCursor.ChangeCursor("Hotspot");
								}
								else if(cursorHit.collider.tag == "Overlay")
								{
									// The scene-change cursor appears only when the same three
									// checks that OnAction makes before calling Transit all pass:
									// no minigame running, the scene visible, and the overlay's
									// parent being the current page.
									if(!inMinigame)
									{
										if(cursorHit.transform.GetComponent<Scene>().visible == true)
										{
											if(cursorHit.transform.parent.gameObject.name == GetCurrentPage())
											{
												mouseCursor.ChangeCursor("SceneChange");
											}
											else
											{
												mouseCursor.ChangeCursor("Default");
											}
										}
										else
										{
											mouseCursor.ChangeCursor("Default");
										}
									}
									else
									{
										mouseCursor.ChangeCursor("Default");
									}
									
								}
								else
								{
									mouseCursor.ChangeCursor("Default");
								}
							} 
							else 
							{
								mouseCursor.ChangeCursor("Default");
							}
						}
					}
				}
				else
				{
					mouseCursor.ChangeCursor("Wait");
				}
			}
			else
			{
				mouseCursor.ChangeCursor("Wait");
			}
		}
		else
		{
			mouseCursor.ChangeCursor("Wait");
		}
	}
	

	/// <summary>
	/// Raycasts through the GUI camera and hands Dialog-tagged hits to dialog.AnswerChosen; a click
	/// on anything else during a dialog does nothing.
	/// </summary>
	public void OnDialog()
	{

	    ray = guiCam.ScreenPointToRay(Input.mousePosition);

		if (Physics.Raycast(ray, out hit, 5000.0f))
		{
            if (hit.collider.tag == "Dialog")
            {
            	Debug.Log("Dialog");
                dialog.AnswerChosen(hit);
            }
		}
	}
	/// <summary>
	/// Routes a click by the tag of the first main-camera hit. Mode 0 handles each tag directly.
	/// Mode 1 first deals with an open persistent ring: any GUI hit closes it, a Hotspot reopens it
	/// on the new hotspot, and any other world hit closes it. A click that hits nothing closes a
	/// persistent ring.
	/// </summary>
	public void OnAction() 
	{
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		if (Physics.Raycast(ray, out hit, 5000.0f))
		{   
			if (ringMenuPersistent == 0)
			{
				if(hit.transform.tag == "Overlay")
				{				
					if(!inMinigame)
					{
						// Objects tagged Overlay are expected to carry a Scene component. A
						// transition starts only for a visible scene on the current page;
						// otherwise a warning is logged and nothing changes.
						scene = hit.transform.GetComponent<Scene>();
						
						if(scene.visible==true)
						{
							if(hit.transform.parent.gameObject.name == GetCurrentPage())
							{
								// changeVisibility is false because the scene is already visible,
								// so Transit does not send SceneVisibility again.
								StartCoroutine(Transit(hit.transform.gameObject, false));
							}
							else
							{
								Debug.LogWarning("Scene on other page");
							}
						}
						else
						{
							Debug.LogWarning("Scene not visible");							
						}
					}
				} 
				
				else if(hit.transform.tag == "Hotspot")
				{
					
					
					// ringMenuHotspotHit is not updated in this mode; the release handling in
					// Update closes the ring with hit instead.
					ringMenuIsThere = true;
					
					rm.ShowRingMenu(true, hit); 
				}					 
				
				else if(hit.transform.tag == "SteeringWheel")
				{
					StartCoroutine(MG_SteeringWheel(hit.transform.gameObject));
				}
					
				else if(hit.transform.tag == "MovableClip")
				{
					MG_Schedule_AttachClip(hit);
				}
				else if(hit.transform.tag == "CoverButton")
				{
					// Cover buttons are told apart by object name. The four names are checked
					// independently, so a name matching none of them does nothing.
					if(hit.transform.name == "Hotspot_0_NewGame")
					{
						onCover = false;
						sound.audioPlayPageTheme = true;
											
						StartCoroutine(PrepareNewGame());
						
					}
					
					if(hit.transform.name == "Hotspot_0_LoadSave")
					{
						onCover = false;
						StartCoroutine(loadsave.LoadGame());
					}
					
					if(hit.transform.name == "Hotspot_0_Options")
					{
						onCover = true;
						guiControl.menuCollider.SetActiveRecursively(true);	
						guiControl.calendarOptions.SetActiveRecursively(true);					
						StartCoroutine(guiControl.ShowOptionsNote(true));
					}
					
					if(hit.transform.name == "Hotspot_0_Quit")
					{
						Application.Quit();
					}
				}
				else if(hit.transform.tag == "MG_Button")
				{
					StartCoroutine(actionHandling.OnAction(hit.collider.gameObject, "use"));
				}
			}
			else
			{
				if (ringMenuIsThere)
				{
					// In persistent mode, a click that also lands on GUI geometry closes the ring,
					// and the world hit underneath is ignored.
					Ray cursorRay = guiCam.ScreenPointToRay(Input.mousePosition);
           
		           	RaycastHit cursorHit;
		           
		           	if (Physics.Raycast(cursorRay, out cursorHit, 5000.0f))
					{
						ringMenuIsThere = false;
						rm.ShowRingMenu(false, ringMenuHotspotHit);
					}
					else
					{
						if(hit.transform.tag == "Hotspot")
						{
							ringMenuIsThere = true;
							// Storing the hit lets a later close pass the same hotspot back to
							// ShowRingMenu.
							ringMenuHotspotHit = hit;
							rm.ShowRingMenu(true, hit); 
						}
						else
						{
							ringMenuIsThere = false;
							rm.ShowRingMenu(false, ringMenuHotspotHit);
						}
					}
				}
				
				else if(hit.transform.tag == "Overlay")
				{				
					if(!inMinigame)
					{
						scene = hit.transform.GetComponent<Scene>();
						
						if(scene.visible==true)
						{
							if(hit.transform.parent.gameObject.name == GetCurrentPage())
							{
								StartCoroutine(Transit(hit.transform.gameObject, false));
							}
							else
							{
								Debug.LogWarning("Scene on other page");
							}
						}
						else
						{
							Debug.LogWarning("Scene not visible");							
						}
					}
				} 
				
				else if(hit.transform.tag == "Hotspot")
				{
					ringMenuIsThere = true;
					ringMenuHotspotHit = hit;
					
					rm.ShowRingMenu(true, hit); 
				}					 
				
				else if(hit.transform.tag == "SteeringWheel")
				{
					StartCoroutine(MG_SteeringWheel(hit.transform.gameObject));
				}
					
				else if(hit.transform.tag == "MovableClip")
				{
					MG_Schedule_AttachClip(hit);
				}
				
				else if(hit.transform.tag == "CoverButton")
				{
					if(hit.transform.name == "Hotspot_0_NewGame")
					{
						onCover = false;
						sound.audioPlayPageTheme = true;
											
						StartCoroutine(PrepareNewGame());
					}
					
					if(hit.transform.name == "Hotspot_0_LoadSave")
					{
						onCover = false;
						StartCoroutine(loadsave.LoadGame());
					}
					
					if(hit.transform.name == "Hotspot_0_Options")
					{
						onCover = true;
						guiControl.menuCollider.SetActiveRecursively(true);	
						guiControl.calendarOptions.SetActiveRecursively(true);					
						StartCoroutine(guiControl.ShowOptionsNote(true));
					}
					
					if(hit.transform.name == "Hotspot_0_Quit")
					{
						Application.Quit();
					}
				}
				
				else if(hit.transform.tag == "MG_Button")
				{
					StartCoroutine(actionHandling.OnAction(hit.collider.gameObject, "use"));
				}
			}
		}
		else
		{
			// Clicking empty space closes a persistent ring; in mode 0 the release in Update has
			// already hidden it.
			if (ringMenuPersistent == 1)
			{
				if (ringMenuIsThere)
				{
					ringMenuIsThere = false;
					rm.ShowRingMenu(false, ringMenuHotspotHit);
				}
			}
		}
           
	}
	
	/// <summary>
	/// Resets everything for a new game behind a zoom to the comic view. Replacing the lists drops
	/// every stored value, fromLoadingScreen included, so GetValue then returns 0 for any name
	/// until it is set again. Start values are written, items are removed, and every scene is
	/// deactivated and hidden except Scene41. The transit into Scene41 comes last.
	/// </summary>
	public IEnumerator PrepareNewGame () 
	{
		Debug.Log("---------------------STARTING NEW GAME---------------------");
		
		loadsave.guiTextLabel.text = Localization.instance.Get("gui_00210");
		loadsave.guiTextLabel.enabled = true;
		
		yield return StartCoroutine(camControl.ZoomToComic(true));
		
		valueNameArray = new List<string>();
		valueContentArray = new List<int>();
		
		SetValue("progress", 500);
		
		SetValue("IsDead", 1);
		
		SetValue("playCutscene62a", 1);
		SetValue("playCutscene41a", 1);
		
		SetValue("playedCutscene61a", 0);
		SetValue("playedCutscene62a", 0);
		SetValue("playedCutscene41a", 0);
		
		itemScript.LooseAllItems();
		
		foreach(GameObject sceneOverlay in panel.scenes)
		{
			scene = sceneOverlay.GetComponent<Scene>();
			scene.activated = false;
			if (sceneOverlay.name != "Scene41")
			{
				scene.visible = false;
			}
			else
			{
				scene.visible = true;
			}
		}
		
		// Pages 1 to 6 are switched on so their scenes are active while InitiateScenes runs and so
		// the GameObject.Find for Scene41 below can see it. Pages 3 to 6 are switched off again
		// afterwards, while pages 1 and 2 stay active.
		panel.page[1].SetActiveRecursively(true);
		panel.page[2].SetActiveRecursively(true);
		panel.page[3].SetActiveRecursively(true);
		panel.page[4].SetActiveRecursively(true);
		panel.page[5].SetActiveRecursively(true);
		panel.page[6].SetActiveRecursively(true);
		
		yield return StartCoroutine(panel.InitiateScenes());
		
		guiControl.ClearCalendarEntries();
		
		panel.currentPage = "Page2";
		panel.currentScene = GameObject.Find("Scene41");

		panel.page[3].SetActiveRecursively(false);
		panel.page[4].SetActiveRecursively(false);
		panel.page[5].SetActiveRecursively(false);
		panel.page[6].SetActiveRecursively(false);
		
		yield return StartCoroutine(panel.ChangePage(panel.page[0], panel.page[4]));
				
		inMinigame = false;
		
		guiControl.menuMapOpen = 1;
		
		loadsave.guiTextLabel.enabled = false;
		
		// The zoom-out starts without waiting, so it runs alongside the Transit below.
		StartCoroutine(camControl.ZoomToComic(false));
		
		yield return StartCoroutine(Transit(panel.currentScene, false));
	}
	
	/// <summary>
	/// Changes pages by index into panel.page, and an index outside that collection throws. The
	/// overlay fade of the current scene starts without waiting; the coroutine ends when ChangePage
	/// does.
	/// </summary>
	public IEnumerator LoadPage(int fromPageNumber, int toPageNumber)
	{
		camControl = Camera.main.GetComponent<CameraControl>();
		
		StartCoroutine(panel.FadeOverlay(panel.currentScene));
		guiControl.menuMapOpen = 1;
		
		yield return StartCoroutine(panel.ChangePage(panel.page[fromPageNumber], panel.page[toPageNumber]));
	}

	
	/// <summary>
	/// Treats the start of the text as a key. The first 13 characters are kept and the first of
	/// them is dropped, leaving a 12-character key. If that key contains an underscore the
	/// localized string is returned; otherwise the input comes back unchanged. Text shorter than 13
	/// characters makes Remove throw.
	/// </summary>
	public string LocalizeText(string textToLocalize)
	{
		string textIdentifier;
		
		textIdentifier = textToLocalize.Remove(13);
		// loca.key keeps the last key tried, whether or not a lookup followed.
		loca.key = textIdentifier.Remove(0,1);
		
		if (loca.key.Contains("_"))
		{
			return Localization.instance.Get(loca.key);
		}
		else
		{
			return textToLocalize;
		}
	}
	
	/// <summary>
	/// Same key extraction as LocalizeText, but the key is stored on locaNarrator, so narration and
	/// speech keep separate last keys.
	/// </summary>
	public string LocalizeNarration(string textToLocalize)
	{
		string textIdentifier;
		
		textIdentifier = textToLocalize.Remove(13);
		locaNarrator.key = textIdentifier.Remove(0,1);
		
		if (locaNarrator.key.Contains("_"))
		{
			return Localization.instance.Get(locaNarrator.key);
		}
		else
		{
			return textToLocalize;
		}
	}
	
	/// <summary>
	/// Says, SaysLeft, Thinks, ThinksLeft, Shouts and ShoutsLeft differ only in the bubble type
	/// handed to Speak: Speech, Left, Think, ThinkLeft, Shout or ShoutLeft. Each one ends when the
	/// bubble coroutine does.
	/// </summary>
	public IEnumerator Says(string SayText, string characterName = "none", string comment = "")
	{			
		yield return StartCoroutine(Speak(SayText, characterName, "Speech"));
	}
	
	public IEnumerator SaysLeft(string SayText, string characterName = "none", string comment = "")
	{			
		yield return StartCoroutine(Speak(SayText, characterName, "Left"));
	}
	
	public IEnumerator Thinks(string SayText, string characterName = "none", string comment = "")
	{			
		yield return StartCoroutine(Speak(SayText, characterName, "Think"));
	}
	
	public IEnumerator ThinksLeft(string SayText, string characterName = "none", string comment = "")
	{			
		yield return StartCoroutine(Speak(SayText, characterName, "ThinkLeft"));
	}
	
	public IEnumerator Shouts(string SayText, string characterName = "none", string comment = "")
	{			
		yield return StartCoroutine(Speak(SayText, characterName, "Shout"));
	}
	
	public IEnumerator ShoutsLeft(string SayText, string characterName = "none", string comment = "")
	{			
		yield return StartCoroutine(Speak(SayText, characterName, "ShoutLeft"));
	}
	
	/// <summary>
	/// During close-up dialogs the bubble position set for the portraits is kept; otherwise it is
	/// derived from the current scene. The speaker is recorded before the text is localized and
	/// shown.
	/// </summary>
	private IEnumerator Speak (string SayText, string characterName = "none", string bubbleType = "Speech")
	{	
		if (!charDialogCloseUp)
		{
			SetBubblePosAutomatically(characterName);
		}
		
		characterSpeaking = characterName;
		SayText = LocalizeText(SayText);
		
		yield return StartCoroutine(bubble.ShowSpeechBubble(SayText, bubbleType, characterSpeaking));
	}
		
	/// <summary>
	/// Empty text skips localization, so the 13-character rule of LocalizeNarration does not apply
	/// to it. With state true, the narrator bubble is shown for the scene and then held 1.5 s more;
	/// with false, it is hidden and the text is ignored.
	/// </summary>
	public IEnumerator Narrate(GameObject scene, string SayText, bool state = false)
	{
		yield return new WaitForSeconds(0.01f);
		
		if (SayText != "")
		{
		   SayText = LocalizeNarration(SayText);
		}
		
		if (state)
		{
			yield return StartCoroutine(bubble.ShowNarratorBubble(scene, SayText));
			yield return new WaitForSeconds(1.5f);
		}
		else
		{
			bubble.HideNarratorBubble();
		}
	}
	
	/// <summary>
	/// Works only outside dialogs. The one name compared below selects bubblePosMain and any other
	/// name selects bubblePosNPC, after both are refreshed from panel.currentScene. The name none
	/// leaves bubble.bubblePosition as it was.
	/// </summary>
	private void SetBubblePosAutomatically(string characterName = "none")
	{
		if (!inDialog)
		{
			if (characterName == "Ben")
			{
				SetDynCharacter(panel.currentScene, characterName);
				
				bubble.bubblePosition = new Vector2(bubblePosMain.x, bubblePosMain.y);
				
			} 
			else if(characterName != "none")
			{
				SetDynCharacter(panel.currentScene, characterName);
				
				bubble.bubblePosition = new Vector2(bubblePosNPC.x, bubblePosNPC.y);
			}	
		}
	}
	
	/// <summary>
	/// Recomputes both anchors from the recorded object names, whichever character is speaking. A
	/// name containing Invisible is looked up globally with GameObject.Find, which sees only active
	/// objects. Otherwise the scene's sceneContent is searched for an object with exactly that name
	/// which also contains characterName. Without a match, the previous anchor stays.
	/// </summary>
	public void SetDynCharacter(GameObject scene, string characterName)
	{
		if (dynObjStringMain.Contains("Invisible"))
		{
			GameObject invisibleGO = GameObject.Find (dynObjStringMain);
			
			// The Vector2 converts to a Vector3 with z 0, so the object's own depth does not
			// affect the result.
			bubblePosMain = Camera.main.WorldToViewportPoint(new Vector2(invisibleGO.transform.position.x, invisibleGO.transform.position.y));
		}		
		else
		{		
			foreach(GameObject go in scene.GetComponent<Scene>().sceneContent)
			{
				if (dynObjStringMain == go.name)
				{
					if (go.name.Contains(characterName))
					{
						bubblePosMain = Camera.main.WorldToViewportPoint(new Vector2(go.transform.position.x, go.transform.position.y));
					}
				}
			}
		}	
				
		if (dynObjStringNPC.Contains("Invisible"))
		{
			GameObject invisibleGO = GameObject.Find (dynObjStringNPC);
				
			bubblePosNPC = Camera.main.WorldToViewportPoint(new Vector2(invisibleGO.transform.position.x, invisibleGO.transform.position.y));
		}
		else
		{	
			foreach(GameObject go in scene.GetComponent<Scene>().sceneContent)
			{
				if (dynObjStringNPC == go.name)
				{
					if (go.name.Contains(characterName))
					{
						bubblePosNPC = Camera.main.WorldToViewportPoint(new Vector2(go.transform.position.x, go.transform.position.y));
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Sets the bubble directly from a viewport point; only its x and y are used.
	/// </summary>
	public void SetBubblePos(Vector3 viewPos, string side = "right")
	{
		bubble.bubblePosition = new Vector2(viewPos.x, viewPos.y);
	}
	
	public void ClearBubblePos()
	{
	}
	
	/// <summary>
	/// Enters dialog mode and shows one answer bubble, with input blocked while it appears.
	/// inDialog stays true afterwards, so Update sends further clicks to OnDialog.
	/// </summary>
	public IEnumerator CreateAnswer(string answerText, int answerId)
	{	
		inDialog = true;
		mouseDisabled = true;
		
		answerText = LocalizeText(answerText);
		
		yield return StartCoroutine(dialog.AnswerBubble(answerText, answerId));
		
		mouseDisabled = false;
	}
	
	public void ShowDialogCharacterLeft(string charName)
	{
		charDialogCloseUp = true;
		dialog.ShowCharacterLeft(charName);
	
		// The anchor is the first left portrait panel, shifted 0.17 right and 0.01 up in world
		// units, then converted through the GUI camera to viewport coordinates.
		charDialogLeftPos = guiCam.WorldToViewportPoint(dialog.charPanelLeft[0].transform.position + new Vector3(0.17f, 0.01f, 0f));
	}
	
	public void ShowDialogCharacterRight(string charName)
	{		
		charDialogCloseUp = true;
		dialog.ShowCharacterRight(charName);

		charDialogRightPos = guiCam.WorldToViewportPoint(dialog.charPanelRight[0].transform.position + new Vector3(0f, 0.01f, 0f));
	}
	
	/// <summary>
	/// The close-up flag clears at once, so the next Speak places the bubble from the scene again,
	/// while both portraits hide in parallel coroutines.
	/// </summary>
	public void HideDialogCharacters(bool instant=false)
	{
		charDialogCloseUp = false;
		StartCoroutine(dialog.HideLeftCharacter(instant));
		StartCoroutine(dialog.HideRightCharacter(instant));
	}
	
	////
	
	public void ShowCalendarEntry(int id, bool state = true)
	{
		// The state is kept under CalendarEntry followed by the id, so it can be restored from the
		// value store; for example, id 3 stores CalendarEntry3 as 1 when shown and 0 when hidden.
		if (state)
		{
			SetValue("CalendarEntry"+id, 1);
		}
		else
		{
			SetValue("CalendarEntry"+id, 0);
		}
		
		guiControl.ShowCalendarEntry(id, state);
	}
	
	/// <summary>
	/// Mirrors ShowCalendarEntry with keys of the form CalendarEntryErased followed by the id.
	/// </summary>
	public void EraseCalendarEntry(int id, bool state = true)
	{
		if (state)
		{
			SetValue("CalendarEntryErased"+id, 1);
		}
		else
		{
			SetValue("CalendarEntryErased"+id, 0);
		}
		
		guiControl.EraseCalendarEntry(id, state);
	}
	
	////

	
	public void SetDynamicObject(GameObject scene, string dynObjName, bool state = true, bool instant=false)
	{
		// Only activations record names. A name containing Char_Ben_ becomes the main anchor and
		// any other containing Char_ becomes the NPC anchor. Because Char_Ben_ also contains
		// Char_, the order of these checks matters.
		if(state)
		{
			if(dynObjName.Contains("Char_Ben_"))
			{
				dynObjStringMain = dynObjName;
			}
			else if(dynObjName.Contains("Char_"))
			{
				dynObjStringNPC = dynObjName;
			}
		}
		
		// The change is sent as a message to the scene object; with DontRequireReceiver, a scene
		// that has no matching handler ignores it.
		if(scene != null)
		{
			if (state)
			{
				if (instant)
				{
					scene.SendMessage("ActivateObjectInstant", dynObjName, SendMessageOptions.DontRequireReceiver);
				}
				else
				{
					scene.SendMessage("ActivateObject", dynObjName, SendMessageOptions.DontRequireReceiver);
				}
			}
			else
			{
				if (instant)
				{
					scene.SendMessage("DeactivateObjectInstant", dynObjName, SendMessageOptions.DontRequireReceiver);
				}
				else
				{
					scene.SendMessage("DeactivateObject", dynObjName, SendMessageOptions.DontRequireReceiver);
				}
			}
		}
		else
		{
			Debug.LogError (scene + " doesn't exists or is inactive!");
		}
	}
	
	/// <summary>
	/// Builds the hotspot object name from the scene number. Trim strips only leading and trailing
	/// characters, so Scene41 goes through cene41, ene41, ne41 and e41 to 41, and hotspotName Stove
	/// then gives Hotspot_41_Stove. The hotspot markers are refreshed if they are currently
	/// displayed.
	/// </summary>
	public void SetHotspotState(GameObject scene, string hotspotName, bool state)
	{
		string sceneShortcut = scene.name.Trim('S').Trim('c').Trim('e').Trim('n').Trim('e');

		string hotspot = "Hotspot_"+sceneShortcut+"_"+hotspotName;

		if(state)
		{
			scene.SendMessage("ActivateHotspot", hotspot, SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			scene.SendMessage("DeactivateHotspot", hotspot, SendMessageOptions.DontRequireReceiver);
		}

		if (guiControl.menuHotspotsDisplayed == 1)
		{
			guiControl.UpdateHotspots();
		}
	}
	
	public IEnumerator ExtraPanel(string panelName, bool state)
	{
		if (state)
		{			
			yield return StartCoroutine(panel.ActivateExtraPanel(panelName));
		}
		else
		{
			yield return StartCoroutine(panel.DeactivateExtraPanel(panelName));
		}
	}
	
	/// <summary>
	/// GameObject.Find sees only active objects; if no active scene has this name, scene is null
	/// and the GetComponent call throws.
	/// </summary>
	public void DeactivateScene(string sceneName)
	{
		GameObject scene = GameObject.Find(sceneName);
		
		if (scene.GetComponent<Scene>().visible == true)
		{
			StartCoroutine(panel.DeactivateScene(scene, false));
		}
	}
	
	public void ChangeHotspotItem(GameObject hotspot, int toIndex)
	{
		// The message goes to the hotspot's collider object, so hotspot must not be null here.
		hotspot.transform.collider.SendMessage("ChangeItem", toIndex, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Maps the verbs look, time, pickup, use, talk and walk to the matching Change message on the
	/// hotspot. Any other verb does nothing, and a null hotspot only logs a warning.
	/// </summary>
	public void ChangeManipulation(GameObject hotspot, string manipulation, bool state)
	{
		if (hotspot != null)
		{
			if(manipulation == "look")
			{
				hotspot.transform.collider.SendMessage("ChangeLookAt", state, SendMessageOptions.DontRequireReceiver);
			}
			else if(manipulation == "time")
			{
				hotspot.transform.collider.SendMessage("ChangeTimeTravel", state, SendMessageOptions.DontRequireReceiver);
			} 
			else if(manipulation == "pickup")
			{
				hotspot.transform.collider.SendMessage("ChangePickup", state, SendMessageOptions.DontRequireReceiver);
			} 
			else if(manipulation == "use")
			{
				hotspot.transform.collider.SendMessage("ChangeUse", state, SendMessageOptions.DontRequireReceiver);
			} 
			else if(manipulation == "talk")
			{
				hotspot.transform.collider.SendMessage("ChangeTalkTo", state, SendMessageOptions.DontRequireReceiver);
			} else if(manipulation == "walk")
			{
				hotspot.transform.collider.SendMessage("ChangeWalkTo", state, SendMessageOptions.DontRequireReceiver);
			}
		}
		else
		{
			Debug.LogWarning("Hotspot " + hotspot + " not found! " + manipulation + " not changed to " + state + ".");
		}
	}
	
	public void ChangeBackground(GameObject scene, string bgName, bool state)
	{
		// Every sceneContent entry whose name equals bgName is switched, both as a GameObject and
		// as a UISprite, so each match needs a UISprite component.
		foreach(GameObject gObj in scene.GetComponent<Scene>().sceneContent)
		{
			if(bgName == gObj.name)
			{
			    gObj.active = state;
				gObj.GetComponent<UISprite>().enabled = state;
			}
			
		}
	}
	
	///////
	
	public void BeginCutscene(string cutsceneName)
	{
		// inCutscene makes Update skip OnAction and makes the cursor show wait. Hotspot markers
		// are hidden, and the buttons are turned off only when the inventory button is present.
		inCutscene = true;
		
		Debug.Log("-- Starting Cutscene '" + cutsceneName + "'.");
		
		guiControl.HideHotspots();
		
		if (guiControl.menuInvButtonThere)
		{
			guiControl.ActivateButtons(false, false);
		}
	}
	
	public void EndCutscene(string cutsceneName)
	{
		// The buttons are reactivated whether or not BeginCutscene turned them off.
		inCutscene = false;
		
		Debug.Log("-- Ending Cutscene '" + cutsceneName + "'.");
		
		guiControl.ActivateButtons(true, false);
	}
	
	///////

	public IEnumerator WaitForPlayerResponse()
	{
		// Blocks the calling script until the player clicks. Update moves the value from 1 to 2 on
		// the next press; this loop notices within 0.1 s and sets 0, the idle state that
		// SetMouseCursor and Update treat as no bubble.
		bubble.isSpeechbubbleThere = 1;
	    while (bubble.isSpeechbubbleThere == 1)
		{
			yield return new WaitForSeconds(0.1f);
		} 
		bubble.isSpeechbubbleThere = 0;
	}
	
	/// <summary>
	/// Overwrites every entry with this name and appends a new pair only when none exists, so
	/// SetValue itself never adds a duplicate. The cost grows linearly with the number of stored
	/// names.
	/// </summary>
	public void SetValue (string valueName, int valueContent)
	{
		bool nameFound = false;
		
		for(int i=0; i < valueNameArray.Count; i++)
		{
			if (valueName == valueNameArray[i])
			{
				valueContentArray[i] = valueContent;
				nameFound = true;
			}
		}
		
		if (!nameFound)
		{
			valueNameArray.Add(valueName);
			valueContentArray.Add(valueContent);
			
			nameFound = false;
		}
		
		// Progress changes are logged so the story state can be followed in the console.
		if (valueName == "progress")
		{
			Debug.Log("--PROGRESS: " + valueContent + " --");
		}
	}
	
	/// <summary>
	/// Linear search. If a name occurs more than once the last match wins, and an unknown name
	/// returns 0, so flags that were never set behave as 0.
	/// </summary>
	public int GetValue (string valueName)
	{
		int valueToReturn;
		
		int foundNumber = -1;
		
		for(int i=0; i < valueNameArray.Count; i++)
		{
			if (valueName == valueNameArray[i])
			{
				foundNumber = i;
			}
		}
		
		if (foundNumber == -1)
		{
			valueToReturn = 0;
		}
		else
		{
			valueToReturn = valueContentArray[foundNumber];
		}
		
		return valueToReturn;
	}
	
	///////

	public string GetCurrentPage()
	{
		// When no page is set, the error is logged and null returned; callers compare page names
		// with the result, so null matches no page.
		if (panel.currentPage != null)
			return panel.currentPage;
		else
			Debug.LogError("Current page not found: " + panel.currentPage);
		
		return null;
	}
	
	public string GetInWhichSceneBenCurrentlyIs()
	{
		// Values above 10 are taken as a scene number, so 41 gives Scene41; 10 or less, including
		// the 0 of a value never set, falls back to Scene11.
		if(GetValue("BenIsNowInScene") > 10)
		{	
			return "Scene" + GetValue("BenIsNowInScene");
		}
		else
		{
			return "Scene11";
		}
	}
	
	///////
	
	public void OnBubbleSliderChange(float step)
	{
		// Maps the slider to three text speeds: 0.2 gives 0.04, 0.5 gives 0.08, and 0.9 gives 1.0
		// with bubbleTimeInfinite set. The boundary values 0.3 and 0.7 belong to the lower band.
		if (step <= 0.3f)
		{
			bubble.bubbleTime = 0.04f;
			bubble.bubbleTimeInfinite = false;
		}
		else if (step <= 0.7f)
		{
			bubble.bubbleTime = 0.08f;
			bubble.bubbleTimeInfinite = false;
		}
		else
		{
			bubble.bubbleTime = 1.0f;
			bubble.bubbleTimeInfinite = true;
		}
	}
	
	////

	public void OnActivateRingCheck (bool state)
	{
		// Connects the options checkbox to ringMenuPersistent: checked gives 1, unchecked gives 0.
		if(state)
		{
			ringMenuPersistent = 1;
		}
		else
		{
			ringMenuPersistent = 0;
		}
	}
	
	///////
	
	public IEnumerator Transit(GameObject targetScene, bool changeVisibility = true)
	{
		// Stores the scene number by dropping the first five characters of the name, so Scene41
		// stores 41 under BenIsNowInScene. A remainder that is not an integer makes int.Parse
		// throw before anything else happens.
		SetValue("BenIsNowInScene", int.Parse(targetScene.name.Remove(0,5)));
		
		SetValue("OldCharPos", 0);
		
		// Input stays off until the camera has arrived. ChangeScene and OnCutscene start without
		// waiting, so the scene change overlaps the camera move and input is re-enabled as the
		// cutscene starts.
		mouseDisabled = true;
		
		camControl = Camera.main.GetComponent<CameraControl>();
		scene = targetScene.GetComponent<Scene>();
					
		// The target's parent must carry a Page component; its scenes are prepared before the
		// change starts.
		targetScene.transform.parent.GetComponent<Page>().PrepareScenes();
		
		if(changeVisibility)
		{
			targetScene.collider.gameObject.SendMessage("SceneVisibility", true, SendMessageOptions.DontRequireReceiver);
		}
		
		StartCoroutine(panel.ChangeScene(targetScene));
		
		yield return StartCoroutine(camControl.CameraMoveToScene(targetScene));
		
		StartCoroutine(actionHandling.OnCutscene(targetScene));
		
		mouseDisabled = false;
	}
	
	public IEnumerator TransitPage(string fromPageName, string toPageName)
	{
		mouseDisabled = true;
		
		camControl = Camera.main.GetComponent<CameraControl>();
		
		// Pages are looked up by name in panel.page, and a name that is not found leaves page 0
		// for that side. The overlay fade and the map zoom start without waiting, and ChangePage
		// begins after a fixed 0.5 s.
		GameObject fromPage = panel.page[0];
		GameObject toPage = panel.page[0];
		
		foreach(GameObject fromPageObject in panel.page)
		{
			if (fromPageObject.name == fromPageName)
			{
				fromPage = fromPageObject;
			}
		}
		
		foreach(GameObject toPageObject in panel.page)
		{
			if (toPageObject.name == toPageName)
			{
				toPage = toPageObject;
			}
		}
				
		StartCoroutine(panel.FadeOverlay(panel.currentScene));
		guiControl.menuMapOpen = 1;
		StartCoroutine(camControl.ZoomToMap(-12));
		yield return new WaitForSeconds(0.5f);
		
		yield return StartCoroutine(panel.ChangePage(fromPage, toPage));
		
		mouseDisabled = false;
	}
	
	///////
	
	public IEnumerator AddItem(GameObject hit, string itemName, bool immediately = false)
	{
		// The animated path shows the item over the world object that was hit, plays ItemAcquire,
		// glides the item to the inventory button and plays ItemAcquire backwards at 1.5x speed.
		// It then restores and hides the item. The immediate path only records the item.
		if (!immediately)
		{
			mouseDisabled = true;
			
			// The item is acquired before the animation starts, so HasItem already returns true
			// while the animation plays.
			itemScript.AcquireItem(itemName);
			
			GameObject item = itemScript.GetItemObject(itemName);
			Vector3 oldPos = item.transform.localPosition;
			Vector3 oldScale = item.transform.localScale;
		
			// Wait for interface to open:
			yield return new WaitForSeconds(0.1f);
		
			guiControl.inventoryItems.active = true;
		
			guiControl.inventoryItems.transform.localScale = new Vector3(0.5f, 0.5f, 1.0f);

			item.SetActiveRecursively(true);
		
			// Converts the hit object's position to main-camera viewport coordinates and places
			// the item at the same viewport spot as seen by buttonCam, keeping the item's original
			// z.
			Vector3 itemCoPos = Camera.main.WorldToViewportPoint(hit.transform.position);
			item.transform.position = buttonCam.ViewportToWorldPoint(new Vector3(itemCoPos.x, itemCoPos.y, oldPos.z));

			item.animation["ItemAcquire"].time = 0;
			item.animation["ItemAcquire"].speed = 1;
			item.animation.Play("ItemAcquire");
			
			while (item.animation.isPlaying)
			{
				yield return new WaitForSeconds(0.1f);
			}
				
			Vector3 movePos = item.transform.position;
			
			Vector3 destPos = guiControl.btnInventory.transform.position;
		   
			// percent grows by 0.03 per step with a 0.01 s wait, about 34 steps. The last step
			// runs at percent of about 0.99, and the next value, 1.02, ends the loop.
			float percent = 0;
		
			while (percent <= 1.0f)
			{
				item.transform.position = Vector3.Lerp(movePos, destPos, percent);
				yield return new WaitForSeconds(0.01f);
				percent += 0.03f;
			}
			
			yield return new WaitForSeconds(0.2f);

			item.animation["ItemAcquire"].time = item.animation["ItemAcquire"].length;
			item.animation["ItemAcquire"].speed = -1.5f;
			item.animation.Play("ItemAcquire");
			
			while (item.animation.isPlaying)
			{
				yield return new WaitForSeconds(0.1f);
			}
			
			// The original local position and scale are restored before hiding, so the inventory
			// layout is unchanged the next time it opens.
			item.transform.localPosition = oldPos;
			item.transform.localScale = oldScale;
			
			item.SetActiveRecursively(false);
			
			guiControl.inventoryItems.active = false;
			
			mouseDisabled = false;
		}
		else
		{
			itemScript.AcquireItem(itemName);
			
			yield return new WaitForSeconds(0.01f);
		}
	}
	
	public IEnumerator LooseItem(GameObject hit, string itemName, bool immediately = false)
	{
		// Same presentation as AddItem but with ItemLoose and no flight to the button. The item
		// leaves the inventory before the animation starts.
		if (!immediately)
		{

			mouseDisabled = true;
		
			itemScript.OustItem(itemName);
		
			GameObject item = itemScript.GetItemObject(itemName);
			Vector3 oldPos = item.transform.localPosition;
			Vector3 oldScale = item.transform.localScale;
		
			// Wait for interface to open:
			yield return new WaitForSeconds(0.1f);
		
			guiControl.inventoryItems.active = true;
		
			guiControl.inventoryItems.transform.localScale = new Vector3(0.5f, 0.5f, 1.0f);

			item.SetActiveRecursively(true);
		
			Vector3 itemCoPos = Camera.main.WorldToViewportPoint(hit.transform.position);
			item.transform.position = buttonCam.ViewportToWorldPoint(new Vector3(itemCoPos.x, itemCoPos.y, oldPos.z));

			item.animation["ItemLoose"].time = 0;
			item.animation["ItemLoose"].speed = 1;
			item.animation.Play("ItemLoose");
			
			while (item.animation.isPlaying)
			{
				yield return new WaitForSeconds(0.1f);
			}

			item.transform.localPosition = oldPos;
			item.transform.localScale = oldScale;
			
			item.SetActiveRecursively(false);
			
			guiControl.inventoryItems.active = false;
			
			mouseDisabled = false;		
		}
		else
		{
			itemScript.OustItem(itemName);
			
			yield return new WaitForSeconds(0.01f);
		}
	}

	/// <summary>
	/// Plays ItemLoose over the hit object like LooseItem but leaves the inventory unchanged; input
	/// is blocked throughout.
	/// </summary>
	public IEnumerator UseItem(GameObject hit, string itemName)
	{
		mouseDisabled = true;

		GameObject item = itemScript.GetItemObject(itemName);
		Vector3 oldPos = item.transform.localPosition;
		Vector3 oldScale = item.transform.localScale;

		guiControl.inventoryItems.active = true;

		guiControl.inventoryItems.transform.localScale = new Vector3(0.5f, 0.5f, 1.0f);

		item.SetActiveRecursively(true);

		Vector3 itemCoPos = Camera.main.WorldToViewportPoint(hit.transform.position);
		item.transform.position = buttonCam.ViewportToWorldPoint(new Vector3(itemCoPos.x, itemCoPos.y, oldPos.z));

		item.animation["ItemLoose"].time = 0;
		item.animation["ItemLoose"].speed = 1;
		item.animation.Play("ItemLoose");

		while (item.animation.isPlaying)
		{
			yield return new WaitForSeconds(0.1f);
		}

		item.transform.localPosition = oldPos;
		item.transform.localScale = oldScale;

		item.SetActiveRecursively(false);

		guiControl.inventoryItems.active = false;

		mouseDisabled = false;		
	}	
	
	public bool HasItem(string itemName)
	{
		return itemScript.HasItem(itemName);
	}

	public IEnumerator MoveCameraTo(float xCoord, float yCoord)
	{
		// Moves from the current camera position to (xCoord, yCoord, 0) over 1 s.
		yield return StartCoroutine(camControl.MoveCamera(Camera.main.transform.position, new Vector3(xCoord , yCoord, 0f), 1.0f));
	}
	///////
	
	public IEnumerator MoveCutsceneCameraTo(Vector3 locatorCutscene, float time = 1.0f)
	{
		yield return StartCoroutine(camControl.MoveCutsceneCamera(Camera.main.transform.position, locatorCutscene, time));
	}
	
	public IEnumerator ResetCamera(GameObject scene, float time = 1.0f)
	{
		// Returns the cutscene camera over the scene's x and y at depth -4.
		yield return StartCoroutine(camControl.MoveCutsceneCamera(Camera.main.transform.position, 
		                                                          new Vector3(scene.transform.position.x, scene.transform.position.y, -4), time));
	}
	
	//// implementation of pictures for dead people
	
	public IEnumerator ShowFamilyPortrait(bool state, int whoDied)
	{
		// With state true, both overlays start transparent and the portrait is shown. After 1 s,
		// the overlay chosen by whoDied (1 or 2) fades in with a sound, at 0.05 alpha per 0.05 s,
		// about 1 s; any other value only waits 1 s. The loop stops below 1, so the last alpha
		// written is about 0.95.
		if (state)
		{
			familySarahDead.color = new Color(1, 1, 1, 0);
			familyDannyDead.color = new Color(1, 1, 1, 0);
			
			guiControl.ShowFamilyPortrait(state);
	
			if (whoDied == 1)
			{
				yield return new WaitForSeconds(1.0f);
	
				sound.PlaySFX(25);
				float tempAlpha = 0.0f;
				
				while(tempAlpha < 1.0f)
				{
					familySarahDead.color = new Color(1, 1, 1, tempAlpha);
					yield return new WaitForSeconds(0.05f);
					tempAlpha += 0.05f;
				}			
			}
			else if (whoDied == 2)
			{
				yield return new WaitForSeconds(1.0f);
	
				sound.PlaySFX(25);
				float tempAlpha = 0.0f;
				
				while(tempAlpha < 1.0f)
				{
					familyDannyDead.color = new Color(1, 1, 1, tempAlpha);
					yield return new WaitForSeconds(0.05f);
					tempAlpha += 0.05f;
				}	
			}
			else
			{
				yield return new WaitForSeconds(1.0f);
			}
		}
		else
		{	
			// Hiding waits for the parent's destroy animation, then sets both overlays back to
			// opaque before the portrait itself is hidden.
			guiControl.familyPortrait.transform.parent.animation.Play("MenuDestroy_Foto");
			
			while (guiControl.familyPortrait.transform.parent.animation.isPlaying)
			{
				yield return null;
			}
			
			familySarahDead.color = new Color(1, 1, 1, 1);
			familyDannyDead.color = new Color(1, 1, 1, 1);
			
			guiControl.ShowFamilyPortrait(state);
		}
	}
	
	////
	
	public IEnumerator TimeTravelEffect(bool start, GameObject spot = null)
	{ 
		// With start true, the music stops, the effect sound plays and the camera runs its start
		// animation for 2 s. A looping rotation follows while i rises by deltaTime times timeScale
		// divided by 5 per frame, about 5 s at normal time scale; the camera lerps to the spot at
		// z -0.31 as the screen fades to black. With start false, after 1 s and only if a start
		// ran, rotation resets to identity and the black fades out at 0.01 per 0.017 s, about 1.7
		// s.
		Vector3 originPos = Camera.main.transform.position;

		float duration = 5.0f;
		
		Color alpha;
		
		if(start)
		{
			sound.StopMusic(true);
			
			yield return new WaitForSeconds(0.2f);
			
			sound.PlaySpecialSFX(sound.audioTimeTravel);
		
			float i = 0.0f;
			inTimeTravel = true;
			fadeBlack.enabled = true;
			
			// Without a spot, the current scene is used so the camera still has a target.
			if (spot== null)
			{
				Debug.LogError("No TT spot!");
				spot = panel.currentScene;
			}
			else
			{
				Debug.Log(spot.transform.position);
			}
			
			Camera.main.animation.wrapMode = WrapMode.Once;
			Camera.main.animation.Play("Camera_TimeTravel_Start");
			
			yield return new WaitForSeconds(2.0f);
			
			Camera.main.animation.wrapMode = WrapMode.Loop;
			Camera.main.animation.Play("Camera_TimeTravel_Rotate");
			
			while (i<1.0f)
			{
				alpha = new Color(0f,0f,0f,i);
				
				i += Time.deltaTime*(Time.timeScale/duration);
				
				Camera.main.transform.position = Vector3.Lerp(originPos, new Vector3(spot.transform.position.x,spot.transform.position.y, -0.31f), i);

				fadeBlack.color = alpha;
				yield return 0;
			}
			Camera.main.animation.Stop("Camera_TimeTravel_Rotate");
		}
		else
		{
			float i = 1.0f;
			
			yield return new WaitForSeconds(1.0f);
			
			if (inTimeTravel)
			{
				Camera.main.transform.rotation = new Quaternion(0f, 0, 0, 1);
				while (i>0.0f)
				{
					alpha = new Color(0f,0f,0f,i);
					
					i -= 0.01f;
					
					fadeBlack.color = alpha;
					yield return new WaitForSeconds(0.017f);
				}	
				
				fadeBlack.color = new Color(0f,0f,0f,0f);
				fadeBlack.enabled = false;
				
				inTimeTravel = false;
			}
		}
	}
	
	public IEnumerator MakeSceneRed(GameObject scene)
	{
		// Tints sceneContent[3] of the scene: redColor falls from 1.0 by 0.01 every 0.05 s while
		// it stays at or above 0.2, about 80 steps or 4 s. Green is redColor times 1.5, so it
		// stays at 1 or above until redColor drops below about 0.67 and ends near 0.3. Blue
		// follows redColor, and red stays 1.
		float redColor = 1.0f;
		
		while (redColor >= 0.2f)
		{
			Color newColor = new Color(1, redColor*1.5f, redColor, 1.0f);
			scene.GetComponent<Scene>().sceneContent[3].GetComponent<UISprite>().color = newColor;
			
			yield return new WaitForSeconds(0.05f);
			redColor -= 0.01f;
		}
	}
	
	public IEnumerator FadeToBlack(bool state, float duration = 3.0f)
	{
		// With state true, the overlay is enabled and alpha rises each frame by deltaTime times
		// timeScale divided by duration, so duration 3 takes about 3 s; a duration of 0 or less
		// jumps straight to opaque. With state false, the fade-out runs only if a fade-in set
		// inFade, and always at the fixed rate.
		Color alpha;
		
		if(state)
		{
			float i = 0;
			inFade = true;
			fadeBlack.enabled = true;
			
			if (duration <= 0)
			{
				alpha = new Color(0f,0f,0f,1f);
				
				fadeBlack.color = alpha;
				
				yield return 0;
			}
			else
			{
				while (i<1.0f)
				{
					alpha = new Color(0f,0f,0f,i);
					
					i += Time.deltaTime*(Time.timeScale/duration);

					fadeBlack.color = alpha;
					yield return 0;
				}
			}
		}
		else
		{
			float i = 1.0f;
			
			if (inFade)
			{
				while (i>0.0f)
				{
					alpha = new Color(0f,0f,0f,i);
					
					i -= 0.01f;
					
					fadeBlack.color = alpha;
					yield return new WaitForSeconds(0.012f);
				}
				
				fadeBlack.color = new Color(0f,0f,0f,0f);
				fadeBlack.enabled = false;
			}
			inFade = false;
		}
	}

	////

	private void MG_Schedule_AttachClip(RaycastHit clipHit)
	{ 
		// Each Room name maps to a preset clip height, and the following DetachClip snaps that
		// height into its band and starts Page3Schedule, so a click selects the room at once. A
		// name not listed keeps the clip where it is and snaps from there.
		Debug.Log(clipHit.collider.transform.name);
		
		switch(clipHit.collider.transform.name)
		{
			case "Room1":
				clip.transform.localPosition = new Vector3(0, 259.9f, 0);
				break;
			case "Room2":
				clip.transform.localPosition = new Vector3(0, 229.7f, 0);
				break;
			case "Room3":
				clip.transform.localPosition = new Vector3(0, 202.3f, 0);
				break;
			case "Room4":
				clip.transform.localPosition = new Vector3(0, 174.5f, 0);
				break;
			case "Room5":
				clip.transform.localPosition = new Vector3(0, 146.3f, 0);
				break;
			case "Room6":
				clip.transform.localPosition = new Vector3(0, 118.0f, 0);
				break;
			case "Room7":
				clip.transform.localPosition = new Vector3(0, 91.1f, 0);
				break;
			case "Room8":
				clip.transform.localPosition = new Vector3(0, 64.0f, 0);
				break;
		}
		
		MG_Schedule_DetachClip();
	}
	
	private void MG_Schedule_MoveClip()
	{ 
	}
	
	private void MG_Schedule_DetachClip()
	{
		// Snaps the clip's local y to one of eight slots and reports the slot number, from 8 at
		// the bottom to 1 at the top. For example, Room5 sets 146.3, which lies in 133 to 161, so
		// the clip moves to 148 and Page3Schedule(5) starts. Anything above 244 falls into slot 1.
		if(clip.transform.localPosition.y <= 76)
		{
			clip.transform.localPosition = new Vector3(0,64f, 0);

			StartCoroutine(actionHandling.Page3Schedule(8));
		}
		else if(clip.transform.localPosition.y > 76 && clip.transform.localPosition.y <= 104)
		{
			clip.transform.localPosition = new Vector3(0,92f, 0);

			StartCoroutine(actionHandling.Page3Schedule(7));
		}
		else if(clip.transform.localPosition.y > 104 && clip.transform.localPosition.y <= 133)
		{
			clip.transform.localPosition = new Vector3(0,119f, 0);

			StartCoroutine(actionHandling.Page3Schedule(6));
		}
		else if(clip.transform.localPosition.y > 133 && clip.transform.localPosition.y <= 161)
		{
			clip.transform.localPosition = new Vector3(0,148f, 0);

			StartCoroutine(actionHandling.Page3Schedule(5));
		}
		else if(clip.transform.localPosition.y > 161 && clip.transform.localPosition.y <= 187)
		{
			clip.transform.localPosition = new Vector3(0,175f, 0);

			StartCoroutine(actionHandling.Page3Schedule(4));
		}
		else if(clip.transform.localPosition.y > 187 && clip.transform.localPosition.y <= 216)
		{
			clip.transform.localPosition = new Vector3(0,204f, 0);

			StartCoroutine(actionHandling.Page3Schedule(3));
		}
		else if(clip.transform.localPosition.y > 216 && clip.transform.localPosition.y <= 244)
		{
			clip.transform.localPosition = new Vector3(0,231f, 0);
			
			StartCoroutine(actionHandling.Page3Schedule(2));
		}
		else
		{
			clip.transform.localPosition = new Vector3(0,259f, 0);

			StartCoroutine(actionHandling.Page3Schedule(1));
		}
		
		// Clearing the drag flag returns Update to normal click handling.
		clipAttachedToMouse = false;
	}
	
	public IEnumerator MG_Hook(string direction)
	{
		// Input is blocked while the hook animates, and MG_Hook is only read here. Left plays
		// MGHook_pos_pos-1 forwards and right plays MGHook_pos+1_pos backwards; at 100, left plays
		// MGHook_100_99 and right plays MGHook_101_100 reversed. Those clips must exist on
		// hookContent, and any other direction lowers the hook.
		mouseDisabled = true;

		int currentHookPos = GetValue("MG_Hook");
		int hookRight = GetValue("MG_Hook")+1;
		int hookLeft = GetValue("MG_Hook")-1;
		
		string hookAnim;
		
		Debug.Log(GetValue("HookAndBowl") + ", " + GetValue("MG_Hook") + ", dir: " + direction);
		
		if (direction == "left")
		{
			hookAnim = "MGHook_" + currentHookPos + "_" + hookLeft;
			
			hookContent.animation[hookAnim].time = 0;
			hookContent.animation[hookAnim].speed = 1;
			hookContent.animation.Play(hookAnim);
			
			while (hookContent.animation.isPlaying)
			{
				yield return null;
			}
		}
		else if (direction == "right")
		{
			hookAnim = "MGHook_" + hookRight + "_" + currentHookPos;
			
			hookContent.animation[hookAnim].time = hookContent.animation[hookAnim].length;
			hookContent.animation[hookAnim].speed = -1f;
			hookContent.animation.Play("MGHook_" + hookRight + "_" + currentHookPos);
			
			while (hookContent.animation.isPlaying)
			{
				yield return null;
			}
		}
		else
		{
			// With the bowl already hooked, the bowl is lowered. At position 102, after 1 s, the
			// saw object is removed when progress is above 1500, and a sound plays.
			if (GetValue("HookAndBowl") >= 1)
			{
				if (GetValue("MG_Hook") == 102)
				{
					hookAnim = "MGHook_BowlDown";
			
					hookContent.animation[hookAnim].time = 0;
					hookContent.animation[hookAnim].speed = 1;
					hookContent.animation.Play("MGHook_BowlDown");
					
					yield return new WaitForSeconds(1.0f);
					
					if (GetValue("progress") > 1500)
					{
						SetDynamicObject(GameObject.Find("Scene12"), "MG_12_BoneSaw", false, false);
					}
					sound.PlaySFX(22);
					
					while (hookContent.animation.isPlaying)
					{
						yield return null;
					}
				}
				else
				{
					hookAnim = "MGHook_BowlDown";
			
					hookContent.animation[hookAnim].time = 0;
					hookContent.animation[hookAnim].speed = 1;
					hookContent.animation.Play("MGHook_BowlDown");
					
					while (hookContent.animation.isPlaying)
					{
						yield return null;
					}
				}
			}
			else if (GetValue("MG_Hook") == 99)
			{
				// Lowering at position 99 without the bowl hooks it. After 1.5 s HookAndBowl
				// becomes 1 and the Obj_12 objects are swapped for their MG_12 versions; the saw
				// version appears only above progress 1500.
				hookAnim = "MGHook_Bowl_Hooked";
			
				hookContent.animation[hookAnim].time = 0;
				hookContent.animation[hookAnim].speed = 1;
				hookContent.animation.Play("MGHook_Bowl_Hooked");
				
				yield return new WaitForSeconds(1.5f);
				
				SetValue("HookAndBowl", 1);
				
				SetDynamicObject(GameObject.Find("Scene12"), "MG_12_Bowl", true, false);
				if (GetValue("progress") > 1500)
				{
					SetDynamicObject(GameObject.Find("Scene12"), "MG_12_BoneSaw", true, false);
				}
				SetDynamicObject(GameObject.Find("Scene12"), "Obj_12_Bowl", false, false);
				SetDynamicObject(GameObject.Find("Scene12"), "Obj_12_BoneSaw", false, false);
				
				while (hookContent.animation.isPlaying)
				{
					yield return null;
				}
			}
			else
			{
				// At any other position the hook goes down and straight back up, by playing the
				// same clip in reverse.
				hookAnim = "MGHook_Down";
		
				hookContent.animation[hookAnim].time = 0;
				hookContent.animation[hookAnim].speed = 1;
				hookContent.animation.Play("MGHook_Down");
				
				while (hookContent.animation.isPlaying)
				{
					yield return null;
				}
				
				hookContent.animation[hookAnim].time = hookContent.animation[hookAnim].length;
				hookContent.animation[hookAnim].speed = -1;
				hookContent.animation.Play("MGHook_Down");
				
				while (hookContent.animation.isPlaying)
				{
					yield return null;
				}
			}
		}
				
		mouseDisabled = false;
	}
	
	public IEnumerator MG_Valve_Panel(GameObject scene, bool state)
	{ 
		// Swaps the scene's hotspots between the normal set and the four valves plus quit, shows
		// or hides the valve sprites, and opens or closes the EP_MG4 panel. inMinigame is raised
		// before the panel opens and cleared only after it has closed, so overlay clicks stay
		// blocked throughout. GameObject.Find needs the valve sprites to be active.
		if (state)
		{
			inMinigame = true;
			GameObject.Find("MG4_Valve1").GetComponent<UISprite>().enabled = true;
			GameObject.Find("MG4_Valve2").GetComponent<UISprite>().enabled = true;
			GameObject.Find("MG4_Valve3").GetComponent<UISprite>().enabled = true;
			GameObject.Find("MG4_Valve4").GetComponent<UISprite>().enabled = true;
			
			SetHotspotState(scene, "Cups", false);
			SetHotspotState(scene, "Cupboard", false);
			SetHotspotState(scene, "Herbs", false);
			SetHotspotState(scene, "Pipe", false);
			SetHotspotState(scene, "Stove", false);
			SetHotspotState(scene, "Wood", false);
			
			SetHotspotState(scene, "MG4_Valve1", true);
			SetHotspotState(scene, "MG4_Valve2", true);
			SetHotspotState(scene, "MG4_Valve3", true);
			SetHotspotState(scene, "MG4_Valve4", true);

			SetValue("ItIsSpecialHotspotTime", 3); // avoiding technical use of the interface

			SetHotspotState(scene, "MG4_Quit", true); 
			
			yield return StartCoroutine(ExtraPanel("EP_MG4", true));
			
			SetValue("MGValveThere", 1);

			if (guiControl.menuHotspotsDisplayed == 1)
			{
				guiControl.UpdateHotspots();
			}
		}
		else
		{
			GameObject.Find("MG4_Valve1").GetComponent<UISprite>().enabled = false;
			GameObject.Find("MG4_Valve2").GetComponent<UISprite>().enabled = false;
			GameObject.Find("MG4_Valve3").GetComponent<UISprite>().enabled = false;
			GameObject.Find("MG4_Valve4").GetComponent<UISprite>().enabled = false;
			
			SetHotspotState(scene, "Cups", true);
			SetHotspotState(scene, "Cupboard", true);
			SetHotspotState(scene, "Herbs", true);
			SetHotspotState(scene, "Pipe", true);
			SetHotspotState(scene, "Stove", true);
			SetHotspotState(scene, "Wood", true);
			
			
			SetHotspotState(scene, "MG4_Valve1", false);
			SetHotspotState(scene, "MG4_Valve2", false);
			SetHotspotState(scene, "MG4_Valve3", false);
			SetHotspotState(scene, "MG4_Valve4", false);

			SetValue("ItIsSpecialHotspotTime", 0);
			
			SetHotspotState(scene, "MG4_Quit", false);
			
			yield return StartCoroutine(ExtraPanel("EP_MG4", false));
			inMinigame = false;
			
			SetValue("MGValveThere", 0);
			
			if (guiControl.menuHotspotsDisplayed == 1)
			{
				guiControl.UpdateHotspots();
			}
		}
	}
	
	public IEnumerator MG_Temperature_Rotate(GameObject valve, int valveId)
	{
		// Toggles the flag of this valve. A valve at 1 plays MG4_ValveRotate forwards and becomes
		// 0; otherwise it plays backwards and becomes 1, so a valve never touched first turns
		// backwards. The combination is checked 0.1 s later.
		if (GetValue("Valve"+valveId+"Moved") == 1)
		{
			valve.animation["MG4_ValveRotate"].time = 0;
			valve.animation["MG4_ValveRotate"].speed = 1;
			valve.animation.Play("MG4_ValveRotate");
			SetValue("Valve"+valveId+"Moved", 0);
		}
		else
		{
			valve.animation["MG4_ValveRotate"].time = valve.animation["MG4_ValveRotate"].length;
			valve.animation["MG4_ValveRotate"].speed = -1;
			valve.animation.Play("MG4_ValveRotate");
			SetValue("Valve"+valveId+"Moved", 1);
		}

		yield return new WaitForSeconds(0.1f);

		if (GetValue("SawThePipeAfterKimsDeath") == 1) // correct combination with Sawing the Pipe
		{
			// MG4Won becomes 1 when valves 1 and 2 are at 0 and valves 3 and 4 are at 1, and only
			// while the pipe flag is 0 or 1; nothing here resets MG4Won if the valves change
			// again.
			if (GetValue("Valve1Moved")==0 && GetValue("Valve2Moved")==0 && GetValue("Valve3Moved")==1 && GetValue("Valve4Moved")==1)
			{
				SetValue("MG4Won", 1);
			}
		}
		else if (GetValue("SawThePipeAfterKimsDeath") == 0) // correct combination without Sawing the Pipe
		{
			if (GetValue("Valve1Moved")==0 && GetValue("Valve2Moved")==0 && GetValue("Valve3Moved")==1 && GetValue("Valve4Moved")==1) // correct combination
			{
				SetValue("MG4Won", 1);
			}
		}
	}
	
	////
	
	public IEnumerator MG_SteeringWheel(GameObject hitObject)
	{
		// The hit object's parent Page supplies the parts by index in pageSpecialContent: 0 is the
		// wheel, 3 and 4 are the targets for left and right turns, and 5 is the speed needle. All
		// four are read before any branch, so every click, HS_Signal included, needs at least six
		// entries.
		GameObject wheel = hitObject.transform.parent.GetComponent<Page>().pageSpecialContent[0];
		GameObject leftSide = hitObject.transform.parent.GetComponent<Page>().pageSpecialContent[3];
		GameObject rightSide = hitObject.transform.parent.GetComponent<Page>().pageSpecialContent[4];
		GameObject speed = hitObject.transform.parent.GetComponent<Page>().pageSpecialContent[5];
		
		if (hitObject.name == "HS_Signal")
		{
			yield return StartCoroutine(actionHandling.OnAction(hitObject, "use"));
		}
		else if (hitObject.name == "HS_Forward")
		{
			// Holding HS_Forward moves the needle's z by -0.01 every 0.03 s. Reaching -0.45 takes
			// about 45 steps, roughly 1.4 s; it then fires the forward action and eases the needle
			// back.
			if (mousePressed)
			{
				sound.PlaySFX(38);
			}
			
			while(mousePressed)
			{
				speed.transform.localRotation = new Quaternion(0f, 0f, speed.transform.localRotation.z-0.01f, 0.9f);
				yield return new WaitForSeconds(0.03f);
				if (speed.transform.localRotation.z <= -0.45f)
				{
					yield return StartCoroutine(actionHandling.OnAction(hitObject, "use"));	
					
					// Eases back by slerping toward identity as k rises 0.05 every 0.03 s, about
					// 21 steps, then sets identity exactly.
					float k = 0.0f;
					while(k <= 1.0f)
					{
						 speed.transform.localRotation = Quaternion.Slerp(speed.transform.localRotation, new Quaternion(0f, 0f, 0f, 1f), k);
						 yield return new WaitForSeconds(0.03f);
						 k += 0.05f;
					}
					speed.transform.localRotation = Quaternion.Slerp(speed.transform.localRotation, new Quaternion(0f, 0f, 0f, 1f), 1f);
					break;
				}
			}
			// On an early release, the sound stops unless KiteArrivesToCrash is 1, and the needle
			// eases back the same way.
			if (!mousePressed)
			{
				if (GetValue("KiteArrivesToCrash") != 1)
				{
					sound.StopSFX(true);
				}
				
				float k = 0.0f;
				while(k <= 1.0f)
				{
					 speed.transform.localRotation = Quaternion.Slerp(speed.transform.localRotation, new Quaternion(0f, 0f, 0f, 1f), k);
					 yield return new WaitForSeconds(0.03f);
					 k += 0.05f;
				}
				speed.transform.localRotation = Quaternion.Slerp(speed.transform.localRotation, new Quaternion(0f, 0f, 0f, 1f), 1f);
			}
		}
		else
		{
			// Each 0.05 s tick compares the mouse with the previous tick. On the left grip, moving
			// down or left raises z; on the right grip, moving up or left raises it; elsewhere
			// only horizontal motion counts. Each axis adds or removes 0.05, so a diagonal drag
			// can change z by 0.1 per tick.
			Vector3 mousePosOld = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);
			
			float angle = 1.0f, force = 0.05f;
			
			// problem width Quaternion more than 0.8f!
			
			while(mousePressed)
			{
				if (hitObject.name == "HS_SW_Left")
				{
					if (Input.mousePosition.y < mousePosOld.y)
					{
						wheel.transform.localRotation = new Quaternion(0f, 0f, wheel.transform.localRotation.z+force, angle);
					}
					else if (Input.mousePosition.y > mousePosOld.y)
					{
						wheel.transform.localRotation = new Quaternion(0f, 0f, wheel.transform.localRotation.z-force, angle);
					}
					
					if (Input.mousePosition.x < mousePosOld.x)
					{
						wheel.transform.localRotation = new Quaternion(0f, 0f, wheel.transform.localRotation.z+force, angle);
					}
					else if (Input.mousePosition.x > mousePosOld.x)
					{
						wheel.transform.localRotation = new Quaternion(0f, 0f, wheel.transform.localRotation.z-force, angle);
					}
				}
				else if (hitObject.name == "HS_SW_Right")
				{
					if (Input.mousePosition.y > mousePosOld.y)
					{
						wheel.transform.localRotation = new Quaternion(0f, 0f, wheel.transform.localRotation.z+force, angle);
					}
					else if (Input.mousePosition.y < mousePosOld.y)
					{
						wheel.transform.localRotation = new Quaternion(0f, 0f, wheel.transform.localRotation.z-force, angle);
					}
					
					if (Input.mousePosition.x < mousePosOld.x)
					{
						wheel.transform.localRotation = new Quaternion(0f, 0f, wheel.transform.localRotation.z+force, angle);
					}
					else if (Input.mousePosition.x > mousePosOld.x)
					{
						wheel.transform.localRotation = new Quaternion(0f, 0f, wheel.transform.localRotation.z-force, angle);
					}
				}
				else
				{
					if (Input.mousePosition.x < mousePosOld.x)
					{
						wheel.transform.localRotation = new Quaternion(0f, 0f, wheel.transform.localRotation.z+force, angle);
					}
					else if (Input.mousePosition.x > mousePosOld.x)
					{
						wheel.transform.localRotation = new Quaternion(0f, 0f, wheel.transform.localRotation.z-force, angle);
					}
				}
				
				mousePosOld = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);
				
				yield return new WaitForSeconds(0.05f);
				
				// Reaching +0.32 fires the left-side action and -0.32 the right-side one; from 0,
				// a drag along one axis needs 7 ticks, reaching 0.35. The wheel then eases back,
				// and the loop ends even if the button is still held.
				if (wheel.transform.localRotation.z >= 0.32f)
				{
					yield return StartCoroutine(actionHandling.OnAction(leftSide, "use"));	
					
					float k = 0.0f;
					while(k <= 1.0f)
					{
						 wheel.transform.localRotation = Quaternion.Slerp(wheel.transform.localRotation, new Quaternion(0f, 0f, 0f, 1f), k);
						 yield return new WaitForSeconds(0.05f);
						 k += 0.05f;
					}
					wheel.transform.localRotation = Quaternion.Slerp(wheel.transform.localRotation, new Quaternion(0f, 0f, 0f, 1f), 1f);
					break;
				}
				else if (wheel.transform.localRotation.z <= -0.32f)
				{
					yield return StartCoroutine(actionHandling.OnAction(rightSide, "use"));	
					
					float k = 0.0f;
					while(k <= 1.0f)
					{
						 wheel.transform.localRotation = Quaternion.Slerp(wheel.transform.localRotation, new Quaternion(0f, 0f, 0f, 1f), k);
						 yield return new WaitForSeconds(0.05f);
						 k += 0.05f;
					}
					wheel.transform.localRotation = Quaternion.Slerp(wheel.transform.localRotation, new Quaternion(0f, 0f, 0f, 1f), 1f);
					break;
				}
			}
			// On a release before either threshold, the wheel eases toward neutral and stops as
			// soon as the button is pressed again, so a new grab starts from the current angle.
			if (!mousePressed)
			{
				float k = 0.0f;
				while(k <= 1.0f)
				{
					 wheel.transform.localRotation = Quaternion.Slerp(wheel.transform.localRotation, new Quaternion(0f, 0f, 0f, 1f), k);
					 yield return new WaitForSeconds(0.05f);
					 k += 0.05f;
					 if (mousePressed)
					 {
					 	break;
					 }
				}
			}
		}
	}
	
	public void MG_SpeedDown()
	{
		// Finds the current page object by name, which has to be active and carry a Page
		// component. Its speed indicator's animation is stopped and its rotation reset to
		// identity.
		GameObject speed = GameObject.Find(GetCurrentPage()).GetComponent<Page>().speedIndicator;
		speed.animation.Stop();
		speed.transform.localRotation = new Quaternion(0f, 0f, 0f, 1f);
	}
}
