/*
 * Tracks inventory items kept as game objects in itemArray, matched by object name. Acquiring,
 * losing or clearing an item sets the hasItem flag on its Item component through the Availability
 * message. It also mirrors that state in Main's value store under "UI_Item" plus the name, as 1 or
 * 0. LoadItems copies those stored values back into the flags. The lookups return the first name
 * match, while the setters act on every match.
 */
using UnityEngine;

public class ItemScript : MonoBehaviour
{
	public GameObject[] itemArray;
	public Camera guiCam;
	public Main c;
	    
    public void AcquireItem(string itemName)
    {
    	foreach(GameObject thisObject in itemArray)
    	{
    		if(thisObject.name==itemName)
    		{
    				Debug.Log("--- Acquired "+thisObject);
    				// Each matching object is switched active for the message and then inactive
    				// again, so it ends inactive even if it started active.
    				thisObject.active=true;
					thisObject.SendMessage("Availability",true,SendMessageOptions.DontRequireReceiver);
					c.SetValue("UI_Item"+thisObject.name,1);
					thisObject.active=false;

    		}
    	}
    }
    
    public void OustItem(string itemName)
    {
    	foreach(GameObject thisObject in itemArray)
    	{
    		if(thisObject.name==itemName)
    		{
    				Debug.Log("--- Lost "+thisObject);
    				thisObject.active=true;
					thisObject.SendMessage("Availability",false,SendMessageOptions.DontRequireReceiver);
					c.SetValue("UI_Item"+thisObject.name,0);
					thisObject.active=false;

    		}
    	}
    }
    
    public GameObject GetItemObject(string itemName)
    {
    		foreach(GameObject thisObject in itemArray)
    	{
    		// Every object visited, matching or not, ends inactive; a name that matches nothing
    		// visits all and returns null.
    		thisObject.active=true;
    		if(thisObject.name==itemName)
    		{
    			thisObject.active=false;
    			return thisObject.GetComponent<Item>().itemObject;
    		}
    		thisObject.active=false;
    	}
    	return null;
    }
    
    public bool HasItem(string itemName)
    {
    	for(int i=0;i<itemArray.Length;i++)
    	{
    		itemArray[i].active=true;
    		if(itemArray[i].name==itemName)
    		{
    			itemArray[i].active=false;
    			return itemArray[i].GetComponent<Item>().hasItem;
    		}
    		itemArray[i].active=false;

    	}
    	 return false;
    }

    
    public void LoadItems()
    {
    	foreach(GameObject thisObject in itemArray)
    	{
    		thisObject.active=true;
    		// Any stored value other than exactly 1 clears the flag.
    		if(c.GetValue("UI_Item"+thisObject.name)==1)
    		{
				thisObject.SendMessage("Availability",true,SendMessageOptions.DontRequireReceiver);
    		}else{
				thisObject.SendMessage("Availability",false,SendMessageOptions.DontRequireReceiver);
    		}
    		thisObject.active=false;
    	}
    }
    
    public void LooseAllItems()
    {
    	foreach(GameObject thisObject in itemArray)
    	{
    				thisObject.active=true;
					thisObject.SendMessage("Availability",false,SendMessageOptions.DontRequireReceiver);
					c.SetValue("UI_Item"+thisObject.name,0);
					thisObject.active=false;

    	}
    }

}
