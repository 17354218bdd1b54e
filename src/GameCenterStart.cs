using UnityEngine;

public class GameCenterStart : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		Social.localUser.Authenticate(ProcessAuthentication);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	/// ローカルユーザーの認証処理が終わった際に実行されるメソッド
	/// </summary>
	/// <param name="success">認証に成功したかどうか</param>
	private void ProcessAuthentication( bool success )
	{
		if ( success )
		{
			// ロ グ イ ン 成 功 
		}
		else
		{
			Debug.Log( "Failed to authenticate" );
		}
	}
}
