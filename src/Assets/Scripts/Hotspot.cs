using UnityEngine;

// On each hotspot (tag "Hotspot"): what the ring menu offers for it.
public class Hotspot : MonoBehaviour
{
	public bool showAtHotspotDisplay = true;
	
	public bool lookAt = true;
	public bool use = true;
	public bool pickup = false;
	public bool talkTo = false;
	public bool timeTravel = false;
	public bool walkTo = false;
	
	// Index of the item (ItemScript.itemArray) this hotspot takes, -1 = none.
	public int item = -1;
	
	void ChangeItem(int index)
	{
		item = index;
	}
	
	void ChangeLookAt(bool state)
	{
		lookAt = state;
	}
	
	void ChangeUse(bool state)
	{
		use = state;
	}
	
	void ChangePickup(bool state)
	{
		pickup = state;
	}
	
	void ChangeTalkTo(bool state)
	{
		talkTo = state;
	}
	
	void ChangeTimeTravel(bool state)
	{
		timeTravel = state;
	}
	
	void ChangeWalkTo(bool state)
	{
		walkTo = state;
	}
}
