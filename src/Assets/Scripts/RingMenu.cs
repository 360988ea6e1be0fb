/*
 * Shows, places and hides the action buttons around a clicked hotspot, and on closing turns the
 * button under the mouse into an action. ShowRingMenu(true, hit) must come first: it stores the
 * hotspot and sets ringMenuOpen. ShowRingMenu(false, ...) does nothing unless that flag is set; it
 * then hides every button, clears the flag and passes the stored hotspot and action to
 * c.actionHandling.OnAction.
 */
using UnityEngine;

// The ring of actions around a hotspot: opened on it, and on closing it starts the action whose button is under the mouse.
public class RingMenu : MonoBehaviour
{
	[HideInInspector] public bool ringMenuOpen = false;
	
	public Main c;
	
	public GameObject buttonLookAt;
	public GameObject buttonUse;
	public GameObject buttonPickup;
	public GameObject buttonTalkTo;
	public GameObject buttonTimeTravel;
	public GameObject buttonWalkTo;
	public GameObject buttonItem;
	
	private GameObject hotspot;
	
	void Start()
	{
		HideButtons();
	}
	
	public void ShowRingMenu(bool show, RaycastHit hotspotHit)
	{
		if (show)
		{
			hotspot = hotspotHit.collider.gameObject;
			Hotspot actions = hotspot.GetComponent<Hotspot>();
			
			HideButtons();
			
			// The hotspot's viewport position under Camera.main is reused in guiCam, so the ring
			// appears over it. The ring keeps its own z.
			Vector3 viewPos = Camera.main.WorldToViewportPoint(hotspot.transform.position);
			Vector3 ringPos = c.guiCam.ViewportToWorldPoint(viewPos);
			transform.position = new Vector3(ringPos.x, ringPos.y, transform.position.z);
			
			buttonLookAt.active = actions.lookAt;
			buttonUse.active = actions.use;
			buttonPickup.active = actions.pickup;
			buttonTalkTo.active = actions.talkTo;
			buttonTimeTravel.active = actions.timeTravel;
			buttonWalkTo.active = actions.walkTo;
			
			// The item button only for the item this hotspot takes, and only when the player has it.
			if (actions.item >= 0 && actions.item < c.itemScript.itemArray.Length)
			{
				Item item = c.itemScript.itemArray[actions.item].GetComponent<Item>();
				
				if (item.hasItem)
				{
					buttonItem.active = true;
					item.ringObject.SetActiveRecursively(true);
				}
			}
			
			ringMenuOpen = true;
		}
		else if (ringMenuOpen)
		{
			string action = null;
			RaycastHit buttonHit;
			
			if (Physics.Raycast(c.guiCam.ScreenPointToRay(Input.mousePosition), out buttonHit, 5000.0f))
			{
				GameObject button = buttonHit.collider.gameObject;
				
				if (button == buttonLookAt)
				{
					action = "look";
				}
				else if (button == buttonItem)
				{
					action = "item";
				}
				else if (button == buttonUse || button == buttonPickup || button == buttonTalkTo || button == buttonTimeTravel || button == buttonWalkTo)
				{
					action = "use";
				}
			}
			
			HideButtons();
			ringMenuOpen = false;
			
			if (action != null)
			{
				c.StartCoroutine(c.actionHandling.OnAction(hotspot, action));
			}
		}
	}
	
	private void HideButtons()
	{
		buttonLookAt.active = false;
		buttonUse.active = false;
		buttonPickup.active = false;
		buttonTalkTo.active = false;
		buttonTimeTravel.active = false;
		buttonWalkTo.active = false;
		buttonItem.active = false;
		
		// Every item's ring icon is hidden as well, so the next opening shows only the item the
		// hotspot takes.
		foreach (GameObject item in c.itemScript.itemArray)
		{
			item.GetComponent<Item>().ringObject.SetActiveRecursively(false);
		}
	}
}
