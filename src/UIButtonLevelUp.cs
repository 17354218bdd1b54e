/*
 * Shows the on or off level-up button from saved exp and level; a click plays the animation and
 * calls GemDirector.LevelUp when allowed, then re-checks.
 */
using UnityEngine;

public class UIButtonLevelUp : MonoBehaviour {

	public GameObject onObj;
	public GameObject offObj;
	public Animation levelUp;

	private int exp;
	private int level;

	private GemDirector director;

	private int maxLevel = 24;
	// Use this for initialization
	void Start () {
		
		director = GameObject.Find("GameManager").GetComponent<GemDirector>();
		Reset();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void Reset()
	{
		exp = PlayerPrefs.GetInt("exp",0);
		level = PlayerPrefs.GetInt("level",0);
		// The threshold simplifies to 30 * level + 10: level 0 needs 10 and level 3 needs 100;
		// level 23 is the cap.
		if(exp >= (level + (level + 1)) * 10 + (level * 10) && level < maxLevel - 1)
		{
			onObj.SetActive(true);
			offObj.SetActive(false);
		}
		else
		{
			onObj.SetActive(false);
			offObj.SetActive(true);
		}
	}
	
	public void OnClick()
	{
		exp = PlayerPrefs.GetInt("exp",0);
		level = PlayerPrefs.GetInt("level",0);
		if(exp >= (level + (level + 1)) * 10 + (level * 10) && level < maxLevel - 1)
		{
			levelUp.Play();
			director.LevelUp();
		}
		else
		{
			
		}
		
		Reset();
				
	}
}
