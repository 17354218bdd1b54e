/*
 * Builds the collection screen, shows the completion percentage and handles closing it. ZukanReset
 * creates 51 list entries and counts the obtained ones in PlayerPrefs; if all are obtained while
 * the "ending" key is still 0, ZukanClose loads the ending scene instead of removing the screen.
 */
using UnityEngine;
using System.Collections;

public class ZukanManager : MonoBehaviour 
{
	public	GameObject	animObj;
	public	string		closeAnimName;
	public	GameObject	listObj;
	public	GameObject	listRootObj;
	public	UIGrid		gridObj;
	public GameObject uiHome;

	public	Animation	wipeAnim;
	public	string		wipeInAnimName;
	public	string		wipeOutAnimName;

	public	UILabel		completeLabel;
	public	GameObject	endingButton;

	public CalneniaAdManager	adManager;

	private	bool		isEnding	= false;

	private int maxLevel = 51;

	// Use this for initialization
	void Start () 
	{
		ZukanReset();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	public void	ZukanReset()
	{
		for( int i = 0 ; i < maxLevel ; i ++ )
		{
			// Each clone gets its index before it is parented; setting parent keeps world values,
			// so local position and scale are reset afterwards.
			GameObject levelObj = Instantiate( listObj ) as GameObject;
			levelObj.SendMessage( "ResetListObj", i );
			levelObj.transform.parent	= listRootObj.transform;
			levelObj.transform.localPosition	= Vector3.zero;
			levelObj.transform.localScale		= Vector3.one;
		}
		gridObj.enabled	= true;

		// 制覇率出す
		float nowOnFlagNum	= 0f;
		for( int i = 0 ; i < maxLevel ; i ++ )
		{
			if( PlayerPrefs.GetInt( "charaGet" + i.ToString( "00" ), 0 ) > 0 )
			{
				nowOnFlagNum ++;
			}
		}

		if( nowOnFlagNum >= maxLevel )
		{
			Debug.Log( "ZukanReset:nowOnFlagNum >= maxLevel:" + nowOnFlagNum.ToString() );
			completeLabel.text	= "100%";
			if( PlayerPrefs.GetInt( "ending", 0 ) == 0 )
			{
				isEnding	= true;
			}
		}
		else
		{
			// Float division keeps fractions: 17 of 51 gives 33.33, shown as "33%".
			completeLabel.text	= ( nowOnFlagNum / maxLevel * 100f ).ToString( "0" ) + "%";
		}

		if( PlayerPrefs.GetInt( "ending", 0 ) == 0 )
		{
			endingButton.SetActive( false );
		}
	}

	public void	ZukanClose()
	{
		wipeAnim.Play( wipeInAnimName );

		if( isEnding == true )
		{
			// エンディング
			Application.LoadLevel( "ending" );
		}
		else
		{
			StartCoroutine( "DestroyMine" );
		}
	}
	public void	HeroZukanClose()
	{
		wipeAnim.Play( wipeInAnimName );
		StartCoroutine( "DestroyMine" );
	}

	/// <summary>
	/// Waits 0.333 seconds after the wipe-in started before moving uiHome and destroying the
	/// screen, then plays the wipe-out.
	/// </summary>
	private IEnumerator	DestroyMine()
	{
		yield return new WaitForSeconds( 0.333f );
		uiHome.transform.Translate( -2000f, 0f, 0f );
		wipeAnim.Play( wipeOutAnimName );
		Destroy( gameObject );
	}
}
