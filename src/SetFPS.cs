using UnityEngine;

public class SetFPS : MonoBehaviour 
{
	public int fps;

	// Use this for initialization
	void Start () 
	{
		// A value of 0 or less lets the platform use its default frame rate.
		Application.targetFrameRate = fps;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
