/*
 * Activates an Android ad SDK once in Awake. It takes the current activity from UnityPlayer's
 * static currentActivity and passes it to the plugin's static activateGF together with the three
 * inspector flags that choose which ad forms are enabled.
 */
using UnityEngine;

public class GameFeatStart : MonoBehaviour {
	public string tagIos;
	public bool useCustom;
	public bool useIcon;
	public bool usePopup;
	
	private AndroidJavaClass plugin;
	private AndroidJavaClass unityPlayer;
	private AndroidJavaObject activity;
	
	void Awake(){
		// UnityPlayerActivityクラスの静的な変数を取り出してactivityに代入
		unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		// pluginオブジェクトの初期化、GameFeatUnityPluginクラスを参照
		plugin = new AndroidJavaClass("jp.basicinc.gamefeat.android.unity.GameFeatUnityPlugin");
		// GameFeatUnityPluginクラスのactivateGFメソッドを呼ぶ
		plugin.CallStatic("activateGF", activity, useCustom, useIcon, usePopup);
	}

	void Update () {
	
	}
}
