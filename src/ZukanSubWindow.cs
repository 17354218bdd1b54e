using UnityEngine;

public class ZukanSubWindow : MonoBehaviour 
{
	public	UISprite	charaSprite;
	public	UILabel		nameLabel;
	public	UILabel		catchLabel;
	public	UILabel		textLabel;
	public	UILabel		sonogoLabel;

	public	GameObject[]	starObj;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	/// Shows the chosen item in the popup. isGet is accepted but does not change what is shown.
	/// </summary>
	public void	Reset( string spriteName, string name, string text, int isGet )
	{
		charaSprite.spriteName	= spriteName;
		nameLabel.text	= name;
		textLabel.text	= text;
	}
}
