/*
 * Holds references to six game objects; its Start method does nothing.
 */
using UnityEngine;

public class MGHook : MonoBehaviour {
	public GameObject hook;
	public GameObject line;
	
	public GameObject bowl;
	public GameObject saw;
	
	public GameObject oldBowl;
	public GameObject oldSaw;
	
	void Start () 
	{
	
	}
}
