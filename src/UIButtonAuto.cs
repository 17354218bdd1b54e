/*
 * Forwards setTime to the AutoClickManager found by name; Auto relies on Start having run.
 */
using UnityEngine;

public class UIButtonAuto : MonoBehaviour {
	
	public int setTime;

	private AutoClickManager manager;
	// Use this for initialization
	void Start () {
		manager = GameObject.Find("AutoClickManager").GetComponent<AutoClickManager>();
	}
	
	public void Auto()
	{
		manager.SetAutoClick(setTime);
	}
}
