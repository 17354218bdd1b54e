/*
 * Counts delayTime down each frame and activates obj once it drops below zero, then stops
 * counting.
 */
using UnityEngine;

public class calneniaDelayActive : MonoBehaviour 
{
	public	float		delayTime;
	public	GameObject	obj;
	private	bool		flag	= true;

	// Update is called once per frame
	void Update () 
	{
		if( flag == true )
		{
			delayTime -= Time.deltaTime;
			// A delay of 0 fires on the first frame.
			if( delayTime < 0 )
			{
				obj.SetActive( true );
				flag	= false;
			}
		}
	}
}
