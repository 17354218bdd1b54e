using UnityEngine;

public class ResetSaveData : MonoBehaviour 
{
	public	string		saveName;
	public	int			startNum;
	// Use this for initialization
	void Start () 
	{
		// Resets this save key to startNum every time the object starts.
		PlayerPrefs.SetInt( saveName, startNum );
	}
}
