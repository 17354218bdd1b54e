/*
 * Plays the opening once: Awake jumps straight to nextSceneName when the opening flag is 1, and
 * TapScreen saves that flag, starts the wipe and loads the next scene 0.333 s later.
 */
using UnityEngine;
using System.Collections;

public class OpeningManager : MonoBehaviour {

	public Animation wipeAnim;
	public string wipeAnimName;
	public string nextSceneName;

	private int flag;
	// Use this for initialization
	void Awake () 
	{
		if(PlayerPrefs.GetInt("opening",0) == 1)
		{
			Application.LoadLevel(nextSceneName);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void TapScreen()
	{
		wipeAnim.Play(wipeAnimName);
		StartCoroutine("EndOpening");
		PlayerPrefs.SetInt("opening",1);
	}

	IEnumerator EndOpening()
	{
		yield return new WaitForSeconds(0.333f);
		Application.LoadLevel(nextSceneName);
	}
}
