using UnityEngine;
using System.Collections;

/// <summary>
/// Swaps between home and stats screens behind a wipe; isBackButton chooses the direction.
/// </summary>
public class UIButtonStats : MonoBehaviour {
	public Animation wipeAnim;
	public string wipeInAnimName;
	public string wipeOutAnimName;

	public GameObject uiStats;
	public GameObject uiHome;

	public float eipeTime;
	public bool isBackButton;

	private bool isClick = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnClick()
	{
		// A tap while a wipe is pending is ignored, so each tap shifts home only once.
		if(false == isClick)
		{
			wipeAnim.Play(wipeInAnimName);
			StartCoroutine("ClickAfter");
			isClick = true;
		}
	}

	IEnumerator ClickAfter()
	{
		yield return new WaitForSeconds(eipeTime);
		if(isBackButton)
		{
			uiStats.SetActive(false);
			// Home is shifted 2000 units aside rather than disabled; each open must be paired with
			// one back or it drifts.
			uiHome.transform.Translate(-2000,0,0);
			wipeAnim.Play(wipeOutAnimName);
		}else{
			uiStats.SetActive(true);
			uiHome.transform.Translate(2000,0,0);
			wipeAnim.Play(wipeOutAnimName);
		}
		isClick = false;
	}

}
