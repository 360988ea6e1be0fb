/*
 * Drives a comic book of page objects and turning leaves: it tracks the current page and the
 * active scene overlay, turns leaves and pans the camera between pages, and opens or closes pop-up
 * extra panels. Start must run first, because it activates the comic hierarchy, collects the
 * tagged overlays and extra panels that later methods walk, and resets the book to the cover.
 * ChangeScene and its helpers swap the active overlay by toggling colliders and sending messages
 * such as SceneActivation, BlinkScene and FadeScene. ChangePage turns leaves in sequence,
 * activating the pages about to show and hiding those turned away. It then sets currentPage, which
 * MovePage reads to aim the camera.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// currentScene and currentPage are the shared state here: ChangeScene, ChangePage and
/// DeactivateCurrentScene write them, and MovePage and the page arithmetic read them. Ten of the
/// methods are coroutines, so callers must run them through StartCoroutine.
/// </summary>
public class PanelControl : MonoBehaviour
{
	// The scene that currently can be seen by the player.

	[HideInInspector]
	public GameObject currentScene;

	// Stores the name of the current page.

	[HideInInspector]
	public string currentPage;

	private GameObject currentOverlay;

	private GameObject targetOverlay;

	private Color color;

	/// <summary>
	/// Overwritten by InitiateScenes with the Scene component of each overlay it visits, so after
	/// that loop it holds the last overlay's component.
	/// </summary>
	[HideInInspector]
	public Scene scene;

	// Holds the map with key-value pairs for all speech lines.

	public Texts actionHandling;

	// Holds the Main script.

	public Main c;

	// Holds the script that handles the display of the puzzle and "see all hotspots".

	public Interface guiControl;

	// Handles all sound related functions.

	public SoundControl sound;

	// Holds references to the comic pages.

	public GameObject[] page;

	// Holds references to the pop up extra panels.

	private GameObject[] extraPanels;

	// Holds references to the pages the player can see while inside the comic.

	public GameObject[] fold;

	// Holds references to the overlays that contain all scene specific properties.

	[HideInInspector]
	public GameObject[] scenes;

	/// <summary>
	/// Switched on together with all its children in Start, before the tag searches run.
	/// </summary>
	public GameObject comicRoot;

	// Time the player has to wait until turning the next single page.

	public float pageTurnSingleTime;

	// Time the player has to wait until turning the next double page.

	public float pageTurnMultipleTime;

	// Index of the last comic page.

	[HideInInspector]
	public int lastPage = 7;

	/// <summary>
	/// The extraPanels and scenes arrays are filled only here. Every later search over panels or
	/// overlays in this class sees just the objects found at this moment.
	/// </summary>
	public void Start()
	{
		// FindGameObjectsWithTag returns only active objects, so the whole comic is switched on
		// first. The extra panels it finds are hidden again right after.
		comicRoot.SetActiveRecursively (true);

		extraPanels = GameObject.FindGameObjectsWithTag ("ExtraPanel");
		scenes = GameObject.FindGameObjectsWithTag ("Overlay");
		DeactivateAllExtraPanels ();
		currentScene = null;

		// Each time the game starts, the player will start the comic at its cover.

		currentPage = "Cover";

		// Only the cover stays active. The page array must hold at least eight entries, page[0] to
		// page[7], or these lines throw.
		page [0].SetActiveRecursively(true);
		page [1].SetActiveRecursively(false);
		page [2].SetActiveRecursively(false);
		page [3].SetActiveRecursively(false);
		page [4].SetActiveRecursively(false);
		page [5].SetActiveRecursively(false);
		page [6].SetActiveRecursively(false);
		page [7].SetActiveRecursively(false);

		// Leaves 0 to 2 get a fixed rotation of 180 degrees about Y at start, so fold needs at
		// least three entries.
		fold [0].transform.rotation = Quaternion.Euler (0, 180, 0);
		fold [1].transform.rotation = Quaternion.Euler (0, 180, 0);
		fold [2].transform.rotation = Quaternion.Euler (0, 180, 0);
	}

	/// <summary>
	/// Visits every tagged overlay once and sets it up from its Scene flags. A visible but not
	/// activated overlay is faded, and each fade is awaited before the next overlay. A visible and
	/// activated overlay becomes currentScene with its collider off. An invisible overlay gets its
	/// collider on and ShowScene true. If several overlays are visible and activated, the last one
	/// visited ends up as currentScene.
	/// </summary>
	public IEnumerator InitiateScenes()
	{
		foreach (GameObject sceneOverlay in scenes) {

			// Each overlay must carry a Scene component, or the flag checks below throw.
			scene = sceneOverlay.GetComponent<Scene>();
			
			if (scene.visible == true) {
				
				if (scene.activated != true) {
					
					yield return StartCoroutine (FadeOverlay (sceneOverlay));
					Debug.Log (sceneOverlay.name + " inactive.");
				} else {
					
					// Passing false disables the collider, the same state ChangeScene leaves the
					// active scene in.
					ShowOverlay (sceneOverlay, false);
					
					currentScene = sceneOverlay;
					Debug.Log ("-- " + sceneOverlay.name + " is active Scene.");
				}
				
				Debug.Log (sceneOverlay.name + " visible.");
			} else {
				
				ShowOverlay (sceneOverlay, true);
				
				Debug.Log (sceneOverlay.name + " not visible.");
			}
		}
	}

	// This function allows comic pages to switch between overlays in the "Overlay" layer.

	public IEnumerator ChangeScene(GameObject targetScene)
	{
		// Sometimes "currentScene == targetScene" applies (e.g. when the player touches the book without
		//  activating a scene, the scene does not change). In this case, the current scene has to be overwritten.

		if (currentScene == targetScene) {
			// Clearing currentScene sends a re-chosen scene through the first branch, so it blinks
			// again without first being faded out.
			currentScene = null;
		}

		// With no current scene there is nothing to fade or silence. Music stops only when the
		// target's parent page differs from currentPage.
		if (currentScene == null) {

			if (currentPage != targetScene.transform.parent.name) {
				sound.StopMusic (true);
			}

			// The message goes to the GameObject that owns the collider. DontRequireReceiver lets
			// the call pass quietly when no script handles SceneActivation.
			targetScene.collider.gameObject.SendMessage ("SceneActivation", true, SendMessageOptions.DontRequireReceiver);

			// The blink is awaited before the collider is turned off, so the target keeps its
			// collider during the short wait inside BlinkOverlay.
			yield return StartCoroutine (BlinkOverlay (targetScene));

			targetScene.transform.collider.enabled = false;
		}

		else {
			// Here the parents of both scenes decide whether music stops. A move between two
			// overlays under Page3 keeps it playing, while a move to an overlay under Page4 stops
			// it.
			if (currentScene.transform.parent.name != targetScene.transform.parent.name) {
				sound.StopMusic (true);
			}

			// The old scene's ambience is stopped before the activation flags swap, and the new
			// ambience starts only after the blink, further down.
			c.ambientSound.SendMessage ("StopAmbient", currentScene, SendMessageOptions.DontRequireReceiver);
		
			currentScene.collider.gameObject.SendMessage ("SceneActivation", false, SendMessageOptions.DontRequireReceiver);

			targetScene.collider.gameObject.SendMessage ("SceneActivation", true, SendMessageOptions.DontRequireReceiver);

			// The old scene's collider is re-enabled, keeping the rule that the active overlay is
			// the one with its collider off.
			currentScene.transform.collider.enabled = true;

			// The fade is started but not awaited, so it runs alongside the blink of the new
			// scene.
			StartCoroutine (FadeOverlay (currentScene));
		
			yield return StartCoroutine (BlinkOverlay (targetScene));
			
			targetScene.transform.collider.enabled = false;
		}
	
		// No ambience is started during the final cutscene.
		if (c.inFinalCutscene == false) {
			c.ambientSound.SendMessage ("PlayAmbient", targetScene, SendMessageOptions.DontRequireReceiver);
		}

		// currentScene is looked up again by name with GameObject.Find, which returns only active
		// objects, so the overlay must be active and its name unique.
		currentScene = GameObject.Find (targetScene.transform.name);
		// currentPage follows the overlay's parent, so choosing a scene on another visible page
		// moves the page marker without turning any leaf.
		currentPage = targetScene.transform.parent.name;

		Debug.Log ("-- " + currentPage + ", " + currentScene);
		
		guiControl.HideHotspots();
			
	}

	/// <summary>
	/// currentScene must not be null, or the first access throws. The fade is only started, and
	/// currentScene is cleared at once, before the fade finishes.
	/// </summary>
	public void DeactivateCurrentScene()
	{
		currentScene.collider.gameObject.SendMessage ("SceneActivation", false, SendMessageOptions.DontRequireReceiver);
		
		currentScene.transform.collider.enabled = true;
		
		StartCoroutine (FadeOverlay (currentScene));

		currentScene = null;
	}

	/// <summary>
	/// Sends three deactivation messages to the overlay in a row and then waits 0.01 seconds. It
	/// does not touch currentScene or the collider, so a caller deactivating the current scene has
	/// to clear currentScene itself.
	/// </summary>
	public IEnumerator DeactivateScene(GameObject scene, bool instant)
	{
		scene.collider.gameObject.SendMessage ("SceneActivation", false, SendMessageOptions.DontRequireReceiver);

		scene.collider.gameObject.SendMessage ("SceneVisibility", false, SendMessageOptions.DontRequireReceiver);

		scene.collider.gameObject.SendMessage ("DeactivateScene", false, SendMessageOptions.DontRequireReceiver);

		yield return new WaitForSeconds (0.01f);
	}

	/// <summary>
	/// The collider state always matches the flag that ShowScene receives.
	/// </summary>
	public void ShowOverlay(GameObject sceneOverlay, bool isThere)
	{
		sceneOverlay.transform.collider.enabled = isThere;
		
		sceneOverlay.SendMessage("ShowScene", isThere, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// The 0.01 second wait defers the blink past the current frame. The sound is muted during time
	/// travel or the final cutscene, but BlinkScene is sent regardless, with the overlay itself as
	/// its argument.
	/// </summary>
	public IEnumerator BlinkOverlay(GameObject sceneOverlay)
	{
		yield return new WaitForSeconds (0.01f);
		if (c.inTimeTravel == false && c.inFinalCutscene == false) {
			sound.PlayGUISFX (sound.audioBlinkPanel);
		}
		sceneOverlay.SendMessage ("BlinkScene", sceneOverlay, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Undoes activation on one overlay: it clears the activation flag and re-enables the collider
	/// at once, then asks the overlay to fade after a short wait.
	/// </summary>
	public IEnumerator FadeOverlay(GameObject sceneOverlay)
	{
		// On the map no scene is current.

		if (sceneOverlay == null) {
			yield break;
		}

		sceneOverlay.collider.gameObject.SendMessage ("SceneActivation", false, SendMessageOptions.DontRequireReceiver);

		sceneOverlay.transform.collider.enabled = true;

		yield return new WaitForSeconds (0.01f);

		sceneOverlay.SendMessage ("FadeScene", sceneOverlay, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Turns the book from fromPage to toPage. The branches treat pages as spreads (1,2), (3,4) and
	/// (5,6), with page 0 and lastPage 7 standing alone. Moving within a spread only pans the
	/// camera, while each spread crossed turns one leaf, left going forward and right going back.
	/// Before a turn the pages about to show are activated, and after it the pages turned away are
	/// hidden. currentPage is set before MovePage because MovePage finds its target by that name.
	/// </summary>
	public IEnumerator ChangePage(GameObject fromPage, GameObject toPage)
	{
		// UnloadUnusedAssets is not awaited. It also runs at the start of each recursive call
		// below.
		Resources.UnloadUnusedAssets();

		Debug.Log("Changing page from " + fromPage.name + " to " + toPage.name);

		// The cover object is renamed to Page0 permanently, so the parse below works and later
		// calls, including ActivatePage's name check, see it as page 0.
		if (fromPage.name == "Cover") {
			fromPage.name = "Page0";
		}

		// Remove(0, 4) strips the four-letter prefix, so "Page5" gives 5. Any name not of the form
		// "Page" plus a number makes int.Parse throw, and this includes toPage.
		int fromPageNumber = int.Parse(fromPage.name.Remove(0, 4));

		int toPageNumber = int.Parse(toPage.name.Remove(0, 4));

		// For an odd page n this is exactly (n - 1) / 2, so fromPageNumber - oddPageCorrection is
		// (n + 1) / 2, the leaf on the right of that spread. For example, 5 / 2 - 0.5 = 2 leaves
		// fold[3]. The even-page branches use fromPageNumber / 2 for the same leaf instead, so
		// page 4 also uses fold[2], like page 3.
		int oddPageCorrection = System.Convert.ToInt32(System.Convert.ToDouble(fromPageNumber) / 2 - 0.5);

		if (fromPageNumber < toPageNumber) {
		
			// One page forward from an even page reaches the next spread, so one leaf turns. From
			// an odd page the target is the facing page, and only the camera moves.
			if (fromPageNumber + 1 == toPageNumber) {
			
				if (fromPageNumber % 2 != 1) {
				
					// The next spread is activated before the turn. Moving onto lastPage, as in 6
					// to 7, there is no right-hand page, so only page 7 is activated.
					ActivatePage (page [fromPageNumber + 1]);
				
					if (toPageNumber != lastPage) {
						ActivatePage (page [fromPageNumber + 2]);
					}
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber / 2], "Left"));
				
					currentPage = "Page" + toPageNumber.ToString();
				
					PreparePage (toPage);
				
					yield return StartCoroutine (MovePage ());
				
					// Page 0 has no left neighbour, so leaving the cover hides only the cover
					// itself.
					if (fromPageNumber != 0) {
						page [fromPageNumber - 1].SetActiveRecursively (false);
					}
				
					page [fromPageNumber].SetActiveRecursively (false);
				
				} else {
					currentPage = "Page" + toPageNumber.ToString();
				
					PreparePage (toPage);
				
					yield return StartCoroutine (MovePage ());
				}
			
			} else if (fromPageNumber + 2 == toPageNumber) {
			
				// Two forward from an even page lands on the right page of the next spread, as in
				// 2 to 4, which turns fold[1]. From an odd page it lands on the left page of the
				// next spread, as in 3 to 5, which also needs one leaf, fold[2].
				if (fromPageNumber % 2 != 1) {
				
					ActivatePage (page [fromPageNumber + 1]);
					ActivatePage (page [fromPageNumber + 2]);
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber / 2], "Left"));
				
					currentPage = "Page" + toPageNumber.ToString();
				
					PreparePage (toPage);
				
					yield return StartCoroutine (MovePage ());
				
					if (fromPageNumber != 0) {
						page [fromPageNumber - 1].SetActiveRecursively (false);
					}
				
					page [fromPageNumber].SetActiveRecursively (false);
				
				} else {
				
					// From an odd page n the next spread is n + 2 and n + 3. For 5 to 7 there is
					// no page 8, hence the lastPage check.
					ActivatePage (page [fromPageNumber + 2]);
				
					if (toPageNumber != lastPage) {
						ActivatePage (page [fromPageNumber + 3]);
					}
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber - oddPageCorrection], "Left"));
				
					currentPage = "Page" + toPageNumber.ToString();
				
					PreparePage (toPage);
				
					yield return StartCoroutine (MovePage ());
				
					page [fromPageNumber - 1].SetActiveRecursively (false);
					page [fromPageNumber].SetActiveRecursively (false);
					page [fromPageNumber + 1].SetActiveRecursively (false);
				
				}
			
			} else if (fromPageNumber + 3 == toPageNumber) {
			
				// Three forward from an even page crosses two spreads: 0 to 3 turns fold[0] and
				// then fold[1], with pageTurnSingleTime between them. From an odd page, as in 1 to
				// 4, the target faces page 3, so one turn is enough.
				if (fromPageNumber % 2 != 1) {
				
					ActivatePage (page [fromPageNumber + 1]);
					ActivatePage (page [fromPageNumber + 2]);
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber / 2], "Left"));
				
					yield return new WaitForSeconds (pageTurnSingleTime);
				
					// Between the two turns, the spread behind the second leaf is activated and
					// the starting spread is hidden.
					ActivatePage (page [fromPageNumber + 3]);
				
					if (toPageNumber != lastPage) {
						ActivatePage (page [fromPageNumber + 4]);
					}
				
					if (fromPageNumber != 0) {
						page [fromPageNumber - 1].SetActiveRecursively (false);
					}
				
					page [fromPageNumber].SetActiveRecursively (false);
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber / 2 + 1], "Left"));
				
					currentPage = "Page" + toPageNumber.ToString();
				
					PreparePage (toPage);
				
					yield return StartCoroutine (MovePage ());
				
					// After the camera arrives, the intermediate spread is hidden. For 0 to 3 this
					// leaves only pages 3 and 4 active.
					page [fromPageNumber + 1].SetActiveRecursively (false);
					page [fromPageNumber + 2].SetActiveRecursively (false);
				
				} else {
				
					ActivatePage (page [fromPageNumber + 2]);
				
					if (toPageNumber != lastPage) {
						ActivatePage (page [fromPageNumber + 3]);
					}
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber - oddPageCorrection], "Left"));
				
					currentPage = "Page" + toPageNumber.ToString();
				
					PreparePage (toPage);
				
					yield return StartCoroutine (MovePage ());
					
					page [fromPageNumber - 1].SetActiveRecursively (false);
					page [fromPageNumber].SetActiveRecursively (false);
					page [fromPageNumber + 1].SetActiveRecursively (false);
				
				}
			
			} else if (fromPageNumber + 4 == toPageNumber) {
			
				// Four forward from an even page, as in 2 to 6, takes two turns separated by
				// pageTurnMultipleTime. From an odd page, as in 1 to 5, fold[1] and then fold[2]
				// turn, separated by pageTurnSingleTime.
				if (fromPageNumber % 2 != 1) {
				
					ActivatePage (page [fromPageNumber + 1]);
					ActivatePage (page [fromPageNumber + 2]);
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber / 2], "Left"));
				
					yield return new WaitForSeconds (pageTurnMultipleTime);
				
					ActivatePage (page [fromPageNumber + 3]);
				
					if (toPageNumber != lastPage) {
						ActivatePage (page [fromPageNumber + 4]);
					}
				
					if (fromPageNumber != 0) {
						page [fromPageNumber - 1].SetActiveRecursively (false);
					}
				
					page [fromPageNumber].SetActiveRecursively (false);
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber / 2 + 1], "Left"));
				
					currentPage = "Page" + toPageNumber.ToString();
				
					PreparePage (toPage);
				
					yield return StartCoroutine (MovePage ());
				
					page [fromPageNumber + 1].SetActiveRecursively (false);
					page [fromPageNumber + 2].SetActiveRecursively (false);
				
				} else {
				
					ActivatePage (page [fromPageNumber + 2]);
					ActivatePage (page [fromPageNumber + 3]);
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber - oddPageCorrection], "Left"));
					
					yield return new WaitForSeconds (pageTurnSingleTime);
					
					ActivatePage (page [fromPageNumber + 4]);
					
					// For 3 to 7 the page after the target does not exist, so only page 7 is
					// activated.
					if (toPageNumber != lastPage) {
						ActivatePage (page [fromPageNumber + 5]);
					}
					
					page [fromPageNumber].SetActiveRecursively (false);
					page [fromPageNumber + 1].SetActiveRecursively (false);
					
					yield return StartCoroutine (TurnPage (fold [fromPageNumber - oddPageCorrection + 1], "Left"));
				
					currentPage = "Page" + toPageNumber.ToString();
				
					PreparePage (toPage);
				
					yield return StartCoroutine (MovePage ());
				
					page [fromPageNumber + 2].SetActiveRecursively (false);
					page [fromPageNumber + 3].SetActiveRecursively (false);
				
				}
			
			} else if (fromPageNumber + 5 == toPageNumber) {
			
				// Five forward from an even page crosses three spreads. 0 to 5 turns fold[0],
				// fold[1] and fold[2], and 2 to 7 turns fold[1] to fold[3] and skips page 8. From
				// an odd page, as in 1 to 6, the target faces page 5, so two turns are enough.
				if (fromPageNumber % 2 != 1) {
				
					ActivatePage (page [fromPageNumber + 1]);
					ActivatePage (page [fromPageNumber + 2]);
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber / 2], "Left"));
				
					yield return new WaitForSeconds (pageTurnMultipleTime);
				
					ActivatePage (page [fromPageNumber + 3]);
					ActivatePage (page [fromPageNumber + 4]);
				
					page [fromPageNumber].SetActiveRecursively (false);
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber / 2 + 1], "Left"));
				
					yield return new WaitForSeconds (pageTurnMultipleTime);
				
					ActivatePage (page [fromPageNumber + 5]);
				
					if (toPageNumber != lastPage) {
						ActivatePage (page [fromPageNumber + 6]);
					}
				
					page [fromPageNumber + 1].SetActiveRecursively (false);
					page [fromPageNumber + 2].SetActiveRecursively (false);
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber / 2 + 2], "Left"));
				
					currentPage = "Page" + toPageNumber.ToString();
				
					PreparePage (toPage);
				
					yield return StartCoroutine (MovePage ());
				
					page [fromPageNumber + 3].SetActiveRecursively (false);
					page [fromPageNumber + 4].SetActiveRecursively (false);
				
				}
				
				else {
				
					ActivatePage (page [fromPageNumber + 2]);
					ActivatePage (page [fromPageNumber + 3]);
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber - oddPageCorrection], "Left"));
				
					yield return new WaitForSeconds (pageTurnSingleTime);
				
					ActivatePage (page [fromPageNumber + 4]);
				
					if (toPageNumber != lastPage) {
						ActivatePage (page [fromPageNumber + 5]);
					}
				
					page [fromPageNumber].SetActiveRecursively (false);
					page [fromPageNumber + 1].SetActiveRecursively (false);
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber - oddPageCorrection + 1], "Left"));
					
					currentPage = "Page" + toPageNumber.ToString();
				
					PreparePage (toPage);
				
					yield return StartCoroutine (MovePage ());
				
					page [fromPageNumber + 2].SetActiveRecursively (false);
					page [fromPageNumber + 3].SetActiveRecursively (false);
				
				}
			
			}
			
			else if (toPageNumber != lastPage) {
			
				// Six or more forward: with pages 0 to 7 this body serves only 0 to 6, with three
				// turns. A jump to lastPage goes through the else below instead.
				ActivatePage (page [fromPageNumber + 1]);
				ActivatePage (page [fromPageNumber + 2]);
			
				yield return StartCoroutine (TurnPage (fold [fromPageNumber / 2], "Left"));
			
				yield return new WaitForSeconds (pageTurnMultipleTime);
			
				ActivatePage (page [fromPageNumber + 3]);
				ActivatePage (page [fromPageNumber + 4]);
			
				page [fromPageNumber].SetActiveRecursively (false);
			
				yield return StartCoroutine (TurnPage (fold [fromPageNumber / 2 + 1], "Left"));
			
				yield return new WaitForSeconds (pageTurnMultipleTime);
			
				ActivatePage (page [fromPageNumber + 5]);
				ActivatePage (page [fromPageNumber + 6]);
			
				page [fromPageNumber + 1].SetActiveRecursively (false);
				page [fromPageNumber + 2].SetActiveRecursively (false);
				
				yield return StartCoroutine (TurnPage (fold [fromPageNumber / 2 + 2], "Left"));
			
				currentPage = "Page" + toPageNumber.ToString();
			
				PreparePage (toPage);
			
				yield return StartCoroutine (MovePage ());
			
				page [fromPageNumber + 3].SetActiveRecursively (false);
				page [fromPageNumber + 4].SetActiveRecursively (false);
			
			} else {
			
				// The last page lies one turn behind page 6.
			
				yield return StartCoroutine (ChangePage (fromPage, page [lastPage - 1]));
			
				// Each leg is a full ChangePage run, so 0 to 7 becomes 0 to 6 with three turns,
				// followed by 6 to 7 with one turn.
				yield return StartCoroutine (ChangePage (page [lastPage - 1], toPage));
			}
		
		}

		else if (fromPageNumber > toPageNumber) {
		
			// Backward mirrors the forward cases with right turns. One back from an even page is
			// the facing page, so only the camera moves. From an odd page it is the right page of
			// the previous spread, so 3 to 2 turns fold[1].
			if (fromPageNumber - 1 == toPageNumber) {
			
				if (fromPageNumber % 2 != 1) {
				
					currentPage = "Page" + toPageNumber.ToString();
				
					PreparePage (toPage);
				
					yield return StartCoroutine (MovePage ());
				
				} else {
				
					// Going back to the cover, as in 1 to 0, there is no page -1, so only page 0
					// is activated.
					ActivatePage (page [fromPageNumber - 1]);
				
					if (toPageNumber != 0) {
						ActivatePage (page [fromPageNumber - 2]);
					}
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber - oddPageCorrection - 1], "Right"));
				
					currentPage = "Page" + toPageNumber.ToString();
				
					PreparePage (toPage);
				
					yield return StartCoroutine (MovePage ());
				
					page [fromPageNumber].SetActiveRecursively (false);
				
					// Leaving lastPage there is no page 8 to hide.
					if (fromPageNumber != lastPage) {
						page [fromPageNumber + 1].SetActiveRecursively (false);
					}
				}
			
			} else if (fromPageNumber - 2 == toPageNumber) {
			
				// Two back from an even page turns the leaf to the left of the current spread,
				// fold[n / 2 - 1], so 4 to 2 turns fold[1].
				if (fromPageNumber % 2 != 1) {
				
					ActivatePage (page [fromPageNumber - 2]);
				
					if (toPageNumber != 0) {
						ActivatePage (page [fromPageNumber - 3]);
					}
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber / 2 - 1], "Right"));
				
					currentPage = "Page" + toPageNumber.ToString();
				
					PreparePage (toPage);
				
					yield return StartCoroutine (MovePage ());
				
					page [fromPageNumber - 1].SetActiveRecursively (false);
					page [fromPageNumber].SetActiveRecursively (false);
				
				} else {
					ActivatePage (page [fromPageNumber - 1]);
					ActivatePage (page [fromPageNumber - 2]);
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber - oddPageCorrection - 1], "Right"));
				
					currentPage = "Page" + toPageNumber.ToString();
				
					PreparePage (toPage);
				
					yield return StartCoroutine (MovePage ());
				
					page [fromPageNumber].SetActiveRecursively (false);
				
					if (fromPageNumber != lastPage) {
						page [fromPageNumber + 1].SetActiveRecursively (false);
					}
				}
			
			} else if (fromPageNumber - 3 == toPageNumber) {
			
				// Three back from an even page, as in 6 to 3, is one turn because page 3 faces
				// page 4. From an odd page, as in 5 to 2, fold[2] and then fold[1] turn, with
				// pageTurnSingleTime between them.
				if (fromPageNumber % 2 != 1) {
				
					ActivatePage (page [fromPageNumber - 2]);
					ActivatePage (page [fromPageNumber - 3]);
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber / 2 - 1], "Right"));
				
					currentPage = "Page" + toPageNumber.ToString();
				
					PreparePage (toPage);
				
					yield return StartCoroutine (MovePage ());
				
					page [fromPageNumber - 1].SetActiveRecursively (false);
					page [fromPageNumber].SetActiveRecursively (false);
				
				} else {
				
					ActivatePage (page [fromPageNumber - 1]);
					ActivatePage (page [fromPageNumber - 2]);
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber - oddPageCorrection - 1], "Right"));
				
					yield return new WaitForSeconds (pageTurnSingleTime);
				
					ActivatePage (page [fromPageNumber - 3]);
				
					// For 3 to 0 there is no page before the cover.
					if (toPageNumber != 0) {
						ActivatePage (page [fromPageNumber - 4]);
					}
				
					page [fromPageNumber].SetActiveRecursively (false);
				
					if (fromPageNumber != lastPage) {
						page [fromPageNumber + 1].SetActiveRecursively (false);
					}
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber - oddPageCorrection - 2], "Right"));
				
					currentPage = "Page" + toPageNumber.ToString();
				
					PreparePage (toPage);
				
					yield return StartCoroutine (MovePage ());
				
					page [fromPageNumber - 2].SetActiveRecursively (false);
					page [fromPageNumber - 1].SetActiveRecursively (false);
				}
			
			} else if (fromPageNumber - 4 == toPageNumber) {
			
				// Four back from an even page, as in 4 to 0, turns fold[1] and then fold[0]. From
				// an odd page, as in 7 to 3, it turns fold[3] and then fold[2].
				if (fromPageNumber % 2 != 1) {
				
					ActivatePage (page [fromPageNumber - 2]);
					ActivatePage (page [fromPageNumber - 3]);
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber / 2 - 1], "Right"));
				
					yield return new WaitForSeconds (pageTurnSingleTime);
				
					ActivatePage (page [fromPageNumber - 4]);
				
					if (toPageNumber != 0) {
						ActivatePage (page [fromPageNumber - 5]);
					}
				
					page [fromPageNumber - 1].SetActiveRecursively (false);
					page [fromPageNumber].SetActiveRecursively (false);
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber / 2 - 2], "Right"));
				
					currentPage = "Page" + toPageNumber.ToString();
				
					PreparePage (toPage);
				
					yield return StartCoroutine (MovePage ());
				
					page [fromPageNumber - 3].SetActiveRecursively (false);
					page [fromPageNumber - 2].SetActiveRecursively (false);
				
				} else {
				
					ActivatePage (page [fromPageNumber - 1]);
					ActivatePage (page [fromPageNumber - 2]);
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber - oddPageCorrection - 1], "Right"));
				
					yield return new WaitForSeconds (pageTurnSingleTime);
				
					ActivatePage (page [fromPageNumber - 3]);
					ActivatePage (page [fromPageNumber - 4]);
				
					page [fromPageNumber].SetActiveRecursively (false);
				
					if (fromPageNumber != lastPage) {
						page [fromPageNumber + 1].SetActiveRecursively (false);
					}
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber - oddPageCorrection - 2], "Right"));
				
					currentPage = "Page" + toPageNumber.ToString();
				
					PreparePage (toPage);
				
					yield return StartCoroutine (MovePage ());
				
					page [fromPageNumber - 2].SetActiveRecursively (false);
					page [fromPageNumber - 1].SetActiveRecursively (false);
				}
			
			} else if (fromPageNumber - 5 == toPageNumber || fromPageNumber - 6 == toPageNumber && fromPageNumber % 2 == 1) {
			
				// From the last page, page 1 lies on the same spread as page 2.
			
				if (fromPageNumber % 2 != 1) {
				
					// An even start such as 6 to 1 needs only two turns, fold[2] and then fold[1].
					ActivatePage (page [fromPageNumber - 2]);
					ActivatePage (page [fromPageNumber - 3]);
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber / 2 - 1], "Right"));
				
					yield return new WaitForSeconds (pageTurnSingleTime);
				
					ActivatePage (page [fromPageNumber - 4]);
					ActivatePage (page [fromPageNumber - 5]);
				
					page [fromPageNumber - 1].SetActiveRecursively (false);
					page [fromPageNumber].SetActiveRecursively (false);
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber / 2 - 2], "Right"));
				
					currentPage = "Page" + toPageNumber.ToString();
				
					PreparePage (toPage);
				
					yield return StartCoroutine (MovePage ());
				
					page [fromPageNumber - 3].SetActiveRecursively (false);
					page [fromPageNumber - 2].SetActiveRecursively (false);
				
				} else {
				
					// An odd start takes three turns with pageTurnMultipleTime between them. 5 to
					// 0 turns fold[2], fold[1] and fold[0], and 7 to 1 turns fold[3], fold[2] and
					// fold[1].
					ActivatePage (page [fromPageNumber - 1]);
					ActivatePage (page [fromPageNumber - 2]);
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber - oddPageCorrection - 1], "Right"));
				
					yield return new WaitForSeconds (pageTurnMultipleTime);
				
					ActivatePage (page [fromPageNumber - 3]);
					ActivatePage (page [fromPageNumber - 4]);
				
					page [fromPageNumber].SetActiveRecursively (false);
				
					if (fromPageNumber != lastPage) {
						page [fromPageNumber + 1].SetActiveRecursively (false);
					}
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber - oddPageCorrection - 2], "Right"));
				
					yield return new WaitForSeconds (pageTurnMultipleTime);
				
					ActivatePage (page [fromPageNumber - 5]);
				
					// Only 5 to 0 skips this, because there is no page -1.
					if (toPageNumber != 0) {
						ActivatePage (page [fromPageNumber - 6]);
					}
				
					page [fromPageNumber - 2].SetActiveRecursively (false);
					page [fromPageNumber - 1].SetActiveRecursively (false);
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber - oddPageCorrection - 3], "Right"));
				
					currentPage = "Page" + toPageNumber.ToString();
				
					PreparePage (toPage);
				
					yield return StartCoroutine (MovePage ());
				
					page [fromPageNumber - 4].SetActiveRecursively (false);
					page [fromPageNumber - 3].SetActiveRecursively (false);
				}
			
			} else if (fromPageNumber - 6 == toPageNumber) {
			
				// With pages 0 to 7, reaching here means 6 to 0. The turns of fold[2], fold[1] and
				// fold[0] run only while currentPage reads Page6.
				if (currentPage == "Page6") {
				
					ActivatePage (page [fromPageNumber - 2]);
					ActivatePage (page [fromPageNumber - 3]);
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber / 2 - 1], "Right"));
				
					yield return new WaitForSeconds (pageTurnMultipleTime);
				
					ActivatePage (page [fromPageNumber - 4]);
					ActivatePage (page [fromPageNumber - 5]);
				
					page [fromPageNumber - 1].SetActiveRecursively (false);
					page [fromPageNumber].SetActiveRecursively (false);
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber / 2 - 2], "Right"));
				
					yield return new WaitForSeconds (pageTurnMultipleTime);
				
					// The cover has no left neighbour, so only page 0 is activated.
					ActivatePage (page [fromPageNumber - 6]);
				
					page [fromPageNumber - 3].SetActiveRecursively (false);
					page [fromPageNumber - 2].SetActiveRecursively (false);
				
					yield return StartCoroutine (TurnPage (fold [fromPageNumber / 2 - 3], "Right"));
				
					currentPage = "Page" + toPageNumber.ToString();
				
					PreparePage (toPage);
				
					yield return StartCoroutine (MovePage ());
				
					page [fromPageNumber - 5].SetActiveRecursively (false);
					page [fromPageNumber - 4].SetActiveRecursively (false);
				}
			
			} else if (currentPage == "Page7") {
			
				// With pages 0 to 7, only 7 to 0 remains for this branch. It requires currentPage
				// to read Page7 and turns all four leaves, from fold[3] down to fold[0].
				ActivatePage (page [fromPageNumber - 1]);
				ActivatePage (page [fromPageNumber - 2]);
			
				yield return StartCoroutine (TurnPage (fold [fromPageNumber - oddPageCorrection - 1], "Right"));
			
				yield return new WaitForSeconds (pageTurnMultipleTime);
			
				ActivatePage (page [fromPageNumber - 3]);
				ActivatePage (page [fromPageNumber - 4]);
			
				page [fromPageNumber].SetActiveRecursively (false);
			
				yield return StartCoroutine (TurnPage (fold [fromPageNumber - oddPageCorrection - 2], "Right"));
			
				yield return new WaitForSeconds (pageTurnMultipleTime);
			
				ActivatePage (page [fromPageNumber - 5]);
				ActivatePage (page [fromPageNumber - 6]);
			
				page [fromPageNumber - 2].SetActiveRecursively (false);
				page [fromPageNumber - 1].SetActiveRecursively (false);
			
				yield return StartCoroutine (TurnPage (fold [fromPageNumber - oddPageCorrection - 3], "Right"));
			
				yield return new WaitForSeconds (pageTurnMultipleTime);
			
				ActivatePage (page [fromPageNumber - 7]);
			
				page [fromPageNumber - 4].SetActiveRecursively (false);
				page [fromPageNumber - 3].SetActiveRecursively (false);
			
				yield return StartCoroutine (TurnPage (fold [fromPageNumber - oddPageCorrection - 4], "Right"));
			
				currentPage = "Page" + toPageNumber.ToString();
			
				PreparePage (toPage);
			
				yield return StartCoroutine (MovePage ());
			
				page [fromPageNumber - 6].SetActiveRecursively (false);
				page [fromPageNumber - 5].SetActiveRecursively (false);
			
			} else {
				// Any other combination only logs an error, and currentPage stays unchanged.
				Debug.LogError ("There's something wrong with the given page.");
			}
			
			Debug.Log ("Current page: " + currentPage);
		
		}

		else {
			// Equal page numbers turn nothing and leave currentPage as it is.
			yield return new WaitForSeconds (0.01f);
		}

		yield return new WaitForSeconds (0.01f);
	}

	/// <summary>
	/// Every turn first closes all extra panels without their closing animation. Animation.Play
	/// returns a bool, so yielding it waits only one frame while the leaf keeps turning. The pauses
	/// between turns come from ChangePage's waits and from MovePage.
	/// </summary>
	public IEnumerator TurnPage(GameObject comicPage, string direction)
	{
		DeactivateAllExtraPanels ();

		if (c.inTimeTravel == false && c.inFinalCutscene == false) {
			sound.audioSource.PlayOneShot (sound.audioTurnPage);
		}

		// Any direction other than "Right" turns the page left.
		if (direction == "Right") {

			yield return comicPage.animation.Play ("TurnPageRight");
		} else {

			yield return comicPage.animation.Play ("TurnPageLeft");
		}
	}

	/// <summary>
	/// Switches the page on together with its children. Every page except those named Page0 and
	/// Page7 must carry a Page component, whose PrepareScenes runs each time the page is activated.
	/// </summary>
	void ActivatePage(GameObject page)
	{
		page.SetActiveRecursively (true);

		if (page.name != "Page0" && page.name != "Page7") {
			page.GetComponent<Page>().PrepareScenes ();
		}
	}

	void PreparePage(GameObject page)
	{
	}

	/// <summary>
	/// Pans the camera along x toward the object named by currentPage, keeping y and z. i grows by
	/// Time.deltaTime each frame, so the pan takes about one second, roughly 60 frames at 60 fps.
	/// Lerp clamps i, so the last frame lands exactly on the page's x even when i passes 1. The
	/// target is looked up by name every frame, so it must stay active for the whole pan.
	/// </summary>
	public IEnumerator MovePage()
	{
		float i = 0;

		float count = 1;

		Vector3 camPosition = Camera.main.transform.position;
		while (i < 1) {
			i += count * Time.deltaTime;
		
			// Move the camera towards the current page.
		
			Camera.main.transform.position = 
		
				Vector3.Lerp (camPosition, new Vector3 (GameObject.Find (currentPage).transform.position.x, camPosition.y, camPosition.z), i);
			
			// Yielding a float waits one frame.
			yield return count;
		}
	}

	/// <summary>
	/// Activates every panel collected in Start whose name matches, then plays its parent's
	/// animation. The clip speed is reset to 1 because DeactivateExtraPanel leaves it at -2. The
	/// yield returns Play's bool, so it waits one frame rather than for the animation to finish.
	/// </summary>
	public IEnumerator ActivateExtraPanel(string ePName)
	{
		foreach (GameObject eP in extraPanels) {

			if (eP.name == ePName) {

				eP.SetActiveRecursively(true);
			
				eP.transform.parent.animation ["ExtraPanelCreate_BottomLeft"].speed = 1;
			
				yield return eP.transform.parent.animation.Play ();
			}
		}
	}

	/// <summary>
	/// Plays the same clip backwards from its end at double speed, so closing takes half the clip
	/// length, for example 0.5 seconds for a 1 second clip. Only after that wait is the panel
	/// deactivated. Matching panels close one after another.
	/// </summary>
	public IEnumerator DeactivateExtraPanel(string ePName)
	{
		foreach (GameObject eP in extraPanels) {

			if (eP.name == ePName) {

				eP.transform.parent.animation ["ExtraPanelCreate_BottomLeft"].speed = -2;
			
				eP.transform.parent.animation ["ExtraPanelCreate_BottomLeft"].time = 
					eP.transform.parent.animation ["ExtraPanelCreate_BottomLeft"].length;
			
				eP.transform.parent.animation.Play ("ExtraPanelCreate_BottomLeft");
			
				// Wait so the animation can finish.
			
				yield return new WaitForSeconds(eP.transform.parent.animation["ExtraPanelCreate_BottomLeft"].length / 2);

				eP.SetActiveRecursively(false);
			}
		}
	}

	/// <summary>
	/// Hides every collected panel at once, with no closing animation. Start and each TurnPage call
	/// this.
	/// </summary>
	public void DeactivateAllExtraPanels()
	{
		foreach (GameObject eP in extraPanels) {
			eP.SetActiveRecursively(false);
		}
	}

	/// <summary>
	/// Returns the position of the first panel with that name. If none matches, it returns (0.5,
	/// 0.5, 0) instead.
	/// </summary>
	public Vector3 GetPanelPosition(string ePName)
	{
		foreach (GameObject eP in extraPanels) {
			
			if (eP.name == ePName) {
				return eP.transform.position;
			}
			
		}
		
		return new Vector3 (0.5f, 0.5f, 0);
		
	}
}
