/*
 * Draws a sprite-based mouse cursor that follows the pointer each frame and shows one of five
 * sprites picked by a mode string.
 */
using UnityEngine;

public class MouseCursorScript : MonoBehaviour {
	/// <summary>
	/// Needs at least five entries: 0 default, 1 Hotspot, 2 SceneChange, 3 Wait, 4 Ring; fewer
	/// throws on index.
	/// </summary>
	public UISprite[] cursorType;
	public Camera CursorCam;
	public Ray ray;
	public RaycastHit hit;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Input.mousePosition is in screen pixels, so the sprite follows the pointer only when
		// parent local units match screen pixels.
		transform.localPosition = Input.mousePosition;
	}

	/// <summary>
	/// Enables at most one sprite, so modes never overlap.
	/// </summary>
	public void ChangeCursor(string cursorHotspot){
		if (cursorHotspot== "Hotspot"){
			cursorType[0].enabled=false;
			cursorType[1].enabled=true;
			cursorType[2].enabled=false;
			cursorType[3].enabled=false;
			cursorType[4].enabled=false;
		}else if (cursorHotspot== "SceneChange"){
			cursorType[0].enabled=false;
			cursorType[1].enabled=false;
			cursorType[2].enabled=true;
			cursorType[3].enabled=false;
			cursorType[4].enabled=false;
		}else if (cursorHotspot== "Wait"){
			cursorType[0].enabled=false;
			cursorType[1].enabled=false;
			cursorType[2].enabled=false;
			cursorType[3].enabled=true;
			cursorType[4].enabled=false;
		}else if (cursorHotspot== "Off"){
			cursorType[0].enabled=false;
			cursorType[1].enabled=false;
			cursorType[2].enabled=false;
			cursorType[3].enabled=false;
			cursorType[4].enabled=false;
		}else if (cursorHotspot== "Ring"){
			cursorType[0].enabled=false;
			cursorType[1].enabled=false;
			cursorType[2].enabled=false;
			cursorType[3].enabled=false;
			cursorType[4].enabled=true;
		}else{
			cursorType[0].enabled=true;
			cursorType[1].enabled=false;
			cursorType[2].enabled=false;
			cursorType[3].enabled=false;
			cursorType[4].enabled=false;
		}

	}
}
