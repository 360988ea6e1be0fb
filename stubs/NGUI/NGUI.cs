// Plain stand-in for NGUI 2: widgets, localization, and the delivery of clicks and value changes to the game's methods.
// The renderer's part: a widget that a player can see prints one line whenever it shows or changes: a label
// "[LabelName] text" ("text (greyed)" when faint), a sprite with a name "[ObjectName] spriteName" unless it is clear or
// holds a label.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
	public int depth;

	public float alpha { get { return color.a; } set { color.a = value; } }

	string shown;
	int shownFrame = -1;

	// What a player sees of the widget now; nothing for a blank one.
	protected virtual string Line() { return null; }

	// Runs only while the widget is enabled on an active object; out of view it shows nothing.
	protected void LateUpdate()
	{
		string line = Line();
		if (!string.IsNullOrWhiteSpace(line) && Animation.OutOfView(transform))
			return;
		if (line != shown || shownFrame != Time.frameCount - 1)
		{
			if (!string.IsNullOrWhiteSpace(line))
				Console.WriteLine("[" + name + "] " + line);
			shown = line;
		}
		shownFrame = Time.frameCount;
	}
}

public class UIAtlas : MonoBehaviour { }

public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName;

	// A sprite that holds a label (a bubble) shows through its label's line.
	protected override string Line()
	{
		if (string.IsNullOrEmpty(spriteName) || alpha <= 0)
			return null;
		foreach (Transform child in transform)
		{
			if (child.GetComponent<UILabel>() != null)
				return null;
		}
		return spriteName;
	}
}

public class UISlicedSprite : UISprite { }

public class UILabel : UIWidget
{
	public string text = "";

	protected override string Line() { return alpha < 0.5f && !string.IsNullOrWhiteSpace(text) ? text + " (greyed)" : text; }
}

public class UILocalize : MonoBehaviour
{
	public string key;
}

// Delivers a change to eventReceiver's method functionName, as NGUI 2 does.
public class UIValueWidget : MonoBehaviour
{
	public GameObject eventReceiver;
	public string functionName;

	protected void Deliver(object value)
	{
		if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
			eventReceiver.SendMessage(functionName, value, SendMessageOptions.DontRequireReceiver);
	}
}

public class UISlider : UIValueWidget
{
	float value;

	public float sliderValue
	{
		get { return value; }
		set
		{
			float v = Math.Clamp(value, 0f, 1f);
			if (v != this.value)
			{
				this.value = v;
				Deliver(v);
			}
		}
	}
}

public class UICheckbox : UIValueWidget
{
	bool value;

	public bool isChecked
	{
		get { return value; }
		set
		{
			if (value != this.value)
			{
				this.value = value;
				Deliver(value);
			}
		}
	}

	void OnClick() { isChecked = !isChecked; }
}

public class UIPopupList : UIValueWidget
{
	string value;

	public string selection
	{
		get { return value; }
		set
		{
			if (value != this.value)
			{
				this.value = value;
				Deliver(value);
			}
		}
	}
}

// On a camera: a press and release on the same object under the mouse sends it OnClick.
public class UICamera : MonoBehaviour
{
	GameObject pressed;

	GameObject Hovered()
	{
		RaycastHit hit;
		return Physics.Raycast(GetComponent<Camera>().ScreenPointToRay(Input.mousePosition), out hit, 5000f) ? hit.collider.gameObject : null;
	}

	void Update()
	{
		if (Input.GetMouseButtonDown(0))
			pressed = Hovered();
		if (Input.GetMouseButtonUp(0))
		{
			GameObject released = Hovered();
			if (pressed != null && released == pressed)
				pressed.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
			pressed = null;
		}
	}
}

// On a button: forwards its click to the target's method.
public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick() { target.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver); }
}

// The texts of the current language: one "key = value" line each in Localization/<language>.txt beside the program.
public class Localization
{
	static Localization current;
	readonly Dictionary<string, string> values = new Dictionary<string, string>();

	public static Localization instance { get { return current ?? (current = new Localization("German")); } }

	Localization(string language)
	{
		foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Localization", language + ".txt")))
		{
			int eq = line.IndexOf(" = ");
			if (eq > 0)
				values[line.Substring(0, eq)] = line.Substring(eq + 3);
		}
	}

	public string Get(string key) { return values.TryGetValue(key, out string value) ? value : key; }
}
