/*
 * Covers the opening scene, language choice, music across scenes, and the ad, sign-in and SDK
 * hooks. Apart from scene objects and save keys, much of this shows only as lines written to the
 * console. GameTest sends the console to log, and Logged counts exact lines there. The language is
 * switched per test by setting the culture before launch. Several tests call host.Launch
 * themselves instead of LaunchMain, either to see the opening or to act before LaunchMain's 0.2 s
 * wait.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class OpeningAdsTests : GameTest
{
	int Logged(string line)
	{
		// Matches whole lines only; Regex.Escape makes dots and parentheses literal, and \r?
		// allows CRLF output because a Multiline $ matches only before \n.
		return Regex.Matches(log.ToString(), "^" + Regex.Escape(line) + "\r?$", RegexOptions.Multiline).Count;
	}

	[Fact]
	public void OpeningShowsOnceThenItsTapLeadsToMain()
	{
		host.Launch();
		Assert.NotNull(GameObject.Find("Opening"));
		// The tap saves opening = 1 at once, but the Opening object lasts until the wipe ends,
		// between 0.2 s and 0.4 s later.
		Do("click Opening TapScreen");
		Assert.Equal("wipeIn", Get<Animation>("Wipe").playing);
		Assert.Equal(1, PlayerPrefs.GetInt("opening"));
		Do("wait 0.2");
		Assert.NotNull(GameObject.Find("Opening"));
		Do("wait 0.2");
		Assert.Null(GameObject.Find("Opening"));
		Assert.NotNull(GameObject.Find("GameManager"));
		// A second launch on the same save skips the opening.
		host.Launch();
		Assert.Null(GameObject.Find("Opening"));
		Assert.NotNull(GameObject.Find("GameManager"));
	}

	[Fact]
	public void OpeningShowsItsPromptAfterItsDelayAndSpeaksOnce()
	{
		host.Launch();
		Assert.Null(GameObject.Find("TapToStart"));
		Assert.Null(GameObject.Find("VoiceJPN"));
		Do("wait 2.5");
		Assert.NotNull(GameObject.Find("TapToStart"));
		Do("wait 2");
		// The English voice plays exactly once within 4.5 s.
		Assert.Equal(1, Logged("VoiceENG plays sound"));
	}

	[Fact]
	public void JapaneseDeviceGetsJapaneseListsVoiceAndBanner()
	{
		// The culture must change before launch, because the opening already picks VoiceJPN.
		Language("ja-JP");
		host.Launch();
		Assert.NotNull(GameObject.Find("VoiceJPN"));
		Do("click Opening TapScreen", "wait 0.5", "click HeroListButton", "wait 0.5");
		Assert.Contains(Loop.Objects, g => g.GetComponent<UILabel>()?.text == "招集");
		Assert.Contains(Loop.Objects, g => g.GetComponent<UILabel>()?.text == "近所の村人");
		// On a Japanese device the Adfurikun banner is shown and AdMob is not.
		Assert.True(Get<AdfurikunUtility>("AdfurikunUtility").bannerShown);
		Assert.False(Get<AdMobManager>("AdMobManager").shown);
		Do("click MoreGamesButton", "click IntersAdButton");
		Assert.Equal(1, Logged("Android: jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController show(null)"));
		Assert.Equal(0, Get<AdfurikunUtility>("AdfurikunUtility").intersIndex);
		// Interstitial 0 covers the home screen, so UI Home is gone.
		Assert.Null(GameObject.Find("UI Home"));
	}

	[Fact]
	public void EnglishModeForcesEnglishOnAJapaneseDevice()
	{
		Language("ja-JP");
		LaunchMain();
		Get<CalneniaLocalizeRoot>("CalneniaLocalizeRoot").isEnglishMode = true;
		// The click word re-runs Awake, so the flag set after launch takes effect and the list
		// shows English labels.
		Do("click CalneniaLocalizeRoot Awake", "click HeroListButton", "wait 0.5");
		Assert.Contains(Loop.Objects, g => g.GetComponent<UILabel>()?.text == "Employ");
	}

	[Fact]
	public void MusicSpawnsOnceAcrossScenesWithEachScenesPitch()
	{
		host.Launch();
		Do("click Opening TapScreen", "wait 0.5");
		// One music object survives from the opening into main; loading ending keeps that same one
		// and sets its pitch to 0.8.
		Assert.Equal(1, Loop.Objects.Count(g => g.name == "_BGM(Clone)"));
		Assert.Equal(1f, Get<AudioSource>("_BGM(Clone)").pitch);
		Application.LoadLevel("ending");
		Do("wait 0.1");
		Assert.Equal(0.8f, Get<AudioSource>("_BGM(Clone)").pitch);
	}

	[Fact]
	public void OtherDevicesGetAdMobAndOneCustomSizeAd()
	{
		// Under en-US the banner comes from AdMob, and More Games and interstitials go through
		// Chartboost.
		LaunchMain();
		var adfurikun = Get<AdfurikunUtility>("AdfurikunUtility");
		Assert.True(Get<AdMobManager>("AdMobManager").shown);
		Assert.False(adfurikun.bannerShown);
		Get<CalneniaAdManager>("AdManager").Show();
		Do("wait 0.3");
		Assert.Equal(new[] { true }, adfurikun.customSizeAdsShown);
		Do("click MoreGamesButton", "click IntersAdButton");
		Assert.Equal(1, Logged("Chartboost: more apps shown"));
		Assert.Equal(1, Logged("Chartboost: interstitial shown"));
	}

	[Fact]
	public void HideFlagHidesTheAds()
	{
		PlayerPrefs.SetInt("opening", 1);
		// Without LaunchMain's wait, hideFlag is set before the ad manager's first 0.3 s pass, so
		// the banner is hidden and no custom-size ad appears.
		host.Launch();
		Get<CalneniaAdManager>("AdManager").hideFlag = true;
		Do("wait 0.3");
		Assert.Equal(1, Logged("AdMob: banner hidden"));
		Assert.Empty(Get<AdfurikunUtility>("AdfurikunUtility").customSizeAdsShown);
	}

	[Fact]
	public void EveryThirdStartShowsAnInterstitialUntilItIsClosed()
	{
		// The save carries over between launches, so these are starts one, two and three; only the
		// third shows an interstitial.
		LaunchMain();
		LaunchMain();
		Assert.Null(Get<AdfurikunUtility>("AdfurikunUtility").intersTarget);
		LaunchMain();
		Assert.Null(GameObject.Find("UI Home"));
		Do("adclose");
		Assert.NotNull(GameObject.Find("UI Home"));
		Assert.Equal(1, Logged("AdfurikunIntersAdClose"));
		// Closing the ad returns home and resets the start counter to 0.
		Assert.Equal(0, PlayerPrefs.GetInt("calneniaFullScreenAd"));
	}

	[Theory]
	[InlineData("Escape")]
	[InlineData("Menu")]
	[InlineData("Home")]
	public void BackKeysShowTheSecondInterstitialWhoseCustomButtonQuits(string key)
	{
		LaunchMain();
		Do("key " + key);
		// Every back key opens interstitial 1, and its quit button stops the loop.
		Assert.Equal(1, Get<AdfurikunUtility>("AdfurikunUtility").intersIndex);
		Assert.Null(GameObject.Find("UI Home"));
		Do("adquit");
		Assert.False(Loop.running);
	}

	[Fact]
	public void ChartboostSessionFollowsEnablePauseAndDisable()
	{
		LaunchMain();
		// The ids are logged as they are configured. Pause and resume each log once, and leaving
		// the scene destroys the session and stops the web view.
		Assert.Equal(1, Logged("Chartboost: init YOUR_CB_APP_ID_ANDROID YOUR_CB_APP_SIG_ANDROID"));
		Do("pause", "resume");
		Assert.Equal(1, Logged("Chartboost: pause True"));
		Assert.Equal(1, Logged("Chartboost: pause False"));
		Application.LoadLevel("ending");
		Do("wait 0.1");
		Assert.Equal(1, Logged("Chartboost: destroy"));
		Assert.Equal(1, Logged("Android: com.calnenia.webviewplugin.WebViewController stopWebView(null)"));
	}

	[Fact]
	public void SdksStartAndSignInFails()
	{
		LaunchMain();
		Assert.Equal(1, Logged("Android: jp.basicinc.gamefeat.android.unity.GameFeatUnityPlugin activateGF(null, True, True, True)"));
		Assert.Equal(1, Logged("Android: com.calnenia.webviewplugin.WebViewController initWebView(null, file:///android_asset/astAndroid.html, True)"));
		// The Social stub always answers false, so the game's failure line is logged once.
		Assert.Equal(1, Logged("Failed to authenticate"));
	}

	[Fact]
	public void VideoButtonAsksForTheVideoAndHidesItself()
	{
		PlayerPrefs.SetInt("AdTicket", 4);
		LaunchMain();
		// The completion line shows up after VideoBack, and the button is gone by then.
		Do("click VideoButton", "click VideoBack");
		Assert.Equal(1, Logged("Tapjoy: video ad requested"));
		Assert.Null(GameObject.Find("VideoButton"));
		Assert.Equal(1, Logged("Tapjoy: video ad completed"));
	}

	[Theory]
	[InlineData(0, false, 1)]
	[InlineData(3, false, 4)]
	[InlineData(4, true, 0)]
	public void AdTicketStaysOnOneStartInFive(int count, bool shown, int next)
	{
		PlayerPrefs.SetInt("AdTicket", count);
		LaunchMain();
		Assert.Equal(shown, GameObject.Find("AdTicket") != null);
		Assert.Equal(next, PlayerPrefs.GetInt("AdTicket"));
	}

	[Fact]
	public void FrameRateIsSetAndShownWithScreenSizeAndSaveKeys()
	{
		LaunchMain();
		Do("wait 1");
		Assert.Equal(60, Application.targetFrameRate);
		// The FPS label must read exactly 60, and the screen labels read 640 by 960.
		Assert.Equal(60f, float.Parse(Get<GUIText>("ShowFPS").text), 0);
		Assert.Equal("640", Get<GUIText>("ScreenWidth").text);
		Assert.Equal("960", Get<GUIText>("ScreenHeight").text);
		Assert.Equal(1, PlayerPrefs.GetInt("spawnOK"));
	}
}
