/*
 * Keeps total playtime: the seconds saved before, read once in Start, plus the rounded Time.time
 * are written on pause and on quit. Since the base never changes, each save overwrites with a
 * fresh sum rather than adding twice.
 */
using UnityEngine;

public class TotalTimeManager : MonoBehaviour {

	private int totalTime = 0;
	// Use this for initialization
	void Start () {
	
		totalTime = PlayerPrefs.GetInt("totalTime",0);
	}
	
	// Update is called once per frame
	void Update () {
	}


	void OnApplicationPause(bool pauseStatus)
	{
		if(pauseStatus)
		{
			Debug.Log("TotalTimeManager: applicationWillResignActive or onPause");
			PlayerPrefs.SetInt("totalTime",totalTime + Mathf.RoundToInt(Time.time));
		}else{
			Debug.Log("TotalTimeManager: applicationDidBecomeActive or onResume");
		}
	}

	void OnApplicationQuit()
	{
		PlayerPrefs.SetInt("totalTime",totalTime + Mathf.RoundToInt(Time.time));
	}
}
