using UnityEngine;

public class calneniaBGMSpawn : MonoBehaviour 
{
	public	GameObject		bgmObj;

	// Use this for initialization
	void Start () 
	{
		// Spawns the music only once. It survives scene loads, so scenes reached later find the
		// existing "(Clone)" and do not add another.
		if( null == GameObject.Find( "_BGM(Clone)" ) )
		{
			GameObject go = Instantiate( bgmObj ) as GameObject;
			DontDestroyOnLoad( go );
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
