using UnityEngine;
using System.Collections;

// On each scene overlay (tag "Overlay"): the scene's state, its content objects and hotspots, and the overlay over the panel.
public class Scene : MonoBehaviour
{
	public bool visible = false;
	public bool activated = false;
	
	// Backgrounds, characters, objects and speaker markers of this scene, switched by name.
	public GameObject[] sceneContent;
	
	// Where the camera flies to on a time travel from this scene.
	public GameObject spotTimeTravel;
	
	public float fadeTime = 0.5f;
	
	////
	
	void ActivateObject(string objName)
	{
		GameObject obj = GetContent(objName);
		
		if (obj != null)
		{
			SetContent(obj, true);
			StartCoroutine(FadeContent(obj, 0f, 1f));
		}
	}
	
	void ActivateObjectInstant(string objName)
	{
		GameObject obj = GetContent(objName);
		
		if (obj != null)
		{
			SetContent(obj, true);
		}
	}
	
	void DeactivateObject(string objName)
	{
		GameObject obj = GetContent(objName);
		
		if (obj != null && obj.active)
		{
			StartCoroutine(FadeOutContent(obj));
		}
	}
	
	void DeactivateObjectInstant(string objName)
	{
		GameObject obj = GetContent(objName);
		
		if (obj != null)
		{
			SetContent(obj, false);
		}
	}
	
	private GameObject GetContent(string objName)
	{
		foreach (GameObject obj in sceneContent)
		{
			if (obj.name == objName)
			{
				return obj;
			}
		}
		
		Debug.LogWarning(name + " has no object " + objName);
		return null;
	}
	
	// Speaker markers have no sprite: they only need to be active, so that Main can find them.
	private void SetContent(GameObject obj, bool state)
	{
		obj.SetActiveRecursively(state);
		
		if (obj.GetComponent<UISprite>() != null)
		{
			obj.GetComponent<UISprite>().enabled = state;
			obj.GetComponent<UISprite>().alpha = 1f;
		}
	}
	
	private IEnumerator FadeContent(GameObject obj, float from, float to)
	{
		UISprite sprite = obj.GetComponent<UISprite>();
		
		for (float t = 0; sprite != null && t < fadeTime; t += Time.deltaTime)
		{
			sprite.alpha = Blend(from, to, t / fadeTime);
			yield return null;
		}
		
		if (sprite != null)
		{
			sprite.alpha = to;
		}
	}
	
	private IEnumerator FadeOutContent(GameObject obj)
	{
		yield return StartCoroutine(FadeContent(obj, 1f, 0f));
		
		SetContent(obj, false);
	}
	
	private static float Blend(float from, float to, float t)
	{
		return from + (to - from) * t;
	}
	
	////
	
	void ActivateHotspot(string hotspotName)
	{
		SetHotspot(hotspotName, true);
	}
	
	void DeactivateHotspot(string hotspotName)
	{
		SetHotspot(hotspotName, false);
	}
	
	private void SetHotspot(string hotspotName, bool state)
	{
		Transform hotspot = transform.FindChild(hotspotName);
		
		if (hotspot != null)
		{
			hotspot.collider.enabled = state;
		}
		else
		{
			Debug.LogWarning(name + " has no hotspot " + hotspotName);
		}
	}
	
	////
	
	void SceneActivation(bool state)
	{
		activated = state;
	}
	
	void SceneVisibility(bool state)
	{
		visible = state;
	}
	
	void DeactivateScene(bool instant)
	{
		collider.enabled = true;
		ShowScene(true);
	}
	
	// The overlay over the panel: there for a hidden scene, gone for the active one, half there for a visible one.
	void ShowScene(bool overlayThere)
	{
		SetOverlay(overlayThere ? 1f : 0f);
	}
	
	void BlinkScene(GameObject sceneOverlay)
	{
		SetOverlay(0f);
	}
	
	void FadeScene(GameObject sceneOverlay)
	{
		SetOverlay(visible ? 0.5f : 1f);
	}
	
	private void SetOverlay(float alpha)
	{
		if (GetComponent<UISprite>() != null)
		{
			GetComponent<UISprite>().alpha = alpha;
		}
	}
}
