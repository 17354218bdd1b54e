/*
 * Fills one row of the character list from the level saved under charaLevel plus a two-digit
 * index: name, stars, button text and price, in Japanese or English as CalneniaLocalizeRoot
 * reports. A click that can be paid for charges through HeroZukanManager, raises and saves the
 * level, has the manager rebuild every row and spawns a purchase effect. ResetListObj must run
 * before any click, since it sets the index, level and manager.
 */
using UnityEngine;

public class HeroZukanListSet : MonoBehaviour {
	
	public UISprite spriteObj;
	public UILabel labelButtonName;
	public UILabel labelButtonPrice;
	public UILabel labelName;
	public GameObject buyEffObj;
	
	private string[] charaNameList = {
		"近所の村人",
		"町の力自慢",
		"王国の戦士",
		"トレジャーハンター",
		"ダンジョンマスター"
	};

	
	private string[] charaNameListEn = {
		"Villagers in the neighborhood",
		"Powerful man in the town",
		"Fighters in the country",
		"Treasure hunters",
		"Dungeon Masters"
	};

	private string[] buttonNameList = {
		"招集",
		"強化"
	};
	
	private string[] buttonNameListEn = {
		"Employ",
		"Upgrade"
	};
	
	private string[] charaSpriteList = {
		"l03",
		"l02",
		"l09",
		"l11",
		"l20"
	};

	/// <summary>
	/// Row is the character, column the current level, so each value is the next step's price;
	/// column 5 is 0 for a maxed character. Example: character 2 at level 3 costs priceList[2,3] =
	/// 400, shown as 400G.
	/// </summary>
	private int[,] priceList =
	{
		{   10,   20,   40,   80,  200,     0 },
		{   20,   40,   80,  160,  400,     0 },
		{   50,  100,  200,  400, 1000,     0 },
		{  200,  400,  800, 1500, 3500,     0 },
		{  500, 1000, 2000, 5000, 9999,     0 }
	};

	public UISprite[] starObj;

	private int charaFlag;
	private bool isOpenOk;

	private int isGet;

	private CalneniaLocalizeRoot root;
	private bool englishFlag;

	private HeroZukanManager manager;

	private bool isJapanese = true;

	void Awake()
	{
		root = GameObject.Find("CalneniaLocalizeRoot").GetComponent<CalneniaLocalizeRoot>();
		englishFlag = root.GetLocalize();
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void ResetListObj(int flag, HeroZukanManager m)
	{
		Debug.Log ("ResetListObj" + flag);
		manager = m;


		charaFlag = flag;
		
		isGet = PlayerPrefs.GetInt("charaLevel" + flag.ToString("00"),0);

		spriteObj.spriteName = charaSpriteList[charaFlag];

		if(englishFlag == false)
		{
			labelName.text = charaNameList[charaFlag];
		}
		else
		{
			labelName.text = charaNameListEn[charaFlag];
		}

		SetStarObj();

		// Level 0 means not yet recruited, so the sprite is dimmed to half-transparent black.
		if(isGet == 0)
		{
			if(englishFlag == false)
			{
				labelButtonName.text = buttonNameList[0];
			}
			else
			{
				labelButtonName.text = buttonNameListEn[0];
			}

			spriteObj.color = new Color(0,0,0,0.5f);

			labelButtonPrice.text = priceList[charaFlag,0].ToString() + "G";
		}
		else if(isGet > 0 && isGet < 5)
		{
			if(englishFlag == false)
			{
				labelButtonName.text = buttonNameList[1];
			}
			else
			{
				labelButtonName.text = buttonNameListEn[1];
			}

			labelButtonPrice.text = priceList[charaFlag,isGet].ToString() + "G";
			
			spriteObj.color = new Color(1,1,1,1.0f);
		}
		else
		{
			labelButtonName.text = "MAX";
			labelName.color = Color.yellow;

			labelButtonPrice.text = "0G";
			
			spriteObj.color = new Color(1,1,1,1.0f);
		}

		// At level 5 the looked-up price is 0, so a maxed row never turns red.
		if(priceList[charaFlag,isGet] > PlayerPrefs.GetInt("exp",0))
		{
			labelButtonPrice.color = Color.red;
		}

		gameObject.name = flag.ToString("00");
	}

	private void SetStarObj()
	{
		int flag = 0;
		foreach(UISprite sprite in starObj)
		{
			// Lights the first isGet stars and greys the rest; level 3 lights three.
			if(flag < isGet)
			{
				sprite.color = new Color(1,1,1,1.0f);
			}
			else
			{
				sprite.color = new Color(0.2f,0.2f,0.2f,1.0f);
			}
			flag++;
		}
	}

	void OnClick()
	{
		Debug.Log ("priceList[charaFlag,isGet] : " + priceList[charaFlag,isGet]);
		Debug.Log ("PlayerPrefs.GetInt (exp, 0) : " + PlayerPrefs.GetInt("exp",0));

		// isGet < 5 stops buying at max, where the price of 0 alone would pass.
		if(priceList[charaFlag,isGet] <= PlayerPrefs.GetInt("exp",0) && isGet < 5)
		{
			manager.UseCoin(priceList[charaFlag,isGet]);
			
			isGet++;
			PlayerPrefs.SetInt ("charaLevel" + charaFlag.ToString("00"), isGet);
			// Rebuilds all rows because the spent balance changes every row's affordability check.
			manager.ListUiReset();
			
			GameObject newObj = Instantiate(buyEffObj) as GameObject;
			newObj.transform.parent = gameObject.transform;
			newObj.transform.localPosition = Vector3.zero;
			newObj.transform.localScale = Vector3.one;
		}
	}
}
