/*
 * Button handler for a "more games" listing. On non-Japanese systems it asks the Chartboost
 * wrapper for its more-apps page. Otherwise it calls an Android Java controller's show with the
 * current Unity activity. The language is read once in Start.
 */
using UnityEngine;

public class CalneniaMoreGamesAd : MonoBehaviour {

	public CalneniaChartBoost chartBoost;
	private string language;
	private string GameFeatIos = "YOUR_GAMEFEAT_IOS_ID";

	// Use this for initialization
	void Start () {
		language = Application.systemLanguage.ToString();
	}

	public void OnClick(){
		if("Japanese" != language){
			chartBoost.ShowMoreGames();
		}else {
			// These Java objects are created on every click and exist only on Android.
			AndroidJavaObject plugin = new AndroidJavaObject("jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController");
			AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
			plugin.Call("show", activity);
		}


	}
}
