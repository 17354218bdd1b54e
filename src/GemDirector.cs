/*
 * Manages up to ten collectable gems that refill over real time. gemFlag is the number of gems
 * available. While it is below 10, Update measures the seconds since the stored "gemTime", adds
 * one gem per spawnTime, and Reset enables idle GemGetControl slots until the visible count
 * matches. GetGem, run on each collection, lowers the count, restamps the time, adds flag + 1 exp,
 * and updates lifetime totals and per-character counts. exp is the balance shown in goldUi and
 * spent by UseCoin and LevelUp.
 */
using UnityEngine;

public class GemDirector : MonoBehaviour {

	public bool DEBUG;

	public int spawnTime = 1;

	public GemGetControl[] gems;


	private long saveTime;
	private long nowTime;
	private long diffTime;
	private int gemFlag = 10;
	private int level;
	private int comp;
	
	private GameObject[] stands;
	private int maxLevel = 51;
	private int exp;
	private int[] charaSet;
	public GameObject standObj;
	public GameObject standRootObj;
	public UILabel goldUi;
	public UILabel levelUi;
	public UILabel levelUpMadeUi;
	public UILabel compUi;

	public UIButtonLevelUp levelButtonUi;
	public GameObject newObj;
	public AudioSource seObj;
	public AudioSource seLevelObj;

	// Use this for initialization
	void Start () {

		exp = PlayerPrefs.GetInt("exp", 0);
		level = PlayerPrefs.GetInt("level", 0);
		comp = PlayerPrefs.GetInt("comp", 0);

		
		nowTime = System.DateTime.Now.Ticks;
		if(string.Empty == PlayerPrefs.GetString("gemTime")){
			PlayerPrefs.SetString("gemTime", nowTime.ToString());
		}
		saveTime = System.Convert.ToInt64(PlayerPrefs.GetString("gemTime"));

		gemFlag = PlayerPrefs.GetInt("gemFlag", 10);
	

		// Character 0 is always unlocked, so the random spawn pool is never empty of real
		// characters.
		if(PlayerPrefs.GetInt("charaLevel00", 0) == 0){
			PlayerPrefs.SetInt("charaLevel00", 1);
		}


		SetCharaSet();

		Reset();
		UiReset();

	}
	
	// Update is called once per frame
	void Update () {
		if(gemFlag < 10){
			nowTime = System.DateTime.Now.Ticks;
			saveTime = System.Convert.ToInt64(PlayerPrefs.GetString("gemTime"));
			diffTime = (nowTime - saveTime)/10000000;//1秒単位
			
			// Trace with spawnTime 5: 12 s away and gemFlag 7 gives 7 + 2 = 9. gemTime is then
			// reset to now, so the leftover 2 s are lost.
			if(diffTime > spawnTime){
				gemFlag += (int)diffTime / spawnTime;

				PlayerPrefs.SetInt("gemFlag", gemFlag);	
				Reset();

				PlayerPrefs.SetString("gemTime", nowTime.ToString());
			}
		}
		// Clamp after refilling, since time away can add more than the free slots.
		if(gemFlag > 10){
			gemFlag = 10;
		}
	}


	/// <summary>
	/// Counts gems that are touchable and not moving, then scans slots 0 to 9 and sends Reset with
	/// a random character to idle ones until that count equals gemFlag. The i &lt; 10 bound ends
	/// the scan if too few idle slots exist.
	/// </summary>
	void Reset(){
		int touchOkNum = 0;

		foreach(GemGetControl gem in gems){
			if (gem.touchOK && !gem.moveOk){
				touchOkNum++;
			}
		}

		for(int i = 0; gemFlag != touchOkNum && i < 10;i++){


			if(!gems[i].touchOK && !gems[i].moveOk){
				// Random.Range with ints excludes the maximum, so one of the five charaSet entries
				// is picked.
				gems[i].SendMessage("Reset", charaSet[Random.Range(0,5)]);
				touchOkNum++;
			}

		}
	}
	public void GetGem(int flag){

		//SE
		seObj.Play();

		//Logic
		gemFlag--;
		if(gemFlag < 0){
			gemFlag = 0;
		}
		PlayerPrefs.SetInt ("gemFlag", gemFlag);

		nowTime = System.DateTime.Now.Ticks;
		PlayerPrefs.SetString ("gemTime", nowTime.ToString());

		exp = PlayerPrefs.GetInt ("exp", 0);
		exp = exp + (flag+1);
		PlayerPrefs.SetInt ("exp", exp);

		PlayerPrefs.SetInt("totalGold", PlayerPrefs.GetInt("totalGold", 0) + (flag+1));
		PlayerPrefs.SetInt("totalHero", PlayerPrefs.GetInt("totalHero", 0) + 1);

		// The new-character marker shows on the first collection of a character and again when its
		// count reaches exactly 50.
		if(PlayerPrefs.GetInt ("charaGet" + flag.ToString ("00"), 0) == 0 || PlayerPrefs.GetInt ("charaGet" + flag.ToString ("00"), 0) == 50){
			newObj.SetActive(true);
		}
		PlayerPrefs.SetInt ("charaGet" + flag.ToString("00"), PlayerPrefs.GetInt ("charaGet" + flag.ToString("00"), 0) + 1);


		UiReset();
	}

	public void UiReset(){
		exp = PlayerPrefs.GetInt("exp", 0);

		goldUi.text = exp.ToString();
		levelButtonUi.Reset();

	}



	public void SetCharaSet()
	{
		Debug.Log("SetCharaSet");
		charaSet = null;
		// Slot i holds i if charaLevel i is above 0, otherwise 0. With only 00 and 02 unlocked the
		// set is {0,0,2,0,0}, so character 0 comes up four times in five.
		charaSet = new int[5];
		for(int i = 0; i < 5; i++)
		{
			if(0 < PlayerPrefs.GetInt("charaLevel" + i.ToString("00")))
			{
				charaSet[i] = i;
			}
			else
			{
				charaSet[i] = 0;
			}
		}

	}


	/// <summary>
	/// Subtracts unconditionally from the stored exp, refreshes the UI and returns the new balance.
	/// </summary>
	public int UseCoin(int coin){

		exp = PlayerPrefs.GetInt("exp", 0);
		exp -= coin;
		PlayerPrefs.SetInt("exp", exp);

		UiReset();

		return exp;



	}

	public void LevelUp(){
		exp = PlayerPrefs.GetInt("exp", 0);
		level = PlayerPrefs.GetInt("level", 0);
		// Same cost and cap as UIButtonLevelUp: 30 * level + 10, below level 23.
		int cost = (level + (level + 1)) * 10 + (level * 10);
		// Worked costs: level 0 costs 10 and level 2 costs 70.
		if(exp >= cost && level < 23){
			seLevelObj.Play();
			exp -= cost;
			PlayerPrefs.SetInt("exp", exp);
			level++;
			PlayerPrefs.SetInt("level", level);
			UiReset();
		}
	}


	/// <summary>
	/// Debug reset: clears progress keys, fills the gems and zeroes every character count and level
	/// for indices 0 to 50.
	/// </summary>
	void OnGUI(){
		if(DEBUG){
		 	if(GUI.Button(new Rect(10f, 96f, 128f, 64f), "Reset")){
		 		PlayerPrefs.SetInt ("exp", 0);
		 		PlayerPrefs.DeleteKey ("level");
		 		PlayerPrefs.SetInt ("spawnOK", 1);
		 		PlayerPrefs.SetInt("opening", 0);
		 		PlayerPrefs.SetInt("ending", 0);
		 		PlayerPrefs.SetInt ("gemFlag", 10);
		 		PlayerPrefs.SetInt ("comp", 0);
		 		PlayerPrefs.SetInt ("ending", 0);
				PlayerPrefs.SetString ("gemTime", nowTime.ToString());

				for(int i = 0; i < maxLevel; i++){
					PlayerPrefs.SetInt("charaGet" + i.ToString("00"), 0);
					PlayerPrefs.SetInt("charaGetNew" + i.ToString("00"), 0);
				}


				for(int i = 0; i < maxLevel; i++){

					PlayerPrefs.SetInt("charaLevel" + i.ToString("00"),0);
				}



		 	}
			// Debug max: sets level and comp to 50 and every character count to 50.
			if(GUI.Button(new Rect(10f, 192f, 128f, 64f), "Max")){
				PlayerPrefs.SetInt ("exp", 0);
				PlayerPrefs.SetInt ("level", maxLevel-1);
				PlayerPrefs.SetInt ("comp", maxLevel-1);
				PlayerPrefs.SetInt ("spawnOK", 1);
				PlayerPrefs.SetInt ("ending", 0);

				for(int i = 0; i < maxLevel; i++){
					PlayerPrefs.SetInt("charaGet" + i.ToString("00"), 50);
				}



			}

		}
	}
}
