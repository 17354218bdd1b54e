/*
 * When debugMode is on, draws two buttons at the bottom left of the screen that set every
 * PlayerPrefs key named in saveData to 1 or to 0.
 */
using UnityEngine;

public class CalneniaFlagDebug : MonoBehaviour 
{
	public	bool	debugMode	= false;
	public	string[]	saveData;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnGUI()
	{
		if( debugMode )
		{
			float	width	= Screen.width;
			float	height	= Screen.height;
			// Each button is a third of the screen wide and 100 pixels high; FULL OPEN sits at the
			// very bottom and FULL CLOSE directly above it.
			if( GUI.Button( new Rect( 0, height - 100, ( width / 3 ), 100 ), "FULL OPEN" ) )
			{
				foreach( string saveName in saveData )
				{
					PlayerPrefs.SetInt( saveName, 1 );
				}
			}
			if( GUI.Button( new Rect( 0, height - 200, ( width / 3 ), 100 ), "FULL CLOSE" ) )
			{
				foreach( string saveName in saveData )
				{
					PlayerPrefs.SetInt( saveName, 0 );
				}
			}
		}
	}
}
