using UnityEngine;
using System.Collections;

// The speech bubble and the narrator's box.
public class Bubbles : MonoBehaviour
{
	public Main c;
	
	public GameObject speechBubble;
	public UILabel bubbleText;
	public GameObject narratorBubble;
	public UILabel narratorText;
	
	// Where the bubble points to, in viewport coordinates of the main camera.
	[HideInInspector] public Vector2 bubblePosition = new Vector2(0.5f, 0.5f);
	
	// 0 = no bubble, 1 = a bubble waits to be clicked away, 2 = the player clicked (set by Main).
	[HideInInspector] public int isSpeechbubbleThere = 0;
	
	// Seconds a bubble stays per character (options: 0.04, 0.08); bubbleTimeInfinite = until clicked.
	public float bubbleTime = 0.08f;
	public bool bubbleTimeInfinite = false;
	
	void Start()
	{
		speechBubble.SetActiveRecursively(false);
		narratorBubble.SetActiveRecursively(false);
	}
	
	// bubbleType: Speech, Left, Think, ThinkLeft, Shout or ShoutLeft.
	public IEnumerator ShowSpeechBubble(string text, string bubbleType, string character)
	{
		Vector3 pos = c.guiCam.ViewportToWorldPoint(new Vector3(bubblePosition.x, bubblePosition.y, 0f));
		speechBubble.transform.position = new Vector3(pos.x, pos.y, speechBubble.transform.position.z);
		
		speechBubble.SetActiveRecursively(true);
		speechBubble.GetComponent<UISprite>().spriteName = "Bubble" + bubbleType;
		bubbleText.text = text;
		
		isSpeechbubbleThere = 1;
		
		float timeLeft = 1.0f + text.Length * bubbleTime;
		
		while (isSpeechbubbleThere == 1 && (bubbleTimeInfinite || timeLeft > 0))
		{
			timeLeft -= Time.deltaTime;
			yield return null;
		}
		
		speechBubble.SetActiveRecursively(false);
		isSpeechbubbleThere = 0;
	}
	
	public IEnumerator ShowNarratorBubble(GameObject scene, string text)
	{
		narratorText.text = text;
		narratorBubble.SetActiveRecursively(true);
		
		yield return null;
	}
	
	public void HideNarratorBubble()
	{
		narratorBubble.SetActiveRecursively(false);
	}
}
