using UnityEngine;

public class CalneniaTapToSkip : MonoBehaviour 
{
	public	string	nextScene;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Reacts on release of the first touch or left click anywhere on the screen.
		if( Input.GetMouseButtonUp ( 0 ) )
		{
			Application.LoadLevel( nextScene );
		}
	}
}
