using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Subclass of GUIAnimSystem; its empty Start and Update add no behaviour.
/// </summary>
public class GEAnimSystem : GUIAnimSystem 
{
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
}
