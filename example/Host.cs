// The example host of Reperfection: it plays Unity's part. It builds the scene's objects from scene.txt (blank
// placeholders: the art and the Unity scene are missing), sets the inspector fields, runs the frames in simulated game
// time and takes the player's input from standard input, one command a line:
//   click NAME | press NAME | release NAME | key KEY | slide NAME VALUE | check NAME on|off | select NAME VALUE | wait SECONDS
// As the renderer it prints each label a player now sees ("[LabelName] text"); the game's Debug output is printed too.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Host
{
	/// <summary>
	/// Seconds per simulated step. Wait divides by it, so wait 1 gives 50 steps, and a held-button
	/// drag of 25 steps spans 0.5 seconds.
	/// </summary>
	public const float FrameTime = 0.02f;

	/// <summary>
	/// Objects by their full slash-separated path from scene.txt. Create looks a parent up here, so
	/// a parent's line must come before its children's lines.
	/// </summary>
	readonly Dictionary<string, GameObject> byPath = new Dictionary<string, GameObject>();
	/// <summary>
	/// Objects by their own name. The first object created under a name is kept and later ones with
	/// the same name are not stored, so O, C, Os and the deferred links all resolve to that first
	/// one.
	/// </summary>
	readonly Dictionary<string, GameObject> byName = new Dictionary<string, GameObject>();
	/// <summary>
	/// Assignments that name another object, queued while the scene is built and run once after
	/// every line is created, so a button or widget may name a receiver defined further down in
	/// scene.txt.
	/// </summary>
	readonly List<Action> links = new List<Action>();

	public static int Main(string[] args)
	{
		// The first argument is the data directory; without one it is Data, taken relative to the
		// working directory.
		new Host(args.Length > 0 ? args[0] : "Data").Run(Console.In);
		return 0;
	}

	public Host(string dataPath)
	{
		Engine.Reset();
		Directory.CreateDirectory(dataPath);
		// The data directory is created if absent, and its full path becomes Application.dataPath
		// before any component is added.
		Application.dataPath = Path.GetFullPath(dataPath);
		// scene.txt is read from beside the program, not from the data directory. Each non-empty
		// line that does not start with # holds tab-separated fields.
		foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "scene.txt")))
		{
			if (line.Length > 0 && !line.StartsWith("#"))
				Create(line.Split('\t'));
		}
		// Only now, with every object in byName, can the queued receiver names be resolved. An
		// unknown name throws KeyNotFoundException here.
		links.ForEach(link => link());
		Wire();
	}

	// Plays the commands until the input ends or the game quits.
	public void Run(TextReader input)
	{
		// A single step precedes the first command, so the first input acts on a scene that has
		// been stepped once.
		Engine.Step(FrameTime);
		string line;
		// Reading stops as soon as Application.hasQuit is set, even with lines left.
		while (!Application.hasQuit && (line = input.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#"))
				continue;
			Console.WriteLine("> " + line);
			// At most three parts: the command, the name and the rest, so a select value may
			// contain spaces. Repeated spaces give no empty parts.
			Do(line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries));
		}
	}

	void Do(string[] cmd)
	{
		// A command without a second word gets an empty name. Slide, check and select also read
		// cmd[2], so they need a third part.
		string arg = cmd.Length > 1 ? cmd[1] : "";
		switch (cmd[0])
		{
			case "click":
			case "press":
			case "release":
				// Click presses and releases, press only presses, release only releases. Click and
				// press on an object off screen stop here. Release on an unseen name still
				// releases the button wherever the mouse is.
				Vector3? point = ScreenPoint(arg);
				if (point != null)
					MoveMouse(point.Value);
				else if (cmd[0] != "release")
					return;
				if (cmd[0] != "release")
					Press(true);
				if (cmd[0] != "press")
					Press(false);
				break;
			case "key":
				Input.PressKey(arg);
				// One step after the key, so the game runs a frame with it.
				Engine.Step(FrameTime);
				break;
			case "slide":
				// The value is parsed with the invariant culture; UISlider clamps it to 0..1 and
				// delivers only on a change.
				Widget<UISlider>(arg, s => s.sliderValue = float.Parse(cmd[2], CultureInfo.InvariantCulture));
				break;
			case "check":
				// Any word other than on unchecks.
				Widget<UICheckbox>(arg, c => c.isChecked = cmd[2] == "on");
				break;
			case "select":
				Widget<UIPopupList>(arg, p => p.selection = cmd[2]);
				break;
			case "wait":
				// The step count is seconds divided by FrameTime, rounded: wait 1 is 50 steps, and
				// a negative wait runs none. It stops early once the game quits.
				for (int i = (int)Math.Round(float.Parse(arg, CultureInfo.InvariantCulture) / FrameTime); i > 0 && !Application.hasQuit; i--)
					Engine.Step(FrameTime);
				break;
			default:
				Console.WriteLine("Unknown command: " + string.Join(" ", cmd));
				break;
		}
	}

	// Where a player sees the active object NAME through the camera that shows it; null (and said so) when off screen.
	Vector3? ScreenPoint(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go != null && !Animation.OutOfView(go.transform))
		{
			Transform t = go.transform;
			// The camera is the nearest ancestor with a Camera component, the object itself
			// included. Objects under no camera use Camera.main.
			while (t != null && t.GetComponent<Camera>() == null)
				t = t.parent;
			Camera cam = t != null ? t.GetComponent<Camera>() : Camera.main;
			Vector3 v = cam.WorldToViewportPoint(go.transform.position);
			// Behind the camera (z <= 0) or outside 0..1 counts as off screen. For example,
			// viewport (0.25, 0.5) on an 800 by 600 screen gives (200, 300, 0).
			if (v.z > 0 && v.x >= 0 && v.x <= 1 && v.y >= 0 && v.y <= 1)
				return new Vector3(v.x * Screen.width, v.y * Screen.height, 0);
		}
		Console.WriteLine(name + " is not on screen.");
		return null;
	}

	// With the button held the mouse is dragged there over half a second, else it jumps.
	bool held;

	void MoveMouse(Vector3 to)
	{
		Vector3 from = Input.mousePosition;
		// Held, there are 25 one-frame steps, the last landing exactly on the target since i/steps
		// reaches 1. Otherwise one step jumps there.
		int steps = held ? 25 : 1;
		for (int i = 1; i <= steps; i++)
		{
			// Interpolates from where the mouse was when the move began, not from the previous
			// step.
			Input.mousePosition = Vector3.Lerp(from, to, (float)i / steps);
			Engine.Step(FrameTime);
		}
	}

	void Press(bool down)
	{
		// Held is set before the step, so a move after a press drags and a move after a release
		// jumps.
		held = down;
		Input.SetMouseButton(down);
		Engine.Step(FrameTime);
	}

	void Widget<T>(string name, Action<T> set) where T : Component
	{
		GameObject go = GameObject.Find(name);
		// Refused when no active object has the name, when it lacks a T component, or when it is
		// out of view.
		if (go == null || go.GetComponent<T>() == null || Animation.OutOfView(go.transform))
			Console.WriteLine(name + " is not on screen.");
		else
		{
			set(go.GetComponent<T>());
			// The value is set, and delivered by the widget, before this step runs.
			Engine.Step(FrameTime);
		}
	}

	////

	// path, tag, components, position, label text or sprite name
	void Create(string[] f)
	{
		string path = f[0];
		int slash = path.LastIndexOf('/');
		GameObject go = new GameObject(path.Substring(slash + 1));
		// A path without a slash is a root. Otherwise its parent's path must already be in byPath.
		GameObject parent = slash < 0 ? null : byPath[path.Substring(0, slash)];
		if (parent != null)
			go.transform.parent = parent.transform;
		// A tag of - means the object keeps no tag.
		if (f[1] != "-")
			go.tag = f[1];
		byPath[path] = go;
		if (!byName.ContainsKey(go.name))
			byName[go.name] = go;

		// Tokens are applied in the order listed. Ortho, item, actions and send read components
		// added by earlier tokens, so they must follow the tokens that add Camera, Hotspot or the
		// value widget.
		foreach (string token in f[2].Split(' '))
			AddComponent(go, token);
		// A fifth field names the sprite when the object has a UISprite; otherwise it becomes the
		// text of its UILabel.
		if (f.Length > 4 && go.GetComponent<UISprite>() != null)
			go.GetComponent<UISprite>().spriteName = f[4];
		else if (f.Length > 4)
			go.GetComponent<UILabel>().text = f[4];
		// Position comes last, because Layout reads the tag, the BoxCollider and the siblings
		// created so far, this object already among them.
		go.transform.localPosition = f[3] == "-" ? Layout(go, parent) : Vector(f[3]);
	}

	/// <summary>
	/// Type names from scene.txt are searched in the assemblies of Main, UILabel and GameObject, in
	/// that order; the first type with that simple name wins.
	/// </summary>
	static readonly Assembly[] assemblies = { typeof(Main).Assembly, typeof(UILabel).Assembly, typeof(GameObject).Assembly };

	void AddComponent(GameObject go, string token)
	{
		// A token is name or name=value; the value may itself contain =.
		string[] kv = token.Split('=', 2);
		string value = kv.Length > 1 ? kv[1] : null;
		switch (kv[0])
		{
			case "-":
				break;
			case "box":
				// For example, box=0.5,0.2 gets a depth of 0.01. Without a value, overlays get 3
				// by 2.7 and other objects 0.3 by 0.3.
				go.AddComponent<BoxCollider>().size = value != null ? Vector(value + ",0.01")
					: go.tag == "Overlay" ? new Vector3(3.0f, 2.7f, 0.01f) : new Vector3(0.3f, 0.3f, 0.01f);
				break;
			case "anim":
				Animation a = go.AddComponent<Animation>();
				// Each comma-separated clip is name:length, optionally followed by :view, which
				// sets the third argument to true.
				foreach (string[] clip in value.Split(',').Select(c => c.Split(':')))
					a.AddClip(clip[0], float.Parse(clip[1], CultureInfo.InvariantCulture), clip.Length > 2 && clip[2] == "view");
				break;
			case "inactive":
				go.active = false;
				break;
			case "ortho":
				go.GetComponent<Camera>().orthographic = true;
				go.GetComponent<Camera>().orthographicSize = value != null ? float.Parse(value, CultureInfo.InvariantCulture) : 1f;
				break;
			case "item":
				// Item reads the Hotspot component that an earlier token added.
				go.GetComponent<Hotspot>().item = int.Parse(value);
				break;
			case "actions":
				// Every public bool field of Hotspot except showAtHotspotDisplay is set true if
				// listed and false otherwise, so the lookAt and use defaults are cleared unless
				// named.
				foreach (FieldInfo action in typeof(Hotspot).GetFields().Where(f => f.FieldType == typeof(bool) && f.Name != "showAtHotspotDisplay"))
					action.SetValue(go.GetComponent<Hotspot>(), value.Split(',').Contains(action.Name));
				break;
			case "click":
				UIButtonMessage button = go.AddComponent<UIButtonMessage>();
				// For click=Receiver.Method, the method name is set now and the receiver later
				// through links and byName.
				button.functionName = value.Split('.')[1];
				links.Add(() => button.target = byName[value.Split('.')[0]]);
				break;
			case "send":
				UIValueWidget widget = go.GetComponent<UIValueWidget>();
				widget.functionName = value.Split('.')[1];
				links.Add(() => widget.eventReceiver = byName[value.Split('.')[0]]);
				break;
			default:
				// Any other token is a type name; First throws if no assembly has that type.
				go.AddComponent(assemblies.SelectMany(asm => asm.GetTypes()).First(t => t.Name == kv[0]));
				break;
		}
	}

	// Pages lie on the left (odd) or right (even) half of the book; a page's scenes in two columns and three rows;
	// a scene's clickable objects in a grid of four columns inside it, behind its overlay.
	static Vector3 Layout(GameObject go, GameObject parent)
	{
		// Page3 is odd and goes to x -3.3; Page4 goes to 3.3.
		if (go.name.StartsWith("Page") && parent != null && parent.name == "Book")
			return new Vector3(int.Parse(go.name.Substring(4)) % 2 == 1 ? -3.3f : 3.3f, 0, 0);
		if (go.tag == "Overlay")
		{
			// K is this overlay's index among overlay siblings so far. The third overlay has k=2:
			// x -1.55, y 2.8 - 2.8 * 1 = 0.
			int k = Siblings(go).Count(s => s.tag == "Overlay") - 1;
			return new Vector3(k % 2 == 0 ? -1.55f : 1.55f, 2.8f - 2.8f * (k / 2), -0.1f);
		}
		if (parent != null && parent.tag == "Overlay")
		{
			if (go.GetComponent<BoxCollider>() == null)
				return new Vector3(0, 0, 0.1f);
			int i = Siblings(go).Count(s => s.GetComponent<BoxCollider>() != null) - 1;
			// The i-th collider child sits in column i % 4, row i / 4. For example, i=5 gives x
			// -1.1 + 0.733 = -0.367 and y 1.0 - 0.5 = 0.5.
			return new Vector3(-1.1f + 0.733f * (i % 4), 1.0f - 0.5f * (i / 4), 0.1f);
		}
		return new Vector3();
	}

	/// <summary>
	/// Includes go itself, and needs a parent.
	/// </summary>
	static IEnumerable<GameObject> Siblings(GameObject go) { return Children(go.transform.parent.gameObject); }

	static Vector3 Vector(string xyz)
	{
		// Expects at least three comma-separated numbers; any beyond the third are ignored.
		float[] v = xyz.Split(',').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
		return new Vector3(v[0], v[1], v[2]);
	}

	////

	GameObject O(string name) { return byName[name]; }

	/// <summary>
	/// These lookups all go through byName, so they see the first object created under each name.
	/// </summary>
	T C<T>(string name) where T : Component { return byName[name].GetComponent<T>(); }

	GameObject[] Os(params string[] names) { return names.Select(O).ToArray(); }

	/// <summary>
	/// Direct children only, in transform order.
	/// </summary>
	static GameObject[] Children(GameObject go) { return go.transform.Cast<Transform>().Select(t => t.gameObject).ToArray(); }

	GameObject[] Children(string name) { return Children(O(name)); }

	// The inspector fields, as the scene held them.
	void Wire()
	{
		// Wire only assigns fields, so it must run after every object, component and link exists.
		// Most controllers sit on MainCamera.
		GameObject camera = O("MainCamera");
		Main c = camera.GetComponent<Main>();
		Interface gui = camera.GetComponent<Interface>();
		PanelControl panel = camera.GetComponent<PanelControl>();
		ItemScript itemScript = camera.GetComponent<ItemScript>();
		LoadSave loadsave = camera.GetComponent<LoadSave>();
		Texts texts = camera.GetComponent<Texts>();
		SoundControl sound = C<SoundControl>("AmbientSound");
		Camera guiCam = C<Camera>("GuiCamera");
		// The children of Items, in order; their positions in itemArray are the indices
		// Hotspot.item uses.
		string[] items = Children("Items").Select(i => i.name).ToArray();

		c.rm = C<RingMenu>("RingMenu");
		c.bubble = C<Bubbles>("Bubbles");
		c.guiControl = gui;
		c.itemScript = itemScript;
		c.panel = panel;
		c.camControl = camera.GetComponent<CameraControl>();
		c.sound = sound;
		c.buttonCam = C<Camera>("ButtonCamera");
		c.guiCam = guiCam;
		c.dialog = C<Dialog>("Dialog");
		c.loadsave = loadsave;
		c.actionHandling = texts;
		c.ambientSound = O("AmbientSound");
		c.fadeBlack = C<UISprite>("FadeBlack");
		c.loca = C<UILocalize>("BubbleText");
		c.locaNarrator = C<UILocalize>("NarratorText");
		c.languageList = C<UIPopupList>("LanguageList");
		c.mouseCursor = C<MouseCursorScript>("MouseCursor");
		c.ringMenu = O("RingMenu");
		c.bubbleObject = O("SpeechBubble");
		c.items = O("InventoryItems");
		c.hookContent = O("MGHook");
		c.familySarahDead = C<UISprite>("FamilySarahDead");
		c.familyDannyDead = C<UISprite>("FamilyDannyDead");
		c.clip = O("PaperClip");
		c.usedLanguage = "German";
		c.valueNameArray = new List<string>();
		c.valueContentArray = new List<int>();

		gui.c = c;
		gui.panel = panel;
		gui.itemScript = itemScript;
		gui.loadsave = loadsave;
		gui.sound = sound;
		gui.btnInventory = O("InventoryButton");
		gui.btnInventoryCollider = O("InventoryButtonCollider");
		gui.menuCollider = O("MenuCollider");
		gui.familyPortrait = O("FamilyPortrait");
		gui.calendarBG = O("CalendarBG");
		gui.calendarTexts = O("CalendarTexts");
		gui.calendarNote = O("CalendarNote");
		gui.calendarOptions = O("CalendarOptions");
		gui.calendarQuestion = O("CalendarQuestion");
		gui.calendarClose = O("CalendarClose");
		gui.inventoryItems = O("InventoryItems");
		gui.paperClip = O("CalendarClip");
		gui.btnHotspot = O("HotspotButton");
		gui.btnHotspotCollider = O("HotspotButtonCollider");
		gui.specialHotspots = Os("PaperClip", "Hotspot_53_EP_Granny", "Hotspot_53_EP_Trucker",
			"Hotspot_13_MG4_Valve1", "Hotspot_13_MG4_Valve2", "Hotspot_13_MG4_Valve3", "Hotspot_13_MG4_Valve4", "Hotspot_13_MG4_Quit",
			"Hotspot_15_EP_Quit", "Hotspot_21_EP_QuitMG1",
			"SteeringWheel", "HS_Forward", "HS_Signal", "HS_SW_Left", "HS_SW_Right", "SpeedNeedle", "Speedometer",
			"Hotspot_12_MG_Left", "Hotspot_12_MG_Right", "Hotspot_12_MG_Center", "Hotspot_12_MG_Quit");
		gui.optionSlider = Os("SliderMusic", "SliderEffects", "SliderAmbience", "SliderBubble", "CheckRing");
		gui.optionLabels = new[] { "ButtonMenuSave", "ButtonMenuLoad", "ButtonMenuNew", "ButtonMenuOptions", "ButtonMenuQuit", "ButtonPaperNoteQuit" };
		gui.questionLabel = C<UILabel>("QuestionLabel");
		gui.calendarEntryLabels = Children("CalendarTexts").Select(l => l.GetComponent<UILabel>()).ToArray();

		panel.c = c;
		panel.guiControl = gui;
		panel.sound = sound;
		panel.actionHandling = texts;
		panel.comicRoot = O("Book");
		// SoundControl.PlayMusic takes the number after Page from a scene's parent name to index
		// pageThemes, which holds eight clips to match.
		panel.page = Os("Page0", "Page1", "Page2", "Page3", "Page4", "Page5", "Page6", "Page7");
		panel.fold = Os("Fold0", "Fold1", "Fold2", "Fold3");
		panel.pageTurnSingleTime = 0.5f;
		panel.pageTurnMultipleTime = 0.3f;

		itemScript.c = c;
		itemScript.guiCam = guiCam;
		itemScript.itemArray = Os(items);
		loadsave.dataGame = texts;
		loadsave.guiTextLabel = C<UILabel>("GuiText");
		texts.c = c;
		texts.sound = sound;
		texts.dialog = c.dialog;
		c.camControl.c = c;

		RingMenu ring = c.rm;
		ring.c = c;
		ring.buttonLookAt = O("Ring_LookAt");
		ring.buttonUse = O("Ring_Use");
		ring.buttonPickup = O("Ring_Pickup");
		ring.buttonTalkTo = O("Ring_TalkTo");
		ring.buttonTimeTravel = O("Ring_TimeTravel");
		ring.buttonWalkTo = O("Ring_WalkTo");
		ring.buttonItem = O("Ring_Item");
		// Each child X of Items needs objects named Item_X and Ring_X.
		foreach (string item in items)
		{
			C<Item>(item).itemObject = O("Item_" + item);
			C<Item>(item).ringObject = O("Ring_" + item);
		}

		c.bubble.c = c;
		c.bubble.speechBubble = O("SpeechBubble");
		c.bubble.bubbleText = C<UILabel>("BubbleText");
		c.bubble.narratorBubble = O("NarratorBubble");
		c.bubble.narratorText = C<UILabel>("NarratorText");
		c.dialog.c = c;
		c.dialog.charPanelLeft = Os("CharPanelLeft");
		c.dialog.charPanelRight = Os("CharPanelRight");
		c.mouseCursor.cursorType = Children("MouseCursor").Select(s => s.GetComponent<UISprite>()).ToArray();
		c.mouseCursor.CursorCam = C<Camera>("CursorCamera");

		sound.mainTheme = C<AudioSource>("MusicSource");
		sound.mainTheme.clip = new AudioClip("MainTheme");
		sound.audioSource = C<AudioSource>("EffectsSource");
		sound.ambienceSource = C<AudioSource>("AmbienceSource");
		// 75 numbered effects, so PlaySFX accepts 0 to 74.
		sound.sfx = Enumerable.Range(0, 75).Select(i => new AudioClip("SFX_" + i)).ToArray();
		sound.pageThemes = Enumerable.Range(0, 8).Select(i => new AudioClip("Theme_Page" + i)).ToArray();
		// Every single AudioClip field gets a clip named after the field. The array fields are of
		// another type and keep the arrays set above.
		foreach (FieldInfo clip in typeof(SoundControl).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			clip.SetValue(sound, new AudioClip(clip.Name));

		// One clip per scene, named Ambience_ plus the scene name, which is how
		// SoundControl.PlayAmbient finds it.
		List<AudioClip> ambience = new List<AudioClip>();
		foreach (GameObject page in panel.page)
		{
			Page p = page.GetComponent<Page>();
			// A page's scenes are its children tagged Overlay.
			GameObject[] scenes = Children(page).Where(s => s.tag == "Overlay").ToArray();
			// Pages without a Page component still have their scenes wired below.
			if (p != null)
			{
				p.c = c;
				p.scenes = scenes;
				p.pageSpecialContent = new GameObject[0];
			}
			foreach (GameObject scene in scenes)
			{
				// The children without a collider become sceneContent; children with one are left
				// to Scene.SetHotspot, which finds them by name.
				scene.GetComponent<Scene>().sceneContent = Children(scene).Where(o => o.GetComponent<BoxCollider>() == null).ToArray();
				// Each scene is its own time-travel spot.
				scene.GetComponent<Scene>().spotTimeTravel = scene;
				ambience.Add(new AudioClip("Ambience_" + scene.name));
			}
		}
		sound.ambience = ambience.ToArray();
		// Page2 and Page5 replace the empty special content given above.
		C<Page>("Page2").speedIndicator = O("Speedometer");
		C<Page>("Page2").pageSpecialContent = Os("SteeringWheel", "HS_Forward", "HS_Signal", "HS_SW_Left", "HS_SW_Right", "SpeedNeedle");
		C<Page>("Page5").pageSpecialContent = Os("Hotspot_53_EP_Granny", "Hotspot_53_EP_Trucker");

		camera.GetComponent<Camera>().fieldOfView = 60f;
	}
}
