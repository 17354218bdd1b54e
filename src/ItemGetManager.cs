/*
 * Turns a finished character flight into one gem: the character and its saved level pick a row of
 * itemSet, a random column picks the gem, and GetItem spawns itemSprite showing "chara" plus that
 * number and reports it to GemDirector. When every character is level 4 or more, each call has a 1
 * in 100 chance to give gem 50 instead.
 */
using UnityEngine;

public class ItemGetManager : MonoBehaviour {

	public GameObject itemSprite;

	private GemDirector director;


	/// <summary>
	/// Five rows per character, one per level 1 to 5; repeated entries among ten columns weight the
	/// draw, so row 0 gives each of 0 to 4 at 2 in 10.
	/// </summary>
	private int[,] itemSet ={
		{0,   1,  2,  3,  4,  0,  1,  2,  3,  4},
		{0,   1,  2,  3,  4,  0,  1,  2,  3,  5},
		{0,   1,  2,  3,  4,  0,  1,  2,  5,  6},
		{0,   1,  2,  3,  4,  0,  1, 14,  5,  6},
		{0,   1,  2,  3,  4, 39, 21, 14,  5,  6},
		{7,   8,  9, 10, 11,  7,  8,  9, 10, 11},
		{7,   8,  9, 10, 11,  7,  8,  9, 10, 12},
		{7,   8,  9, 10, 11,  7,  8,  9, 12, 13},
		{7,   8,  9, 10, 11,  7,  8, 15, 12, 13},
		{7,   8,  9, 10, 11, 48, 23, 15, 12, 13},
		{16, 17, 18, 19, 20, 16, 17, 18, 19, 20},
		{16, 17, 18, 19, 20, 16, 17, 18, 19, 22},
		{16, 17, 18, 19, 20, 16, 17, 18, 24, 22},
		{16, 17, 18, 19, 20, 16, 17, 30, 24, 22},
		{16, 17, 18, 19, 20, 46, 32, 30, 24, 22},
		{25, 26, 27, 28, 29, 25, 26, 27, 28, 29},
		{25, 26, 27, 28, 29, 25, 26, 27, 31, 29},
		{25, 26, 27, 28, 29, 25, 26, 38, 31, 29},
		{25, 26, 27, 28, 29, 25, 41, 38, 31, 29},
		{25, 26, 27, 28, 29, 43, 41, 38, 31, 47},
		{33, 34, 35, 36, 37, 33, 34, 35, 36, 37},
		{33, 34, 35, 36, 37, 33, 34, 35, 36, 40},
		{33, 34, 35, 36, 37, 33, 34, 35, 42, 40},
		{33, 34, 35, 36, 37, 33, 34, 44, 42, 40},
		{33, 34, 35, 36, 37, 49, 45, 44, 42, 40}
	};
	// Use this for initialization
	void Start () {
		director = GameObject.Find("GameManager").GetComponent<GemDirector>();
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void GetItem(int charaNum)
	{
		//宝石を1つ得る
		int gemNum = charaNum * 5 + PlayerPrefs.GetInt("charaLevel" + charaNum.ToString("00"),0) - 1;

		// The integer Range excludes its upper bound, so num is 0 to 9, one per column.
		int num = UnityEngine.Random.Range(0,10);

		if(CheckAllLevel())
		{
			if(UnityEngine.Random.Range(0,100) == 0)
			{
				GameObject newObj = Instantiate(itemSprite) as GameObject;
				newObj.transform.parent = gameObject.transform;
				newObj.transform.localPosition = Vector3.zero;
				newObj.transform.localScale = Vector3.one;
				newObj.GetComponent<UISprite>().spriteName = "chara50";
				
				director.GetGem(50);
			}
			else
			{
				GameObject newObj = Instantiate(itemSprite) as GameObject;
				newObj.transform.parent = gameObject.transform;
				newObj.transform.localPosition = Vector3.zero;
				newObj.transform.localScale = Vector3.one;
				newObj.GetComponent<UISprite>().spriteName = "chara" + itemSet[gemNum,num].ToString("00");
				
				director.GetGem(itemSet[gemNum,num]);
			}
		}
		else
		{
			GameObject newObj = Instantiate(itemSprite) as GameObject;
			newObj.transform.parent = gameObject.transform;
			newObj.transform.localPosition = Vector3.zero;
			newObj.transform.localScale = Vector3.one;
			newObj.GetComponent<UISprite>().spriteName = "chara" + itemSet[gemNum,num].ToString("00");
			
			director.GetGem(itemSet[gemNum,num]);
		}
	}


	private bool CheckAllLevel()
	{
		bool isOk = true;

		for(int i = 0; i < 5; i ++)
		{
			// With no default given, a missing key reads as 0 and blocks the bonus.
			if(4 > PlayerPrefs.GetInt("charaLevel" + i.ToString("00")))
			{
				isOk = false;
			}
		}

		return isOk;
	}
}
