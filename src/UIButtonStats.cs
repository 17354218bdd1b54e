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
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnClick()
	{
		wipeAnim.Play(wipeInAnimName);
		StartCoroutine("ClickAfter");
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
	}

}
