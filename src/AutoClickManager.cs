/*
 * Runs timed automatic clicking that survives scene loads and keeps counting while the app is in
 * the background. SetAutoClick picks a duration and an interval from the inspector arrays and
 * stores them in PlayerPrefs. Update counts down each interval, sends one click to
 * GameManager.SetClick and takes one interval off the remaining time. Pausing saves that state, a
 * tick timestamp and GameManager's coin, click and health values. Resuming restores them and
 * grants the clicks owed for the real seconds spent away. Start and resume both need a scene
 * object named "GameManager".
 */
using UnityEngine;

public class AutoClickManager : MonoBehaviour {

	public bool DEBUG;
	public float[] endTimes;
	public float[] clickPerTimes;

//	スタートにロード
	private long saveTime;

//	スタートに更新
	private long nowTime;

//	スタートに計算
	private long diffTime;
	
	/// <summary>
	/// Seconds of auto-clicking still left; each click removes one clickPerTime from it.
	/// </summary>
	private float endTime;

//	終了にロード、更新(起動時のclickManagerにはない)
	private float clickPerTime;
	/// <summary>
	/// Countdown to the next click, never saved, so it starts at 0 and the first click fires on the
	/// first frame that autoIsOn is 1 unless SetAutoClick has set it.
	/// </summary>
	private float playAutoTime;

	private GameManager gManager;


	//オートクリックのスタートフラグ
	private int autoIsOn;
	
/** class properties */
	public AutoClickManager(){}
	
/** instance */
	private static AutoClickManager mInstance = null;
	public static AutoClickManager instance {
		get { return mInstance; }
	}

/** Awake */
	public void Awake () {
		// Only the first instance is kept and carried across scenes; any later copy destroys its
		// own GameObject, so only one countdown runs.
		if (mInstance == null) {
			mInstance = this;
			DontDestroyOnLoad(gameObject);
		}
		else {
			Destroy(gameObject);   
		}
	}	



	/** Use this for initialization */
	void Start () {
		gManager = GameObject.Find("GameManager").GetComponent<GameManager>();


		//save時間のロード
		nowTime = System.DateTime.Now.Ticks;
		// On first run the key is missing and GetString returns an empty string, so the current
		// tick count is written first and the conversion below has a number to parse.
		if(string.Empty == PlayerPrefs.GetString("healthTime")){
			PlayerPrefs.SetString("healthTime", nowTime.ToString());
		}
		saveTime = System.Convert.ToInt64(PlayerPrefs.GetString("healthTime"));

		autoIsOn = PlayerPrefs.GetInt("autoIsOn", 0);
		endTime = PlayerPrefs.GetFloat("endTime", 0f);
		clickPerTime = PlayerPrefs.GetFloat("clickPerTime", 0f);


	}
	
	/** Update is called once per frame */
	void Update () {
		if(autoIsOn == 1){

			playAutoTime -= Time.deltaTime;

			if(playAutoTime < 0){

				// Trace with endTime 60 and clickPerTime 2: one click every 2 s; after the 30th
				// click endTime is 0, which is below 2, so auto-click turns off.
				endTime -= clickPerTime;
				PlayerPrefs.SetFloat("endTime", endTime);

				// One point per tick; GameManager multiplies it by its level.
				gManager.SetClick(1);

				if(endTime < clickPerTime){
					autoIsOn = 0;
					PlayerPrefs.SetInt("autoIsOn", 0);
				}

				playAutoTime = clickPerTime;
			}
		}
	}



	void OnApplicationPause(bool pauseStatus){
		if(pauseStatus){//ポーズ
			Debug.Log("AutoClickManager onPause");

//				endTimeはメモリなので、入れ替えタイミングで更新
			PlayerPrefs.SetInt("autoIsOn", autoIsOn);
			PlayerPrefs.SetFloat("endTime", endTime);
			PlayerPrefs.SetFloat("clickPerTime", clickPerTime);
			// Timestamp read back on resume to measure time away.
			nowTime = System.DateTime.Now.Ticks;
			PlayerPrefs.SetString ("healthTime", nowTime.ToString());

			//レベルなどの数値更新
			PlayerPrefs.SetInt("coin", gManager.coin);
			PlayerPrefs.SetInt("nowClick", gManager.nowClick);
			PlayerPrefs.SetFloat("health", gManager.health);
		}else{//レジューム
			Debug.Log("AutoClickManager onResume");

			//レベルなどの数値更新
			gManager = GameObject.Find("GameManager").GetComponent<GameManager>();
			// Values saved at pause overwrite whatever GameManager holds in memory.
			gManager.coin = PlayerPrefs.GetInt("coin", 0);
			gManager.nowClick = PlayerPrefs.GetInt("nowClick", 0);
			gManager.health = PlayerPrefs.GetFloat("health", 10000);


//			再起動したので、リアルの経過時間を初期化
			nowTime = System.DateTime.Now.Ticks;

//			save時間のロード
			if(string.Empty == PlayerPrefs.GetString("healthTime")){
				PlayerPrefs.SetString("healthTime", nowTime.ToString());
			}
			saveTime = System.Convert.ToInt64(PlayerPrefs.GetString("healthTime"));
			
			autoIsOn = PlayerPrefs.GetInt("autoIsOn", 0);
			endTime = PlayerPrefs.GetFloat("endTime", 0);
			clickPerTime = PlayerPrefs.GetFloat("clickPerTime", 0f);

			if(autoIsOn == 1){
//				時間経過更新+-
				
				nowTime = System.DateTime.Now.Ticks;
				saveTime = System.Convert.ToInt64(PlayerPrefs.GetString("healthTime"));
				// DateTime ticks are 100 ns, so dividing by 10,000,000 gives whole seconds,
				// truncated.
				diffTime = (nowTime - saveTime)/10000000;//1秒単位
				Debug.Log("diffTime"+diffTime.ToString());


				// Away longer than the remaining time: only the remaining time is paid out, e.g.
				// endTime 20, clickPerTime 2, 30 s away gives SetClick(10) and auto-click ends.
				if(diffTime > endTime){
					gManager.SetClick((int)(endTime/clickPerTime));
	
					PlayerPrefs.SetString ("healthTime", nowTime.ToString());

					autoIsOn = 0;
					PlayerPrefs.SetInt("autoIsOn", 0);
				}else{
					// Otherwise the seconds away come off endTime, and the clicks for them are
					// granted: 10 s away with clickPerTime 1 calls SetClick(10).
					gManager.SetClick((int)(diffTime/clickPerTime));
					endTime = endTime - diffTime;
					PlayerPrefs.SetFloat("endTime", endTime);
				}
				
			}

		}
	}

	//時間にClickTimeを設定
	public void SetAutoClick(int level){
		// level indexes both endTimes and clickPerTimes, so it must be in range for each; calling
		// it again replaces any run in progress.
		autoIsOn = 1;
		PlayerPrefs.SetInt("autoIsOn", autoIsOn);

		endTime = endTimes[level];
		PlayerPrefs.SetFloat("endTime", endTime);

		clickPerTime = clickPerTimes[level];
		PlayerPrefs.SetFloat("clickPerTime", clickPerTime);

		// Starting the countdown at a full interval puts the first click one interval after
		// activation.
		playAutoTime = clickPerTime;//これでマネージャのタイミングを合わせちゃう
	}

	/// <summary>
	/// The four debug buttons pass levels 0 to 3, so both arrays need at least four entries for all
	/// of them to work.
	/// </summary>
	void OnGUI(){
		if(DEBUG){
		 	if(GUI.Button(new Rect(10f, 96f, 128f, 64f), "Set0")){
		 		SetAutoClick(0);
		 	}

			if(GUI.Button(new Rect(10f, 192f, 128f, 64f), "Set1")){
		 		SetAutoClick(1);
		 	}

			if(GUI.Button(new Rect(10f, 288f, 128f, 64f), "Set2")){
		 		SetAutoClick(2);
		 	}

			if(GUI.Button(new Rect(10f, 384f, 128f, 64f), "Set3")){
		 		SetAutoClick(3);
		 	}

		}
	}


	

}
