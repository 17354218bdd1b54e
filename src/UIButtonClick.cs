using UnityEngine;

/// <summary>
/// Button that sends one click to the GameManager.
/// </summary>
public class UIButtonClick : MonoBehaviour {

	private GameManager gManager;

	// Use this for initialization
	void Start () {
		gManager = GameObject.Find("GameManager").GetComponent<GameManager>();
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Each press counts as a single click.
	/// </summary>
	public void ClickPlayer()
	{
		gManager.SetClick (1);
	}
}
