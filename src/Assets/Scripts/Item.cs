/*
 * Stores an inventory flag set through Availability, plus two linked object references.
 */
using UnityEngine;

public class Item : MonoBehaviour {
	public GameObject itemObject;
    public GameObject ringObject;
	public bool hasItem = false;

	void Start () 
	{
	
	}
	
	public void Availability(bool isInInventory)
	{
		hasItem=isInInventory;
	}
	
	
}
