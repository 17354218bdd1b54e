/*
 * Holds the tapping game's core numbers, coin, level, click progress and health, in one instance
 * that survives scene loads. Start loads them from PlayerPrefs. SetClick, called by taps and by
 * AutoClickManager, adds point times level to coin and nowClick and lowers health as nowClick
 * passes a threshold. Update turns the number of clicks per second into a running animation speed
 * and refreshes the labels. LevelUp spends coins at a price that doubles with each level.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

	public bool DEBUG;

	public Animator playerAnim;
	private float saboriPenaltyNow;

	public UILabel healthNum;
	public UISprite healthGage;
	public UILabel coinNum;

	public UILabel levelNow;
	public UILabel levelPrice;

	/** class properties */
	
//main
	public float health;
	public int coin;
	public int level;
	public int nowClick;



	/// <summary>
	/// SetClick calls in the current one-second window; reset each time the window ends.
	/// </summary>
	private int clickSpeed;
	/// <summary>
	/// 0 is idle; 1 to 3 run at one, two or three thirds of full animation speed.
	/// </summary>
	private int playerMode;
	public float saboriPenalty = 1;
	private float nowTime = 1f;

/** class properties */
	public GameManager(){}
	
/** instance */
	private static GameManager mInstance = null;
	public static GameManager instance {
		get { return mInstance; }
	}

/** Awake */
	public void Awake () {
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
		saboriPenaltyNow = saboriPenalty;
		coin = PlayerPrefs.GetInt("coin", 0);
		level = PlayerPrefs.GetInt("level", 1);
		nowClick = PlayerPrefs.GetInt("nowClick", 0);
		health = PlayerPrefs.GetFloat("health", 10000);

    	SetLevelLabels();
	}
	
/** Update is called once per frame */
	void Update () {
		if(playerMode == 0){
			playerAnim.SetBool("Run", false);
			playerAnim.speed = 1;
		}else if(playerMode == 1){
			playerAnim.SetBool("Run", true);
			playerAnim.speed = 0.33f;
		}else if(playerMode == 2){
			playerAnim.SetBool("Run", true);
			playerAnim.speed = 0.66f;
		}else if(playerMode == 3){
			playerAnim.SetBool("Run", true);
			playerAnim.speed = 1.0f;
		}

		// Every second the click count picks the mode: 0 clicks is idle, 1 to 2 is mode 1, 3 to 5
		// is mode 2, 6 or more is mode 3. The animator picks up the new mode on the next frame.
		nowTime -= Time.deltaTime;
		if(nowTime  < 0){
			if(clickSpeed < 1){
				playerMode = 0;
			}else if(clickSpeed < 3){
				playerMode = 1;
			}else if(clickSpeed < 6){
				playerMode = 2;
			}else{
				playerMode = 3;
			}
			nowTime = 1;
			clickSpeed = 0;
		}
		
		// Health is kept in hundredths of a percent: 10000 shows as "100.00%".
		healthNum.text = (health/100).ToString("F2") + "%";
		coinNum.text = "*" + coin.ToString() ;

	}

	//タップをセット
	public void SetClick(int point){
		Debug.Log("SetClick"+point.ToString());

		//かけコイン管理
		nowClick += point*level;
		clickSpeed += 1;
		
		//コイン更新
		coin += point*level;
		PlayerPrefs.SetInt("coin", coin);
		
		//体力更新
		if(nowClick > 10000 - health)
		{
			// The threshold 10000 minus health rises as health falls. Trace with health 9990 and
			// nowClick 25: 25 > 10 leaves 15 at health 9989, 15 > 11 leaves 4 at health 9988, and
			// 4 > 12 fails. Any leftover is then discarded.
			while(nowClick > 10000- health )
			{
				nowClick -= (int)(10000 - health);
				health --;
				
				if(health < 0){
					health = 0;
				}
				
			}
			PlayerPrefs.SetFloat("health", health);
			nowClick = 0;
		}
		
		PlayerPrefs.SetInt("nowClick", nowClick);
	}
	

	
	//さぼり罰則
	public void SetSabori(float num){
		Debug.Log("SetSabori"+(num/saboriPenalty).ToString());

		// Health rises only when num exceeds saboriPenalty, by num / saboriPenalty, with no upper
		// clamp; penalty 1 and num 5 adds 5.
		if(num > saboriPenalty){
			health += num/saboriPenalty;
		}

		PlayerPrefs.SetFloat("health", health);
	}
	
	public string GetHealth(){
		return (health/100).ToString();
	}

	public void LevelUp(){
		int price = GetLevelPrice();

		// Strictly greater, so holding exactly the price is not enough.
		if(coin > price){
			coin -= price;
			level++;
		
			SetLevelLabels();

			PlayerPrefs.SetInt("coin", coin);
			PlayerPrefs.SetInt("level", level);
		}

	}

	private void SetLevelLabels(){
		levelNow.text = "*" + level.ToString();
		levelPrice.text ="j*"  +  GetLevelPrice().ToString();
	}

	/// <summary>
	/// Price is 250 times 2 to the power of level: level 1 costs 500 and level 3 costs 2000.
	/// </summary>
	private int GetLevelPrice(){
		int l = level;
		int ans = 1;
		for(; l > 0; l--){
			ans *= 2;
		}
		ans *= 250;
		return ans;
	}


	void OnGUI(){
		if(DEBUG){
			if(GUI.Button(new Rect(190f, 96f, 128f, 64f), "Reset")){
				health = 10000;

				PlayerPrefs.SetFloat("health", 10000);
				
				coin = 0;
				PlayerPrefs.SetInt("coin", coin);

				level = 1;
				PlayerPrefs.SetInt("level", level);
				
				nowClick = 0;
				PlayerPrefs.SetInt("nowClick", nowClick);
			}
		}
	}
	

}
