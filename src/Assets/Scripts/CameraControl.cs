using UnityEngine;
using System.Collections;

// On the main camera: flies between the whole book, a page (the map) and a scene.
public class CameraControl : MonoBehaviour
{
	[HideInInspector] public bool inCameraScroll = false;
	
	public Main c;
	
	// Distances of the camera: the whole book, and a scene that fills the view.
	public float comicDistance = -30f;
	public float sceneDistance = -4f;
	public float mapDistance = -12f;
	public float moveTime = 1.0f;
	
	// A new move ends the one before.
	private int currentMove = 0;
	
	public IEnumerator ZoomToComic(bool state)
	{
		Vector3 from = transform.position;
		
		if (state)
		{
			yield return StartCoroutine(Move(from, new Vector3(c.panel.comicRoot.transform.position.x, c.panel.comicRoot.transform.position.y, comicDistance), moveTime));
		}
		else
		{
			Vector3 page = PageCenter();
			
			yield return StartCoroutine(Move(from, new Vector3(page.x, page.y, mapDistance), moveTime));
		}
	}
	
	public IEnumerator ZoomToMap(float z)
	{
		Vector3 page = PageCenter();
		
		yield return StartCoroutine(Move(transform.position, new Vector3(page.x, page.y, z), moveTime));
	}
	
	// Entering a scene closes the map.
	public IEnumerator CameraMoveToScene(GameObject sceneOverlay)
	{
		// The map counts as closed from the start of the flight.
		c.guiControl.menuMapOpen = 0;
		
		yield return StartCoroutine(Move(transform.position, new Vector3(sceneOverlay.transform.position.x, sceneOverlay.transform.position.y, sceneDistance), moveTime));
	}
	
	public IEnumerator MoveCamera(Vector3 from, Vector3 to, float time)
	{
		yield return StartCoroutine(Move(from, new Vector3(to.x, to.y, from.z), time));
	}
	
	public IEnumerator MoveCutsceneCamera(Vector3 from, Vector3 to, float time)
	{
		yield return StartCoroutine(Move(from, to, time));
	}
	
	private Vector3 PageCenter()
	{
		GameObject page = GameObject.Find(c.GetCurrentPage());
		
		// If no object has the current page's name, the camera keeps its own x and y.
		return page != null ? page.transform.position : transform.position;
	}
	
	private IEnumerator Move(Vector3 from, Vector3 to, float time)
	{
		// Each call takes a new ticket. Once a later Move bumps currentMove, this loop quits and
		// leaves the position and inCameraScroll to the newer move.
		int move = ++currentMove;
		inCameraScroll = true;
		
		for (float t = 0; t < 1.0f && move == currentMove; t += Time.deltaTime / time)
		{
			transform.position = Vector3.Lerp(from, to, t);
			yield return null;
		}
		
		if (move == currentMove)
		{
			// The loop ends with t still below 1, so the camera is snapped onto the exact target
			// here.
			transform.position = to;
			inCameraScroll = false;
		}
	}
}
