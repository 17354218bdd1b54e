/*
 * Builds the five-row character list, keeps the coin label current and closes the panel with a
 * wipe. Rows call UseCoin and ListUiReset after a purchase; ListUiReset reinitialises every row
 * before telling GemDirector to reload characters and its UI.
 */
using UnityEngine;
using System.Collections;

public class HeroZukanManager : MonoBehaviour {
	public GameObject animObj;
	public string closeAnimName;

	public GameObject listObj;
	public GameObject listRootObj;

	public UIGrid gridObj;

	public GameObject uiHome;
	public Animation wipeAnim;
	public string wipeInAnimName;
	public string wipeOutAnimName;
	
	private GemDirector director;

	private HeroZukanListSet[] listObjSet = new HeroZukanListSet[5];

	private int maxLevel = 5;

	public UILabel coinLabel;


	// Use this for initialization
	void Start () {
		director = GameObject.Find("GameManager").GetComponent<GemDirector>();
		
		ZukanReset();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void ZukanReset()
	{
		for(int i =0; i < maxLevel; i++)
		{
			GameObject newObj = Instantiate(listObj) as GameObject;
			
			listObjSet[i] = newObj.GetComponent<HeroZukanListSet>();
			// Each row is initialised before parenting; the grid is enabled only once all five
			// exist.
			listObjSet[i].ResetListObj(i,this);
			
			newObj.transform.parent = listRootObj.transform;
			newObj.transform.localPosition = Vector3.zero;
			newObj.transform.localScale = Vector3.one;
		}
		
		gridObj.enabled = true;
		
		
		coinLabel.text = PlayerPrefs.GetInt("exp",0).ToString();
		
		director.SetCharaSet();
	}

	public void UseCoin(int coin)
	{
		// Shows the balance GemDirector returns after deducting.
		coinLabel.text = director.UseCoin(coin).ToString();
	}

	public void ListUiReset()
	{
		for(int i =0; i < maxLevel; i++)
		{
			listObjSet[i].ResetListObj(i,this);
		}

		director.SetCharaSet();

		director.UiReset();
	}

	public void ZukanClose()
	{
		wipeAnim.Play(wipeInAnimName);

		StartCoroutine("DestroyMine");
	}

	public void HeroZukanClose()
	{
		wipeAnim.Play(wipeInAnimName);
		
		StartCoroutine("DestroyMine");
	}

	IEnumerator DestroyMine()
	{
		// After 0.333 s, uiHome moves back by the 2000 that UIButtonZukanOpen shifted it, then the
		// panel destroys itself.
		yield return new WaitForSeconds(0.333f);
		uiHome.transform.Translate (-2000,0,0);
		wipeAnim.Play(wipeOutAnimName);
		Destroy (gameObject);
	}
}
