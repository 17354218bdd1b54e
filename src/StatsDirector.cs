/*
 * Refreshes the stats screen each time it is enabled, from saved values plus this session's
 * Time.time.
 */
using UnityEngine;

public class StatsDirector : MonoBehaviour {
	public UISprite mapSprite;

	public UILabel ningenLabel;
	public UILabel mazokuLabel;
	public UILabel goldLabel;
	public UILabel heroLabel;
	public UILabel timeLabel;

	private int maxLevel = 24;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnEnable()
	{
		float localLevel = PlayerPrefs.GetInt("level",0);
		if(localLevel >= maxLevel - 1)
		{
			mapSprite.fillAmount = 1;
			ningenLabel.text = "100%";
			mazokuLabel.text = "0%";
		}else
		{
			// Maps the level onto a fill from 0.15 to 1, and both percentages come from that fill.
			// Example: level 6 gives 6/24 = 0.25, fill 0.3625, so 36% and 64%.
			localLevel = localLevel / maxLevel;
			
			mapSprite.fillAmount = 0.15f + ((1 - 0.15f) * localLevel);

			int level = Mathf.RoundToInt(mapSprite.fillAmount * 100);
			ningenLabel.text = level.ToString() + "%";
			mazokuLabel.text = (100 - level).ToString() + "%";
		}

		goldLabel.text = PlayerPrefs.GetInt("totalGold",0).ToString("N0");
		heroLabel.text = PlayerPrefs.GetInt("totalHero",0).ToString("N0");
		
		int time = PlayerPrefs.GetInt("totalTime",0) + Mathf.RoundToInt(Time.time);
		// Seconds become minutes, then hours:minutes; 3725 s shows 1:02.
		time = time / 60;
		timeLabel.text = (time/60) + ":" + (time%60).ToString("00");
	}
}
