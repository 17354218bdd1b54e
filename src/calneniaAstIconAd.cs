/*
 * Shows a bundled HTML page in a native Android web view for as long as this object is enabled.
 * OnEnable builds the Java controller, gets the current Unity activity and loads the asset page at
 * the top or bottom according to isTop. OnDisable stops the view using the same controller and
 * activity.
 */
using UnityEngine;

public class calneniaAstIconAd : MonoBehaviour {

	public bool isTop;
	private AndroidJavaObject plugin;
	private AndroidJavaClass unityPlayer;
	private AndroidJavaObject activity;

	void OnEnable(){
		Debug.Log("calneniaAstIconAd");
		plugin = new AndroidJavaObject("com.calnenia.webviewplugin.WebViewController");
		unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		plugin.Call("initWebView", activity, "file:///android_asset/astAndroid.html", isTop);
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Uses the controller and activity stored by OnEnable.
	/// </summary>
	void OnDisable () {
		plugin.Call("stopWebView", activity);
	}
}
