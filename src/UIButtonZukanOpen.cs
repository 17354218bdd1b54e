/*
 * Opens the list panel: a click hides newObj and plays the wipe-in, and after eipeTime a copy of
 * zukanUI appears and uiHome shifts 2000 right before the wipe-out.
 */
using UnityEngine;
using System.Collections;

public class UIButtonZukanOpen : MonoBehaviour {

	public Animation wipeAnim;
	public string wipeInAnimName;
	public string wipeOutAnimName;
	
	public GameObject uiHome;
	
	public float eipeTime;
	public GameObject zukanUI;
	public GameObject newObj;
	
	private bool isClick = false;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnClick()
	{
		// Ignored while a wipe is pending or an object by this clone name already exists.
		if(null == GameObject.Find("UI Root heroList(Clone)") && false == isClick)
		{
			newObj.SetActive(false);
			wipeAnim.Play(wipeInAnimName);
			StartCoroutine("ClickAfter");
			isClick = true;
		}
	}
	
	IEnumerator ClickAfter()
	{
		yield return new WaitForSeconds(eipeTime);
		GameObject newZukan = Instantiate(zukanUI) as GameObject;
		
		newZukan.SetActive(true);
		uiHome.transform.Translate(2000,0,0);
		wipeAnim.Play(wipeOutAnimName);
		
		isClick = false;
	}
	
}
