using UnityEngine;

public class calneniaDelaySound : MonoBehaviour 
{
	public	float		delayTime;
	private	bool		flag	= true;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if( flag == true )
		{
			// The delay is checked before it is reduced, so a delay already below zero plays on
			// the first frame. The sound plays only once.
			if( delayTime < 0 )
			{
				gameObject.audio.Play();
				flag	= false;
			}
			else
			{
				delayTime -= Time.deltaTime;
			}
		}
	}
}
