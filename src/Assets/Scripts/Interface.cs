/*
 * Drives the in-game menu layer: the inventory and hotspot buttons, the calendar menu with its
 * paper note, options and confirmation notes, the inventory item strip, hotspot highlighting,
 * keyboard shortcuts, pausing and page stepping on the map. Opening and closing are mostly
 * coroutines that play a named animation forward, or backward by starting at its end with speed
 * -1, and then toggle objects, colliders and flags once the motion is done. The public flags
 * (menuInvOpen, calendarNoteFront, calendarOptionsThere, calendarQuestionThere and others) are
 * shared state that later calls read to decide what must be closed or reversed. Persistent UI
 * facts such as calendar entries go through c.SetValue and c.GetValue so they can be reapplied
 * later. Start hides everything and launches the endless PauseGame loop.
 */
using UnityEngine;
using System.Collections;

public class Interface : MonoBehaviour
{
	/// <summary>
	/// These flags stay public for other code but are hidden from the Inspector. Each is set at the
	/// start or end of the matching show or hide coroutine.
	/// </summary>
	[HideInInspector]
	public bool calendarNoteFront;
	[HideInInspector]
	public bool calendarOptionsThere;
	[HideInInspector]
	public bool calendarQuestionThere;
	[HideInInspector]
	public bool menuInvButtonThere;
	/// <summary>
	/// When false, CloseInventory does not bring the inventory and hotspot buttons back;
	/// OnClick_ButtonQuestionYes clears it before a load or new game.
	/// </summary>
	private bool showButtons = true;
	
	/// <summary>
	/// Only "Load", "New" and "Quit" are recognised. The value picks both the question text in
	/// ShowQuestionNote and the action in OnClick_ButtonQuestionYes, so it must be set before the
	/// question note opens.
	/// </summary>
	private string questionType = "Load";
	
	public GameObject btnInventory;
	public GameObject btnInventoryCollider;
	public GameObject menuCollider;
	
	/// <summary>
	/// These three ints are used as 0/1 flags; the code compares them against 1.
	/// </summary>
	public int menuInvOpen;
	public int menuMapOpen;
	public int menuHotspotsDisplayed;
	
	public Main c;
	public PanelControl panel;
	public ItemScript itemScript;
	public LoadSave loadsave;
	public SoundControl sound;
	
	public GameObject familyPortrait;
	public GameObject calendarBG;
	public GameObject calendarTexts;
	public GameObject calendarNote;
	public GameObject calendarOptions;
	public GameObject calendarQuestion;
	public GameObject calendarClose;
	
	public GameObject inventoryItems;
	
	public GameObject paperClip;
	
	public GameObject btnHotspot;
	public GameObject btnHotspotCollider;
	public UIAtlas guiAtlas;
	
	/// <summary>
	/// Indexed by fixed positions in UpdateSpecialHotspots, up to index 20, so the array needs at
	/// least 21 entries once ItIsSpecialHotspotTime reaches 7.
	/// </summary>
	public GameObject[] specialHotspots;
	/// <summary>
	/// Indexes 0 to 2 hold volume sliders, 3 the bubble time slider, and 4 a UICheckbox rather than
	/// a slider.
	/// </summary>
	public GameObject[] optionSlider;
	/// <summary>
	/// Names of child objects under calendarNote. Their depth and colliders are switched whenever
	/// the note moves between front and back.
	/// </summary>
	public string[] optionLabels;
	public UILabel questionLabel;
	
	public UILabel[] calendarEntryLabels;
	
	/// <summary>
	/// Starts with every menu part inactive. Calendar labels stay disabled until
	/// UpdateCalendarEntries or ShowCalendarEntry turns them on.
	/// </summary>
	void Start ()
	{
		btnInventory.SetActiveRecursively(false);
		btnInventoryCollider.active = false;
		
		btnHotspot.SetActiveRecursively(false);
		btnHotspotCollider.active = false;
		ShowInventoryItemsImmediately(false);
		
		menuCollider.SetActiveRecursively(false);		
		
		calendarBG.SetActiveRecursively(false);
		calendarTexts.SetActiveRecursively(false);
		paperClip.SetActiveRecursively(false);
		calendarNote.SetActiveRecursively(false);
		calendarOptions.SetActiveRecursively(false);
		calendarQuestion.SetActiveRecursively(false);
		calendarClose.SetActiveRecursively(false);
		familyPortrait.SetActiveRecursively(false);
		
		foreach(UILabel label in calendarEntryLabels)
		{
			label.enabled = false;
		}
		
		// PauseGame never ends, so it runs for as long as this component is alive.
		StartCoroutine(PauseGame());
	}
	
	/// <summary>
	/// Keyboard shortcuts are ignored during cutscenes and on the pages named Page0 and Cover.
	/// </summary>
	void Update () 
	{
		if(!c.inCutscene && c.GetCurrentPage() != "Page0" && c.GetCurrentPage() != "Cover")
		{
			if(Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown("i") || Input.GetKeyDown(KeyCode.Menu))
			{
				// Escape, "i" and the Menu key all toggle the menu. Opening goes through
				// OnClick_ButtonInventory, which adds its own guards, so a key press may do
				// nothing.
				if(menuInvOpen != 1)
				{
					OnClick_ButtonInventory();
				}
				else
				{
					// A keyboard close always restores the buttons afterwards.
					showButtons = true;
					StartCoroutine(CloseInventory());
				}
			}
			
			// Arrow keys only page through the map after HackMap has set menuMapOpen to 1.
			if(Input.GetKeyDown("left") && menuMapOpen == 1)
			{
				OnClick_ButtonMapLeft();
			}
			if(Input.GetKeyDown("right") && menuMapOpen == 1)
			{
				OnClick_ButtonMapRight();
			}
			if(Input.GetKeyDown("m") && menuMapOpen != 1)
			{
				HackMap();
			}
			
			if(Input.GetKeyDown("space"))
			{
				if(menuHotspotsDisplayed != 1)
				{
					ShowHotspots();
				}
				else
				{
					HideHotspots();
				}
			}
		}
	}
	
	/// <summary>
	/// Opens the full menu only when no cutscene, dialog or speech bubble is active and the mouse
	/// is enabled. The calendar, items and portrait animate in at the same time as both buttons
	/// animate out.
	/// </summary>
	public void OnClick_ButtonInventory()
	{
		if(!c.inCutscene && !c.inDialog && c.bubble.isSpeechbubbleThere == 0 && !c.mouseDisabled)
		{
			menuInvOpen = 1;
			c.onCover = false;
			
			menuCollider.SetActiveRecursively(true);
			
			ShowFamilyPortrait(true);
			StartCoroutine(ShowCalendar(true));
			StartCoroutine(ShowInventoryItems(true));	
			
			StartCoroutine(ShowInvButton(false));
			StartCoroutine(ShowHotspotButton(false));
		}
	}
	
	/// <summary>
	/// The immediate path only switches the inventory button and its flag, leaving the hotspot
	/// button as it is. The animated path moves both buttons. Nothing happens while c.inTimeTravel
	/// is set.
	/// </summary>
	public void ActivateButtons(bool state = true, bool immediately = false)
	{
		if(!c.inTimeTravel)
		{
			if(immediately == true)
			{
				btnInventory.SetActiveRecursively(state);
				btnInventoryCollider.active = state;
				menuInvButtonThere = state;
			}
			else
			{
				StartCoroutine(ShowInvButton(state));
				StartCoroutine(ShowHotspotButton(state));
			}
		}
	}
	
	/// <summary>
	/// Resets the portrait parent's position and rotation before playing its animation, so each
	/// opening starts from the same pose.
	/// </summary>
	public void ShowFamilyPortrait(bool state)
	{
		if(state)
		{
			familyPortrait.SetActiveRecursively(true);
			
			familyPortrait.transform.parent.localPosition = new Vector3(0, 0, 0);
			familyPortrait.transform.parent.localRotation = new Quaternion(0, 0, 0, 1);
		
			ChangeFamilyPortraitDeath();
		
			familyPortrait.transform.parent.animation.Play("MenuCreate_Foto");
		}
		else
		{
			familyPortrait.SetActiveRecursively(false);
		}
	}
	
	/// <summary>
	/// An open options note is closed first. The paper note then goes to the front or back
	/// depending on calendarNoteFront.
	/// </summary>
	public void OnClick_PaperNote()
	{	
		if(calendarOptionsThere == true)
			StartCoroutine(ShowOptionsNote(false));
			
		if(calendarNoteFront == false)
			StartCoroutine(MovePaperNoteToFront());
		else
			StartCoroutine(MovePaperNoteToBack());
	}
	
	/// <summary>
	/// Only the calendar animation is awaited, which takes about 0.5 s. The items animation runs
	/// alongside it, and menuInvOpen returns to 0 only after the calendar is gone.
	/// </summary>
	public IEnumerator CloseInventory()
	{
		StartCoroutine(ShowInventoryItems(false));	
		yield return StartCoroutine(ShowCalendar(false));
		
		menuCollider.SetActiveRecursively(false);
		
		c.items.SetActiveRecursively(false);
		
		if(showButtons == true)
		{
			StartCoroutine(ShowInvButton(true));
			StartCoroutine(ShowHotspotButton(true));
		}
		
		menuInvOpen = 0;
	}
	
	/// <summary>
	/// Settings are saved before the menu closes. showButtons is forced true so both buttons
	/// return.
	/// </summary>
	public void OnClick_ButtonMenuClose()
	{	
		showButtons = true;
		loadsave.SaveSettings();
		CloseCalendarCompletely();
	}
	
	/// <summary>
	/// The new, load and quit buttons share one flow: the paper note goes back, questionType is
	/// set, and the question note opens with the matching text.
	/// </summary>
	public void OnClick_ButtonMenuNew()
	{
		StartCoroutine(MovePaperNoteToBack());
		questionType = "New";
		StartCoroutine(ShowQuestionNote(true));
	}
	
	public void OnClick_ButtonMenuLoad()
	{
		StartCoroutine(MovePaperNoteToBack());
		questionType = "Load";
		StartCoroutine(ShowQuestionNote(true));
	}
	
	/// <summary>
	/// showButtons is cleared so CloseInventory does not bring the buttons back. The page
	/// transition to Page0 starts while the calendar is still closing.
	/// </summary>
	public void OnClick_ButtonQuestionYes()
	{
		showButtons = false;
		menuInvButtonThere = false;
		
		if(questionType == "Load")
		{
			Debug.Log("Load Game");
			CloseCalendarCompletely();
			StartCoroutine(StartLoadGame());
		}
		else if(questionType == "New")
		{
			Debug.Log("New Game");
			CloseCalendarCompletely();
			StartCoroutine(StartNewGame());
		}	
		else if(questionType == "Quit")
		{
			Debug.Log("Quit Game");
			Application.Quit();
		}	
	}
	
	public void OnClick_ButtonQuestionNo()
	{
		StartCoroutine(ShowQuestionNote(false));
	}
	
	/// <summary>
	/// Saving starts as a coroutine and is not awaited. OnClick_PaperNote then toggles the note,
	/// which is normally at the front when this button is reachable.
	/// </summary>
	public void OnClick_ButtonMenuSave()
	{
		Debug.Log("Save Game");
		StartCoroutine(loadsave.WriteFile());
		OnClick_PaperNote();
	}
	
	public void OnClick_ButtonMenuQuit()
	{
		StartCoroutine(MovePaperNoteToBack());
		questionType = "Quit";
		StartCoroutine(ShowQuestionNote(true));
	}
	
	public void OnClick_ButtonMenuOptions()
	{
		StartCoroutine(MovePaperNoteToBack());
		StartCoroutine(ShowOptionsNote(true));
	}
	
	/// <summary>
	/// OK and Quit on the options note act the same: they save settings and close the note, and on
	/// the cover the menu collider is switched off too.
	/// </summary>
	public void OnClick_ButtonOptionsOK()
	{
		loadsave.SaveSettings();
		
		if(c.onCover == true)
			menuCollider.SetActiveRecursively(false);
		
		StartCoroutine(ShowOptionsNote(false));
	}
	
	public void OnClick_ButtonOptionsQuit()
	{
		loadsave.SaveSettings();
		
		if(c.onCover == true)
			menuCollider.SetActiveRecursively(false);
		
		StartCoroutine(ShowOptionsNote(false));
	}
	
	public void OnClick_ButtonPaperNoteQuit()
	{
		StartCoroutine(MovePaperNoteToBack());
	}
	
	public void OnClick_HotspotButton()
	{
		if(menuHotspotsDisplayed != 1)
			ShowHotspots();
		else
			HideHotspots();
	}
	
	/// <summary>
	/// Stores the visibility as 1 or 0 under "UI_CalendarEntry"+id, so UpdateCalendarEntries can
	/// restore it. For example, id 2 writes "UI_CalendarEntry2". id must be a valid index into
	/// calendarEntryLabels.
	/// </summary>
	public void ShowCalendarEntry(int id, bool state = true)
	{
		if(state == true)
		{
			c.SetValue("UI_CalendarEntry"+id, 1);
			calendarEntryLabels[id].enabled = true;
		}
		else
		{
			c.SetValue("UI_CalendarEntry"+id, 0);
			calendarEntryLabels[id].enabled = false;
		}
	}
	
	/// <summary>
	/// An erased entry stays visible but is drawn with alpha 0.1 instead of 1. The state is stored
	/// under "UI_CalendarColor"+id.
	/// </summary>
	public void EraseCalendarEntry(int id, bool state = true)
	{
		if(state == true)
		{
			c.SetValue("UI_CalendarColor"+id, 1);
			calendarEntryLabels[id].color = new Color(0f, 0f, 0f, 0.1f);
		}
		else
		{
			c.SetValue("UI_CalendarColor"+id, 0);
			calendarEntryLabels[id].color = new Color(0f, 0f, 0f, 1f);
		}
	}
	
	/// <summary>
	/// Reapplies both stored values for every label. Any value other than 1, including a missing 0,
	/// counts as shown-off and not erased.
	/// </summary>
	public void UpdateCalendarEntries()
	{
		for(int i=0; i<calendarEntryLabels.Length; i++)
		{
			if(c.GetValue("UI_CalendarEntry"+i) == 1)
			{
				ShowCalendarEntry(i, true);
			}
			else
			{
				ShowCalendarEntry(i, false);
			}
			
			if(c.GetValue("UI_CalendarColor"+i) == 1)
			{
				EraseCalendarEntry(i, true);
			}
			else
			{
				EraseCalendarEntry(i, false);
			}	
		}
	}
	
	/// <summary>
	/// Writes 0 for both keys of every entry, so later calls to UpdateCalendarEntries also show
	/// them cleared.
	/// </summary>
	public void ClearCalendarEntries()
	{
		for(int i=0; i<calendarEntryLabels.Length; i++)
		{
			ShowCalendarEntry(i, false);
			EraseCalendarEntry(i, false);
		}
	}
	
	/// <summary>
	/// Highlights hotspots by adding a red, 70 % opaque UISlicedSprite at depth 10. Only tagged
	/// hotspots whose parent has the current scene's name, whose collider is enabled and whose
	/// Hotspot component allows display get one. The atlas is taken from the first sprite in the
	/// parent scene's content.
	/// </summary>
	public void ShowHotspots()
	{
		GameObject[] hotspots = GameObject.FindGameObjectsWithTag("Hotspot");
		
		foreach(GameObject hotspot in hotspots)
		{			
			if(hotspot.transform.parent.name == c.panel.currentScene.name && hotspot.collider.enabled == true && hotspot.GetComponent<Hotspot>().showAtHotspotDisplay == true)
			{
				hotspot.AddComponent<UISlicedSprite>();
				hotspot.GetComponent<UISlicedSprite>().atlas = hotspot.transform.parent.GetComponent<Scene>().sceneContent[0].gameObject.GetComponent<UISprite>().atlas;
				hotspot.GetComponent<UISlicedSprite>().spriteName = "Inventory";
				hotspot.GetComponent<UISlicedSprite>().depth = 10;
				hotspot.GetComponent<UISlicedSprite>().color = Color.red;
				hotspot.GetComponent<UISlicedSprite>().alpha = 0.7f;
			}
		}
		
		// When ItIsSpecialHotspotTime is 0, only Scene33 gets an extra highlight on
		// specialHotspots[0], using guiAtlas. Any other value is handled by UpdateSpecialHotspots.
		if(c.GetValue("ItIsSpecialHotspotTime") == 0)
		{
			if(c.panel.currentScene.name == "Scene33")
			{
				specialHotspots[0].AddComponent<UISlicedSprite>();
				specialHotspots[0].GetComponent<UISlicedSprite>().atlas = guiAtlas;
				specialHotspots[0].GetComponent<UISlicedSprite>().spriteName = "Inventory";
				specialHotspots[0].GetComponent<UISlicedSprite>().depth = 10;
				specialHotspots[0].GetComponent<UISlicedSprite>().color = Color.red;
				specialHotspots[0].GetComponent<UISlicedSprite>().alpha = 0.7f;
			}
		}
		else
		{
			UpdateSpecialHotspots();
		}
		
		menuHotspotsDisplayed = 1;
	}
	
	/// <summary>
	/// Removes the highlight from every tagged hotspot in every scene and from all special
	/// hotspots, not only those in the current scene.
	/// </summary>
	public void HideHotspots()
	{
		GameObject[] hotspots = GameObject.FindGameObjectsWithTag("Hotspot");
		
		foreach(GameObject hotspot in hotspots)
		{
			Destroy(hotspot.GetComponent<UISlicedSprite>());
		}
		
		foreach(GameObject hotspot in specialHotspots)
		{
			Destroy(hotspot.GetComponent<UISlicedSprite>());
		}
			
		menuHotspotsDisplayed = 0;
	}
	
	/// <summary>
	/// Brings the highlights in the current scene in line with each hotspot's present state. It
	/// adds a sprite where one is missing and removes it where the collider is disabled or display
	/// is off. Hotspots in other scenes are left untouched. menuHotspotsDisplayed ends at 1 either
	/// way.
	/// </summary>
	public void UpdateHotspots()
	{
		GameObject[] hotspots = GameObject.FindGameObjectsWithTag("Hotspot");
		
		foreach(GameObject hotspot in hotspots)
		{			
			if(hotspot.transform.parent.name == c.panel.currentScene.name)
			{
				if(hotspot.collider.enabled == true)
				{
					if(hotspot.GetComponent<Hotspot>().showAtHotspotDisplay == true)
					{
						if(hotspot.GetComponent<UISlicedSprite>() == null)
						{
							hotspot.AddComponent<UISlicedSprite>();
							hotspot.GetComponent<UISlicedSprite>().atlas = hotspot.transform.parent.GetComponent<Scene>().sceneContent[0].gameObject.GetComponent<UISprite>().atlas;
							hotspot.GetComponent<UISlicedSprite>().spriteName = "Inventory";
							hotspot.GetComponent<UISlicedSprite>().depth = 12;
							hotspot.GetComponent<UISlicedSprite>().color = Color.red;
							hotspot.GetComponent<UISlicedSprite>().alpha = 0.7f;
						}
					}
					else
					{
						Destroy(hotspot.GetComponent<UISlicedSprite>());
					}
				}
				else
				{
					Destroy(hotspot.GetComponent<UISlicedSprite>());
				}
			}
		}
		
		if(c.GetValue("ItIsSpecialHotspotTime") == 0)
		{
			if(c.panel.currentScene.name == "Scene33")
			{
				// DestroyImmediate is needed here because Destroy only takes effect at the end of
				// the frame. The AddComponent right after would otherwise run while the old sprite
				// still exists.
				foreach(GameObject hotspot in specialHotspots)
				{
					DestroyImmediate(hotspot.GetComponent<UISlicedSprite>());
				}
				specialHotspots[0].AddComponent<UISlicedSprite>();
				specialHotspots[0].GetComponent<UISlicedSprite>().atlas = specialHotspots[0].transform.parent.GetComponent<Scene>().sceneContent[0].gameObject.GetComponent<UISprite>().atlas;
				specialHotspots[0].GetComponent<UISlicedSprite>().spriteName = "Inventory";
				specialHotspots[0].GetComponent<UISlicedSprite>().depth = 12;
				specialHotspots[0].GetComponent<UISlicedSprite>().color = Color.red;
				specialHotspots[0].GetComponent<UISlicedSprite>().alpha = 0.7f;
			}
			else
			{
				Destroy(specialHotspots[0].GetComponent<UISlicedSprite>());
			}
		}
		else
		{
			UpdateSpecialHotspots();
		}
		
		menuHotspotsDisplayed = 1;
	}
	
	/// <summary>
	/// Clears all special highlights at once, then adds the set for the current
	/// ItIsSpecialHotspotTime value: 1 and 2 use the entry at that index, 3 uses 3 to 7, 4 uses 8,
	/// 5 uses 9, 6 uses 10 to 16, and 7 uses 17 to 20 at depth 14. Any other value leaves them all
	/// cleared.
	/// </summary>
	private void UpdateSpecialHotspots()
	{
		foreach(GameObject hotspot in specialHotspots)
		{
			DestroyImmediate(hotspot.GetComponent<UISlicedSprite>());
		}
		
		Debug.Log(c.GetValue("ItIsSpecialHotspotTime"));
		
		if(c.GetValue("ItIsSpecialHotspotTime") == 3)
		{
			for(int t=3; t<8; t++)
			{
				if(specialHotspots[t].GetComponent<UISlicedSprite>() == null)
				{
					specialHotspots[t].AddComponent<UISlicedSprite>();
					specialHotspots[t].GetComponent<UISlicedSprite>().atlas = specialHotspots[t].transform.parent.GetComponent<Scene>().sceneContent[0].gameObject.GetComponent<UISprite>().atlas;
					specialHotspots[t].GetComponent<UISlicedSprite>().spriteName = "Inventory";
					specialHotspots[t].GetComponent<UISlicedSprite>().depth = 12;
					specialHotspots[t].GetComponent<UISlicedSprite>().color = Color.red;
					specialHotspots[t].GetComponent<UISlicedSprite>().alpha = 0.7f;
				}
			}
		}
		else if(c.GetValue("ItIsSpecialHotspotTime") == 4)
		{
			if(specialHotspots[8].GetComponent<UISlicedSprite>() == null)
			{
				specialHotspots[8].AddComponent<UISlicedSprite>();
				specialHotspots[8].GetComponent<UISlicedSprite>().atlas = specialHotspots[8].transform.parent.GetComponent<Scene>().sceneContent[0].gameObject.GetComponent<UISprite>().atlas;
				specialHotspots[8].GetComponent<UISlicedSprite>().spriteName = "Inventory";
				specialHotspots[8].GetComponent<UISlicedSprite>().depth = 12;
				specialHotspots[8].GetComponent<UISlicedSprite>().color = Color.red;
				specialHotspots[8].GetComponent<UISlicedSprite>().alpha = 0.7f;
			}
		}
		else if(c.GetValue("ItIsSpecialHotspotTime") == 2)
		{
			// After the DestroyImmediate loop no sprite remains, so adding one here without a
			// check still yields a single sprite. The atlas is taken through a Page parent's first
			// scene rather than a Scene parent.
			specialHotspots[c.GetValue("ItIsSpecialHotspotTime")].AddComponent<UISlicedSprite>();
			specialHotspots[c.GetValue("ItIsSpecialHotspotTime")].GetComponent<UISlicedSprite>().atlas = specialHotspots[c.GetValue("ItIsSpecialHotspotTime")].transform.parent.GetComponent<Page>().scenes[0].GetComponent<Scene>().sceneContent[0].gameObject.GetComponent<UISprite>().atlas;
			specialHotspots[c.GetValue("ItIsSpecialHotspotTime")].GetComponent<UISlicedSprite>().spriteName = "Inventory";
			specialHotspots[c.GetValue("ItIsSpecialHotspotTime")].GetComponent<UISlicedSprite>().depth = 12;
			specialHotspots[c.GetValue("ItIsSpecialHotspotTime")].GetComponent<UISlicedSprite>().color = Color.red;
			specialHotspots[c.GetValue("ItIsSpecialHotspotTime")].GetComponent<UISlicedSprite>().alpha = 0.7f;
		}
		else if(c.GetValue("ItIsSpecialHotspotTime") == 1)
		{
			specialHotspots[c.GetValue("ItIsSpecialHotspotTime")].AddComponent<UISlicedSprite>();
			specialHotspots[c.GetValue("ItIsSpecialHotspotTime")].GetComponent<UISlicedSprite>().atlas = specialHotspots[c.GetValue("ItIsSpecialHotspotTime")].transform.parent.GetComponent<Page>().scenes[0].GetComponent<Scene>().sceneContent[0].gameObject.GetComponent<UISprite>().atlas;
			specialHotspots[c.GetValue("ItIsSpecialHotspotTime")].GetComponent<UISlicedSprite>().spriteName = "Inventory";
			specialHotspots[c.GetValue("ItIsSpecialHotspotTime")].GetComponent<UISlicedSprite>().depth = 12;
			specialHotspots[c.GetValue("ItIsSpecialHotspotTime")].GetComponent<UISlicedSprite>().color = Color.red;
			specialHotspots[c.GetValue("ItIsSpecialHotspotTime")].GetComponent<UISlicedSprite>().alpha = 0.7f;
		}
		else if(c.GetValue("ItIsSpecialHotspotTime") == 5)
		{
			if(specialHotspots[9].GetComponent<UISlicedSprite>() == null)
			{
				specialHotspots[9].AddComponent<UISlicedSprite>();
				specialHotspots[9].GetComponent<UISlicedSprite>().atlas = specialHotspots[9].transform.parent.GetComponent<Scene>().sceneContent[0].gameObject.GetComponent<UISprite>().atlas;
				specialHotspots[9].GetComponent<UISlicedSprite>().spriteName = "Inventory";
				specialHotspots[9].GetComponent<UISlicedSprite>().depth = 12;
				specialHotspots[9].GetComponent<UISlicedSprite>().color = Color.red;
				specialHotspots[9].GetComponent<UISlicedSprite>().alpha = 0.7f;
			}
		}
		else if(c.GetValue("ItIsSpecialHotspotTime") == 6)
		{
			// Entries 10 to 16 belong to a Page parent, so their atlas comes from that page's
			// first scene, unlike the ranges for values 3 and 7.
			for(int t=10; t<17; t++)
			{
				if(specialHotspots[t].GetComponent<UISlicedSprite>() == null)
				{
					specialHotspots[t].AddComponent<UISlicedSprite>();
					specialHotspots[t].GetComponent<UISlicedSprite>().atlas = specialHotspots[t].transform.parent.GetComponent<Page>().scenes[0].GetComponent<Scene>().sceneContent[0].gameObject.GetComponent<UISprite>().atlas;
					specialHotspots[t].GetComponent<UISlicedSprite>().spriteName = "Inventory";
					specialHotspots[t].GetComponent<UISlicedSprite>().depth = 12;
					specialHotspots[t].GetComponent<UISlicedSprite>().color = Color.red;
					specialHotspots[t].GetComponent<UISlicedSprite>().alpha = 0.7f;
				}
			}
		}
		else if(c.GetValue("ItIsSpecialHotspotTime") == 7)
		{
			for(int t=17; t<21; t++)
			{
				if(specialHotspots[t].GetComponent<UISlicedSprite>() == null)
				{
					specialHotspots[t].AddComponent<UISlicedSprite>();
					specialHotspots[t].GetComponent<UISlicedSprite>().atlas = specialHotspots[t].transform.parent.GetComponent<Scene>().sceneContent[0].gameObject.GetComponent<UISprite>().atlas;
					specialHotspots[t].GetComponent<UISlicedSprite>().spriteName = "Inventory";
					specialHotspots[t].GetComponent<UISlicedSprite>().depth = 14;
					specialHotspots[t].GetComponent<UISlicedSprite>().color = Color.red;
					specialHotspots[t].GetComponent<UISlicedSprite>().alpha = 0.7f;
				}
			}
		}
	}
	
	/// <summary>
	/// Showing plays the pop-in forward from time 0. Hiding plays it backward and deactivates the
	/// button and its collider only after the animation stops, so the coroutine lasts as long as
	/// the clip.
	/// </summary>
	public IEnumerator ShowHotspotButton(bool state)
	{	
		if(state == true)
		{
			btnHotspot.SetActiveRecursively(true);
			btnHotspotCollider.active = true;
			btnHotspot.animation["MenuCreate_Center"].speed = 1f;
			btnHotspot.animation["MenuCreate_Center"].time = 0f;
			btnHotspot.animation.Play("MenuCreate_Center");
		}
		else
		{
			btnHotspot.animation["MenuCreate_Center"].time = btnHotspot.animation["MenuCreate_Center"].length;
			btnHotspot.animation["MenuCreate_Center"].speed = -1f;
			btnHotspot.animation.Play("MenuCreate_Center");
			
			while(btnHotspot.animation.isPlaying)
				yield return null;
			
			btnHotspot.SetActiveRecursively(false);
			btnHotspotCollider.active = false;
		}
	}
	
	/// <summary>
	/// Any open options or question note is reversed alongside the closing calendar; none of these
	/// are awaited against each other.
	/// </summary>
	private void CloseCalendarCompletely()
	{
		if(calendarOptionsThere == true)
			StartCoroutine(ShowOptionsNote(false));
			
		if(calendarQuestionThere == true)
			StartCoroutine(ShowQuestionNote(false));
				
		StartCoroutine(CloseInventory());
	}
	
	/// <summary>
	/// The page transition to Page0 is awaited before PrepareNewGame starts. The camera's audio is
	/// stopped first and the page theme flag is set, so music follows the new page.
	/// </summary>
	private IEnumerator StartNewGame()
	{
		c.sound.audioPlayPageTheme = true;
		Camera.main.audio.Stop();
		yield return StartCoroutine(c.TransitPage(c.GetCurrentPage(), "Page0"));
		StartCoroutine(c.PrepareNewGame());
	}
	
	/// <summary>
	/// Same order as StartNewGame, but the theme flag is set on the sound field and camera audio is
	/// not stopped.
	/// </summary>
	private IEnumerator StartLoadGame()
	{
		sound.audioPlayPageTheme = true;
		yield return StartCoroutine(c.TransitPage(c.GetCurrentPage(), "Page0"));
		StartCoroutine(loadsave.LoadGame());
	}
	
	/// <summary>
	/// menuInvButtonThere becomes true as soon as the show animation starts, but false only once
	/// the hide animation has finished.
	/// </summary>
	public IEnumerator ShowInvButton(bool state)
	{	
		if(state == true)
		{
			btnInventory.SetActiveRecursively(true);
			btnInventoryCollider.active = true;
			btnInventory.animation["MenuCreate_Center"].speed = 1f;
			btnInventory.animation["MenuCreate_Center"].time = 0f;
			btnInventory.animation.Play("MenuCreate_Center");
			menuInvButtonThere = true;
		}
		else
		{
			btnInventory.animation["MenuCreate_Center"].time = btnInventory.animation["MenuCreate_Center"].length;
			btnInventory.animation["MenuCreate_Center"].speed = -1f;
			btnInventory.animation.Play("MenuCreate_Center");
			
			while(btnInventory.animation.isPlaying)
				yield return null;
			
			btnInventory.SetActiveRecursively(false);
			btnInventoryCollider.active = false;
			menuInvButtonThere = false;
		}
	}
	
	/// <summary>
	/// Opening refreshes the option controls from freshly loaded settings, places the paper clip,
	/// resets the note depths to the back layout, activates every part and plays the animations.
	/// After 0.5 s it enables the note's own collider and disables the label colliders, so a click
	/// brings the note forward. Closing reverses the animations and deactivates everything after
	/// 0.5 s.
	/// </summary>
	public IEnumerator ShowCalendar(bool state)
	{	
		if(state == true)
		{	
			loadsave.LoadSettings();
		
			optionSlider[0].GetComponent<UISlider>().sliderValue = sound.volumeMusic;
			optionSlider[1].GetComponent<UISlider>().sliderValue = sound.volumeEffects;
			optionSlider[2].GetComponent<UISlider>().sliderValue = sound.volumeAmbience;
			
			// Bubble time is mapped to three slider steps. For example, 0.04 gives 0, 0.08 gives
			// 0.5 and 0.2 gives 1.
			if(c.bubble.bubbleTime <= 0.05f)
				optionSlider[3].GetComponent<UISlider>().sliderValue = 0f;
			else if(c.bubble.bubbleTime <= 0.1f)
				optionSlider[3].GetComponent<UISlider>().sliderValue = 0.5f;
			else
				optionSlider[3].GetComponent<UISlider>().sliderValue = 1f;
			
			if(c.ringMenuPersistent == 1)
				optionSlider[4].GetComponent<UICheckbox>().isChecked = true;
			else
				optionSlider[4].GetComponent<UICheckbox>().isChecked = false;
			
			float paperClipX = -459.5f;
			
			// Each listed ClipTime value has a fixed clip height; any other value puts the clip at
			// y 0. The x position never changes.
			switch(c.GetValue("ClipTime"))
			{
				case 114:
					paperClip.transform.localPosition = new Vector3(paperClipX, 265f, 0f); break;
				case 120:
					paperClip.transform.localPosition = new Vector3(paperClipX, 242f, 0f); break;
				case 124:
					paperClip.transform.localPosition = new Vector3(paperClipX, 227f, 0f); break;
				case 210:
					paperClip.transform.localPosition = new Vector3(paperClipX, 196f, 0f); break;
				case 214:
					paperClip.transform.localPosition = new Vector3(paperClipX, 180f, 0f); break;
				case 218:
					paperClip.transform.localPosition = new Vector3(paperClipX, 148f, 0f); break;
				case 510:
					paperClip.transform.localPosition = new Vector3(paperClipX, -70f, 0f); break;
				case 514:
					paperClip.transform.localPosition = new Vector3(paperClipX, -90f, 0f); break;
				default:
					paperClip.transform.localPosition = new Vector3(paperClipX, 0f, 0f); break;
			}
			
			calendarBG.transform.parent.animation["MenuCreate_Center"].speed = 1f;
			calendarNote.transform.parent.animation["MenuCreate_Paper"].speed = 1f;
			calendarClose.transform.parent.animation["MenuCreate_CloseNote"].speed = 1f;
			familyPortrait.transform.parent.animation["MenuCalendar_Foto"].speed = 1f;
			
			foreach(string label in optionLabels)
			{
				calendarNote.transform.FindChild(label).GetComponent<UILabel>().depth = 4;
			}
			calendarNote.transform.FindChild("PaperNote").GetComponent<UISprite>().depth = 3;
			
			calendarBG.SetActiveRecursively(true);
			calendarTexts.SetActiveRecursively(true);
			paperClip.SetActiveRecursively(true);
			calendarNote.SetActiveRecursively(true);
			calendarOptions.SetActiveRecursively(true);
			calendarQuestion.SetActiveRecursively(true);
			calendarClose.SetActiveRecursively(true);
			familyPortrait.SetActiveRecursively(true);
			
			ChangeFamilyPortraitDeath();
			
			calendarBG.transform.parent.animation.Play("MenuCreate_Center");
			calendarNote.transform.parent.animation.Play("MenuCreate_Paper");
			calendarClose.transform.parent.animation.Play("MenuCreate_CloseNote");
			familyPortrait.transform.parent.animation.Play("MenuCalendar_Foto");
			
			sound.PlayGUISFX(sound.audioTurnPage);
			
			yield return new WaitForSeconds(0.5f);
			
			calendarNote.transform.parent.collider.enabled = true;
			foreach(string label in optionLabels)
			{
				calendarNote.transform.FindChild(label).collider.enabled = false;
			}
			
		}
		else
		{
			calendarBG.transform.parent.animation["MenuCreate_Center"].time = calendarBG.transform.parent.animation["MenuCreate_Center"].length;
			calendarBG.transform.parent.animation["MenuCreate_Center"].speed = -1f;
			familyPortrait.transform.parent.animation["MenuCalendar_Foto"].time = familyPortrait.transform.parent.animation["MenuCalendar_Foto"].length;
			familyPortrait.transform.parent.animation["MenuCalendar_Foto"].speed = -1f;
			calendarClose.transform.parent.animation["MenuCreate_CloseNote"].time = calendarClose.transform.parent.animation["MenuCreate_CloseNote"].length;
			calendarClose.transform.parent.animation["MenuCreate_CloseNote"].speed = -1f;
			
			// A note left at the front leaves with its own destroy animation. Its collider layout
			// and calendarNoteFront are reset right away, so the next opening starts with the note
			// at the back.
			if(calendarNoteFront == true)
			{
				calendarNote.transform.parent.animation.Play("MenuDestroy_PaperFront");
				
				calendarNote.transform.parent.collider.enabled = true;
				foreach(string label in optionLabels)
				{
					calendarNote.transform.FindChild(label).collider.enabled = false;
				}
				
				calendarNoteFront = false;
			}
			else
			{
				calendarNote.transform.parent.animation["MenuCreate_Paper"].time = calendarNote.transform.parent.animation["MenuCreate_Paper"].length;
				calendarNote.transform.parent.animation["MenuCreate_Paper"].speed = -1f;
				calendarNote.transform.parent.animation.Play("MenuCreate_Paper");
			}
			
			calendarBG.transform.parent.animation.Play("MenuCreate_Center");
			calendarClose.transform.parent.animation.Play("MenuCreate_CloseNote");
			familyPortrait.transform.parent.animation.Play("MenuCalendar_Foto");
			
			sound.PlayGUISFX(sound.audioUI_NoteLeftDown);
			
			yield return new WaitForSeconds(0.5f);
			
			calendarBG.SetActiveRecursively(false);
			calendarTexts.SetActiveRecursively(false);
			paperClip.SetActiveRecursively(false);
			calendarNote.SetActiveRecursively(false);
			calendarOptions.SetActiveRecursively(false);
			calendarQuestion.SetActiveRecursively(false);
			calendarClose.SetActiveRecursively(false);
			familyPortrait.SetActiveRecursively(false);
		}
		
	}
	
	/// <summary>
	/// Enables at most one of the two death overlays on c: IsDead 1 shows the first, 2 the second,
	/// and any other value hides both.
	/// </summary>
	public void ChangeFamilyPortraitDeath()
	{
		if(c.GetValue("IsDead") == 1)
		{
			c.familySarahDead.enabled = true;
			c.familyDannyDead.enabled = false;
		}
		else if(c.GetValue("IsDead") == 2)
		{
			c.familySarahDead.enabled = false;
			c.familyDannyDead.enabled = true;
		}
		else
		{
			c.familySarahDead.enabled = false;
			c.familyDannyDead.enabled = false;
		}
	}
	
	/// <summary>
	/// Fills the option controls the same way ShowCalendar does, so the note always reflects the
	/// loaded settings. calendarOptionsThere turns true at the start of showing and false only
	/// after the hide animation ends.
	/// </summary>
	public IEnumerator ShowOptionsNote(bool state)
	{	
		if(state == true)
		{	
			calendarOptionsThere = true;
			
			loadsave.LoadSettings();
			
			optionSlider[0].GetComponent<UISlider>().sliderValue = sound.volumeMusic;
			optionSlider[1].GetComponent<UISlider>().sliderValue = sound.volumeEffects;
			optionSlider[2].GetComponent<UISlider>().sliderValue = sound.volumeAmbience;
			
			if(c.bubble.bubbleTime <= 0.05f)
				optionSlider[3].GetComponent<UISlider>().sliderValue = 0f;
			else if(c.bubble.bubbleTime <= 0.1f)
				optionSlider[3].GetComponent<UISlider>().sliderValue = 0.5f;
			else
				optionSlider[3].GetComponent<UISlider>().sliderValue = 1f;
			
			if(c.ringMenuPersistent == 1)
				optionSlider[4].GetComponent<UICheckbox>().isChecked = true;
			else
				optionSlider[4].GetComponent<UICheckbox>().isChecked = false;
			
			calendarOptions.transform.parent.animation["MenuCreate_Options"].speed = 1f;
			calendarOptions.transform.parent.animation.Play("MenuCreate_Options");
			
			sound.PlayGUISFX(sound.audioUI_NoteLeftUp);
			
			while(calendarOptions.transform.parent.animation.isPlaying)
				yield return null;
		}
		else
		{
			calendarOptions.transform.parent.animation["MenuCreate_Options"].time = calendarOptions.transform.parent.animation["MenuCreate_Options"].length;
			calendarOptions.transform.parent.animation["MenuCreate_Options"].speed = -1f;
			calendarOptions.transform.parent.animation.Play("MenuCreate_Options");
			
			sound.PlayGUISFX(sound.audioUI_NoteLeftDown);
			
			while(calendarOptions.transform.parent.animation.isPlaying)
				yield return null;
			
			calendarOptionsThere = false;
		}
	}
	
	/// <summary>
	/// The question text is set on both show and hide, from localization keys for the three known
	/// types. An unknown type gets a fixed literal instead.
	/// </summary>
	public IEnumerator ShowQuestionNote(bool state)
	{	
		if(questionType == "Load")
		{
			questionLabel.text = Localization.instance.Get("gui_01220");
		}
		else if(questionType == "New")
		{
			questionLabel.text = Localization.instance.Get("gui_01225");
		}
		else if(questionType == "Quit")
		{
			questionLabel.text = Localization.instance.Get("gui_01230");
		}
		else
		{
			questionLabel.text = "Ganz sicher?";
		}
		
		if(state == true)
		{	
			// Set before the animation, so CloseCalendarCompletely sees the note as open even
			// while it is still sliding in.
			calendarQuestionThere = true;
		
			calendarQuestion.transform.parent.animation["MenuCreate_Question"].speed = 1f;
			calendarQuestion.transform.parent.animation.Play("MenuCreate_Question");
			
			sound.PlayGUISFX(sound.audioUI_NoteLeftUp);
			
			while(calendarQuestion.transform.parent.animation.isPlaying)
				yield return null;
		}
		else
		{
			calendarQuestion.transform.parent.animation["MenuCreate_Question"].time = calendarQuestion.transform.parent.animation["MenuCreate_Question"].length;
			calendarQuestion.transform.parent.animation["MenuCreate_Question"].speed = -1f;
			calendarQuestion.transform.parent.animation.Play("MenuCreate_Question");
			
			sound.PlayGUISFX(sound.audioUI_NoteLeftDown);
			
			while(calendarQuestion.transform.parent.animation.isPlaying)
				yield return null;
			
			calendarQuestionThere = false;
		}
	}
	
	/// <summary>
	/// calendarNoteFront is set at once, but depths and colliders change only after 0.5 s. The
	/// labels move to depth 10 and the note sprite to 9, and the label colliders take over clicks
	/// from the note's own collider.
	/// </summary>
	public IEnumerator MovePaperNoteToFront()
	{
		calendarNoteFront = true;
		calendarNote.transform.parent.animation["Menu_PaperToFront"].speed = 1f;
		calendarNote.transform.parent.animation.Play("Menu_PaperToFront");
		
		sound.PlayGUISFX(sound.audioUI_NoteRightUp);
		
		yield return new WaitForSeconds(0.5f);
		foreach(string label in optionLabels)
		{
			calendarNote.transform.FindChild(label).GetComponent<UILabel>().depth = 10;
		}
		calendarNote.transform.FindChild("PaperNote").GetComponent<UISprite>().depth = 9;
		
		calendarNote.transform.parent.collider.enabled = false;
		foreach(string label in optionLabels)
		{
			calendarNote.transform.FindChild(label).collider.enabled = true;
		}
		
		while(calendarNote.transform.parent.animation.isPlaying)
			yield return null;
	}
	
	/// <summary>
	/// Mirrors MovePaperNoteToFront: after 0.5 s the depths drop to 4 and 3 and the note's collider
	/// takes clicks again. calendarNoteFront is cleared only after the animation finishes.
	/// </summary>
	public IEnumerator MovePaperNoteToBack()
	{
		calendarNote.transform.parent.animation["Menu_PaperToFront"].time = calendarNote.transform.parent.animation["Menu_PaperToFront"].length;
		calendarNote.transform.parent.animation["Menu_PaperToFront"].speed = -1f;
		calendarNote.transform.parent.animation.Play("Menu_PaperToFront");
		
		sound.PlayGUISFX(sound.audioUI_NoteRightDown);
		
		yield return new WaitForSeconds(0.5f);
		foreach(string label in optionLabels)
		{
			calendarNote.transform.FindChild(label).GetComponent<UILabel>().depth = 4;
		}
		calendarNote.transform.FindChild("PaperNote").GetComponent<UISprite>().depth = 3;
		
		calendarNote.transform.parent.collider.enabled = true;
		foreach(string label in optionLabels)
		{
			calendarNote.transform.FindChild(label).collider.enabled = false;
		}
		
		while(calendarNote.transform.parent.animation.isPlaying)
			yield return null;
			
		calendarNoteFront = false;
	}
	
	/// <summary>
	/// Polls the P key every frame. Coroutines that yield null keep resuming while Time.timeScale
	/// is 0, so the same key can unpause. Pausing shows a localized text in loadsave.guiTextLabel,
	/// and unpausing clears and hides it.
	/// </summary>
	public IEnumerator PauseGame()
	{
		while(true)
		{
			if(Input.GetKeyDown(KeyCode.P))
			{
				if(Time.timeScale == 0)
				{
					Time.timeScale = 1f;
					loadsave.guiTextLabel.text = "";
					loadsave.guiTextLabel.enabled = false;
				}
				else
				{
					Time.timeScale = 0;
					loadsave.guiTextLabel.text = Localization.instance.Get("gui_00230");
					loadsave.guiTextLabel.enabled = true;
				}
			}
			
			yield return null;
		}
	}
	
	/// <summary>
	/// Showing activates only the items whose Item.hasItem is true before the strip animates in.
	/// Hiding waits for the reverse animation and then deactivates every item regardless of
	/// ownership.
	/// </summary>
	private IEnumerator ShowInventoryItems(bool state)
	{	
		if(state == true)
		{
			inventoryItems.active = true;
			foreach(GameObject item in itemScript.itemArray)
			{
				if(item.GetComponent<Item>().hasItem == true)
				{
					item.GetComponent<Item>().itemObject.SetActiveRecursively(true);
				}
				else
				{
					item.GetComponent<Item>().itemObject.SetActiveRecursively(false);
				}
			}
			
			inventoryItems.animation["MenuCreate_Items"].time = 0f;
			inventoryItems.animation["MenuCreate_Items"].speed = 1f;
			inventoryItems.animation.Play("MenuCreate_Items");
			
			while(inventoryItems.animation.isPlaying)
				yield return null;
		}
		else
		{
			inventoryItems.animation["MenuCreate_Items"].time = inventoryItems.animation["MenuCreate_Items"].length;
			inventoryItems.animation["MenuCreate_Items"].speed = -1f;
			inventoryItems.animation.Play("MenuCreate_Items");
			
			while(inventoryItems.animation.isPlaying)
				yield return null;
			
			inventoryItems.active = false;
			foreach(GameObject item in itemScript.itemArray)
			{
				item.GetComponent<Item>().itemObject.SetActiveRecursively(false);
			}
		}
	}
	
	/// <summary>
	/// Same activation rules as ShowInventoryItems without animation, used during Start when
	/// nothing should move.
	/// </summary>
	private void ShowInventoryItemsImmediately(bool state)
	{
		if(state == true)
		{			
			inventoryItems.active = true;
			foreach(GameObject item in itemScript.itemArray)
			{
				if(item.GetComponent<Item>().hasItem == true)
				{
					item.GetComponent<Item>().itemObject.SetActiveRecursively(true);
				}
				else
				{
					item.GetComponent<Item>().itemObject.SetActiveRecursively(false);
				}
			}
		}
		else
		{
			inventoryItems.active = false;
			foreach(GameObject item in itemScript.itemArray)
			{
				item.GetComponent<Item>().itemObject.SetActiveRecursively(false);
			}
		}
	}
	
	/// <summary>
	/// Sets menuMapOpen, which enables arrow-key paging in Update. StopAmbient is sent with the
	/// current scene, and DontRequireReceiver means no error if nothing handles it. The scene is
	/// deactivated before the camera zoom starts.
	/// </summary>
	public void HackMap()
	{
		if(!c.inCutscene)
		{
			menuMapOpen = 1;
			c.ambientSound.SendMessage("StopAmbient", panel.currentScene, SendMessageOptions.DontRequireReceiver);
			panel.DeactivateCurrentScene();
			CameraControl cc = Camera.main.GetComponent<CameraControl>();
			StartCoroutine(cc.ZoomToMap(-14f));
		}
	}
	
	/// <summary>
	/// Steps one page down by number; Page0 is the lower limit. Both page lookups fall back to
	/// panel.page[0] if no page has the wanted name.
	/// </summary>
	private void OnClick_ButtonMapLeft()
	{
		if(panel.currentPage != "Page0")
		{
			GameObject fromPage = panel.page[0];
			GameObject toPage = panel.page[0];
			
			foreach(GameObject page in panel.page)
			{
				if(page.name == panel.currentPage)
				{
					fromPage = page;
				}
			}
			
			// The first four characters are dropped to get the number. For example, "Page3" gives
			// "3", then 2, then "Page2". A current page name without a number after those four
			// characters would make int.Parse throw.
			int i = int.Parse(panel.currentPage.Remove(0, 4)) - 1;
			string pageToGo = "Page"+i;
			
			foreach(GameObject page in panel.page)
			{	
				if(page.name == pageToGo)
				{
					toPage = page;
				}
			}
			
			StartCoroutine(panel.ChangePage(fromPage, toPage));
		}
	}
	
	/// <summary>
	/// Mirror of OnClick_ButtonMapLeft that steps one page up, with Page7 as the upper limit. For
	/// example, "Page5" leads to "Page6".
	/// </summary>
	private void OnClick_ButtonMapRight()
	{
		if(panel.currentPage != "Page7")
		{
			GameObject fromPage = panel.page[0];
			GameObject toPage = panel.page[0];
			
			foreach(GameObject page in panel.page)
			{
				if(page.name == panel.currentPage)
				{
					fromPage = page;
				}
			}
			
			int i = int.Parse(panel.currentPage.Remove(0, 4)) + 1;
			string pageToGo = "Page"+i;
			
			foreach(GameObject page in panel.page)
			{	
				if(page.name == pageToGo)
				{
					toPage = page;
				}
			}
			
			StartCoroutine(panel.ChangePage(fromPage, toPage));
		}
	}
}
