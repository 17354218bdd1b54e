using UnityEngine;

public class calneniaBGMPitchSet : MonoBehaviour 
{
	public float newPitch;

	// Use this for initialization
	void Start () 
	{
		// Finds the music object created by calneniaBGMSpawn through its clone name. If there is
		// no music, nothing happens.
		GameObject BGM = GameObject.Find("_BGM(Clone)");
		if( BGM != null )
		{
			AudioSource audioSource = BGM.GetComponent<AudioSource>();
			audioSource.pitch = newPitch;
		}
	}
}
