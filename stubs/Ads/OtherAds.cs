// Stand-ins for the AdMob, Chartboost and Tapjoy ad SDKs: no network; each request is logged with
// Debug.Log, and AdMob's banner state is kept.
using UnityEngine;

public class AdMobManager : MonoBehaviour
{
	public bool shown;
	public void show() { shown = true; Debug.Log("AdMob: banner shown"); }
	public void hide() { shown = false; Debug.Log("AdMob: banner hidden"); }
}

public class TapjoySample : MonoBehaviour
{
	public void CalneniaShowVideo() { Debug.Log("Tapjoy: video ad requested"); }
	public void HandleVideoAdCompleted() { Debug.Log("Tapjoy: video ad completed"); }
}

namespace Chartboost
{
	public static class CBBinding
	{
		public static void init(string appId, string appSignature) { Debug.Log("Chartboost: init " + appId + " " + appSignature); }
		public static void pause(bool paused) { Debug.Log("Chartboost: pause " + paused); }
		public static void destroy() { Debug.Log("Chartboost: destroy"); }
		public static void showInterstitial(string location) { Debug.Log("Chartboost: interstitial shown"); }
		public static void showMoreApps() { Debug.Log("Chartboost: more apps shown"); }
	}
}
