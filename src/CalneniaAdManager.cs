/*
 * Shows and hides banner, custom-size and interstitial ads for a scene. Start finds the ad helpers
 * by object name, then shows or hides banners according to hideFlag. When fullScreenOn is set it
 * also counts scene starts in PlayerPrefs to space out interstitials. The banner provider depends
 * on system language: Japanese devices use the Adfurikun banner and all others use AdMob. hideUI
 * is deactivated while an interstitial is shown and reactivated by the close callback.
 */
using UnityEngine;
using System.Collections;

public class CalneniaAdManager : MonoBehaviour {

	public bool hideFlag;
	public bool iconOn;
	public bool fullScreenOn;

	public string iosIconTag;
	public string androidIconTag;

	public GameObject adfuriObj;
	public AdfurikunUtility adfuri;

	public GameObject hideUI;

	public CalneniaChartBoost chartBoost;
	private AdMobManager admob;

	// Use this for initialization
	void Start () {
		adfuriObj = GameObject.Find("AdfurikunUtility");
		adfuri = adfuriObj.GetComponent<AdfurikunUtility>();

		chartBoost = GameObject.Find("ChartBoostManager").GetComponent<CalneniaChartBoost>();
		admob = GameObject.Find("AdMobManager").GetComponent<AdMobManager>();

		if(iconOn){
		}

		if (hideFlag) {
			Hide();
		}
		else{
			Show();
		}

		if(fullScreenOn){
			// Counter trace: 0 becomes 1, 1 becomes 2, and at 2 the ad shows and the counter
			// resets, so every third start shows one.
			int adCount = PlayerPrefs.GetInt("calneniaFullScreenAd", 0);

			if(adCount > 1){
				Debug.LogWarning("fullScreenAd");
				if(hideUI != null){
					hideUI.SetActive(false);
				}

				adfuri.showIntersAd(gameObject, 0);
				PlayerPrefs.SetInt ("calneniaFullScreenAd", 0);
			}else {
				PlayerPrefs.SetInt ("calneniaFullScreenAd", adCount + 1);
			}
		}

	}

	void Update(){
		// Menu, Escape or Home shows interstitial 1 without touching the counter.
		if (Input.GetKeyDown (KeyCode.Menu) || Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Home)) {
			if(hideUI != null){
				hideUI.SetActive(false);
			}

			adfuri.showIntersAd(gameObject, 1);
		}
	}


	public void Show(){
		// The coroutine is started by name, so the string must match AdShow.
		StartCoroutine("AdShow");
	}

	public void ShowIcon(){
	}

	IEnumerator AdShow(){
		yield return new WaitForSeconds(0.1f);

		int sy = Screen.height;
		
		if("Japanese" != Application.systemLanguage.ToString()){
			admob.show ();
		}else {
			admob.hide ();
			adfuri.showBannerAd(0);
		}

		// The custom-size ad is added only when GetCstomSizeAdSize reports 0. It is placed at y
		// equal to the screen height with a size of 250 by 75.
		if(adfuri.GetCstomSizeAdSize() == 0){
			adfuri.addCustomSizeAd(androidIconTag, 0, sy, 250, 75, AdfurikunBannerAd.AndroidTransition.SLIDE_UP, true);
		}
		
		yield return new WaitForSeconds(0.05f);
		adfuri.showCustomSizeAd(0);

	}

	public void Hide(){
		if("Japanese" != Application.systemLanguage.ToString()){
			admob.hide ();
		}else {
			adfuri.hideBannerAd(0);
		}
		adfuri.hideCustomSizeAd(0);
	}

	public void HideIcon(){
	}


	public void showInters(){
		if("Japanese" != Application.systemLanguage.ToString()){
			chartBoost.ShowInterstitial();
		}else {
			adfuri.showIntersAd(gameObject, 0);
			if(hideUI != null){
				hideUI.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Interstitial close callback, found by method name; it brings back the UI hidden before the
	/// ad.
	/// </summary>
	public void AdfurikunIntersAdClose(int i) {
		Debug.Log("AdfurikunIntersAdClose");
		if(hideUI != null){
			hideUI.SetActive(true);
		}
	}

	/// <summary>
	/// This close variant ends the application.
	/// </summary>
	public void AdfurikunIntersAdCustomClose(int i) {
		Application.Quit();
	}

	
}
