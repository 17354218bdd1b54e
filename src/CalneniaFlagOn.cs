using UnityEngine;

public class CalneniaFlagOn : MonoBehaviour 
{
	public	string		flagName;
	public	int			flagInput		= 0;

	// Use this for initialization
	void Start () 
	{
		// Writes the flag every time this object starts, which overwrites any saved value.
		PlayerPrefs.SetInt( flagName, flagInput );
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
