using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// A conversation: the answers the player can choose, and the close-ups of the speakers.
public class Dialog : MonoBehaviour
{
	[HideInInspector] public string dialogId;
	
	public Main c;
	
	// [0] is the close-up panel; the characters ("Ben_cellar", "Pater", ...) are its children.
	public GameObject[] charPanelLeft;
	public GameObject[] charPanelRight;
	
	// Distance between two answers, below each other.
	public float answerSpacing = 0.15f;
	
	private List<GameObject> answers = new List<GameObject>();
	private List<int> answerIds = new List<int>();
	
	void Start()
	{
		charPanelLeft[0].SetActiveRecursively(false);
		charPanelRight[0].SetActiveRecursively(false);
	}
	
	// One answer: a label with a collider tagged "Dialog", which guiCam sees.
	public IEnumerator AnswerBubble(string text, int answerId)
	{
		GameObject answer = new GameObject("Answer" + answers.Count);
		answer.tag = "Dialog";
		answer.transform.parent = transform;
		answer.transform.localPosition = new Vector3(0f, -answers.Count * answerSpacing, 0f);
		answer.AddComponent<BoxCollider>().size = new Vector3(1.6f, answerSpacing * 0.9f, 0.01f);
		answer.AddComponent<UILabel>().text = text;
		
		answers.Add(answer);
		answerIds.Add(answerId);
		
		yield return new WaitForSeconds(0.1f);
	}
	
	public void AnswerChosen(RaycastHit hit)
	{
		int index = answers.IndexOf(hit.collider.gameObject);
		
		if (index >= 0)
		{
			int answerId = answerIds[index];
			
			// Further clicks are not answers any more.
			answerIds[index] = -1;
			
			if (answerId >= 0)
			{
				c.StartCoroutine(c.actionHandling.OnDialog(answerId));
			}
		}
	}
	
	public IEnumerator DestroyAnswers()
	{
		foreach (GameObject answer in answers)
		{
			Destroy(answer);
		}
		
		answers.Clear();
		answerIds.Clear();
		
		// The responses are spoken outside the answer mode, so that their bubbles can be clicked away.
		c.inDialog = false;
		
		yield return null;
	}
	
	public void QuitDialog()
	{
		StartCoroutine(DestroyAnswers());
		
		c.HideDialogCharacters(false);
		c.EndCutscene("DialogTalk");
	}
	
	public void ShowCharacterLeft(string charName)
	{
		ShowCharacter(charPanelLeft[0], charName);
	}
	
	public void ShowCharacterRight(string charName)
	{
		ShowCharacter(charPanelRight[0], charName);
	}
	
	private void ShowCharacter(GameObject panel, string charName)
	{
		panel.active = true;
		
		foreach (Transform character in panel.transform)
		{
			character.gameObject.SetActiveRecursively(character.name == charName);
		}
	}
	
	public IEnumerator HideLeftCharacter(bool instant)
	{
		yield return StartCoroutine(HideCharacter(charPanelLeft[0], instant));
	}
	
	public IEnumerator HideRightCharacter(bool instant)
	{
		yield return StartCoroutine(HideCharacter(charPanelRight[0], instant));
	}
	
	private IEnumerator HideCharacter(GameObject panel, bool instant)
	{
		if (!instant)
		{
			yield return new WaitForSeconds(0.3f);
		}
		
		panel.SetActiveRecursively(false);
	}
}
