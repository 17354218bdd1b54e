// Stand-in for the Adfurikun ad SDK: no network; each request is logged with Debug.Log and what is
// shown is kept. An interstitial stays open until the host closes it as the player would.
using System.Collections.Generic;
using UnityEngine;

public class AdfurikunBannerAd
{
	public enum AndroidTransition { SLIDE_UP }
}

public class AdfurikunUtility : MonoBehaviour
{
	public bool bannerShown;
	public List<bool> customSizeAdsShown = new List<bool>();
	public GameObject intersTarget;
	public int intersIndex;

	public void showBannerAd(int index) { bannerShown = true; Debug.Log("Adfurikun: banner " + index + " shown"); }
	public void hideBannerAd(int index) { bannerShown = false; Debug.Log("Adfurikun: banner " + index + " hidden"); }

	public int GetCstomSizeAdSize() { return customSizeAdsShown.Count; }

	public void addCustomSizeAd(string tag, int x, int y, int width, int height, AdfurikunBannerAd.AndroidTransition transition, bool flag)
	{
		customSizeAdsShown.Add(false);
		Debug.Log("Adfurikun: custom-size ad " + tag + " added at " + x + "," + y + " " + width + "x" + height);
	}

	public void showCustomSizeAd(int index) { customSizeAdsShown[index] = true; Debug.Log("Adfurikun: custom-size ad " + index + " shown"); }
	public void hideCustomSizeAd(int index)
	{
		if (index < customSizeAdsShown.Count) customSizeAdsShown[index] = false;
		Debug.Log("Adfurikun: custom-size ad " + index + " hidden");
	}

	public void showIntersAd(GameObject target, int index)
	{
		intersTarget = target;
		intersIndex = index;
		Debug.Log("Adfurikun: interstitial " + index + " shown");
	}

	/// <summary>The player closes the open interstitial, or takes its custom button.</summary>
	public void CloseIntersAd(bool customButton)
	{
		if (intersTarget == null) return;
		var target = intersTarget;
		intersTarget = null;
		target.SendMessage(customButton ? "AdfurikunIntersAdCustomClose" : "AdfurikunIntersAdClose", intersIndex);
	}
}
