using UnityEngine;

public class CalneniaLocalizeRoot : MonoBehaviour 
{
	private	bool	isEnglish	= false;

	public	bool	isEnglishMode	= false;

	/// <summary>
	/// Decided in Awake so other scripts can read it in their own Awake or Start. Any language
	/// other than Japanese maps to English.
	/// </summary>
	void Awake()
	{
		// スマホ設定がjapanese以外なら
		if( Application.systemLanguage.ToString() != "Japanese" )
		{
			// 英語化
			isEnglish	= true;
		}
		else
		{
			// 日本語化
			isEnglish	= false;
		}

		// An inspector switch that forces English whatever the device language is.
		if( isEnglishMode == true )
		{
			// 強制英語化
			isEnglish	= true;
		}
	}

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	public bool GetLocalize()
	{
		return	isEnglish;
	}
}
