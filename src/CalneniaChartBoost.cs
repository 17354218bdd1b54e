/*
 * Wraps the Chartboost binding. It is initialised with the Android id and signature whenever the
 * object is enabled, destroyed when it is disabled, and told about app pauses. Other components
 * call ShowInterstitial and ShowMoreGames.
 */
using UnityEngine;

public class CalneniaChartBoost : MonoBehaviour {

	public string CB_APP_ID_ANDROID;
	public string CB_APP_SIG_ANDROID;
	public string CB_APP_ID_IOS;
	public string CB_APP_SIG_IOS;

	void Start () {

	}



	// Update is called once per frame
	void Update () {
	}

	void OnEnable () {
		Chartboost.CBBinding.init(CB_APP_ID_ANDROID,CB_APP_SIG_ANDROID);
	}

	void OnApplicationPause ( bool paused ) {
		Chartboost.CBBinding.pause ( paused );
	}

	void OnDisable () {
		Chartboost.CBBinding.destroy();
	}

	public void ShowInterstitial () {
		Chartboost.CBBinding.showInterstitial(null);
	}

	public void ShowMoreGames () {
		Chartboost.CBBinding.showMoreApps();
	}
}
