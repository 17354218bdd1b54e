/*
 * Drives one tappable character: Reset picks its sprite, scatters it slightly and arms it, then
 * Update fades the live sprite in until a tap's raycast hits a collider named like this object.
 * The tap swaps to the dead sprite, which rises faster each frame until it passes y 480, where
 * GoDestroy spawns an effect and asks ItemGetManager for this character's reward. touchOK and
 * moveOk hand control between these phases, and Reset sets touchOK back to true.
 */
using UnityEngine;

public class GemGetControl : MonoBehaviour {	
	public Camera cam;
	private GemDirector director;
	public GameObject destroyEffect;
	public GameObject rebornEffect;
	public ItemGetManager itemManager;
	public Animation animRootObj;
	public string fallAnimName;
	
	public UISprite liveSprite;
	public UISprite deadSprite;
	
	private float moveX;
	private float moveY;
	private float newX;
	private float newY;
	
	public bool moveOk;
	
	private int myCharaNum;
	private int liveSpriteAlphaFlag;
	public bool touchOK;

	private string[] charaSpriteList = {
		"l03",
		"l02",
		"l09",
		"l11",
		"l20"
	};
	// Use this for initialization
	void Start () {	
		director = GameObject.Find("GameManager").GetComponent<GemDirector>();
		// Overwrites any camera set in the inspector; the raycast in Update uses this one.
		cam = GameObject.Find("CameraHome").GetComponent<Camera>();
	}
	
	// Update is called once per frame
	void Update () {
		RaycastHit hit;
		// Only a character not yet tapped reacts, so one tap starts exactly one flight; Reset
		// arms it.
		if(touchOK == true)
		{
			// The held button counts, not only the press frame, so dragging onto the character
			// also triggers it.
			if(Input.GetMouseButton(0))
			{
				if (Physics.Raycast(cam.ScreenPointToRay (Input.mousePosition) , out hit))
				{
					// Matching is by name, so every armed instance sharing this name reacts to the
					// same hit.
					if(hit.collider.name == gameObject.name)
					{
						animRootObj.Stop();
						moveOk = true;
						touchOK = false;
						deadSprite.gameObject.SetActive(true);
						liveSprite.gameObject.SetActive(false);
					}
				}
			}
		}
		
		if(moveOk == true)
		{
			// moveY grows by one per frame, so the sprite climbs 0, then 1, then 2 units and so
			// on, accelerating upward.
			newY = deadSprite.transform.localPosition.y + moveY;

			if(newY > 480)
			{
				moveOk = false;
				GoDestroy();
			}

			moveY++;
			deadSprite.transform.localPosition = new Vector3(newX,newY,0);
		}
		
		if(touchOK == true)
		{
			if(liveSprite.alpha < 1)
			{
				// At 0.02 per frame, a fade from the 0 that Reset sets takes 50 frames.
				liveSprite.alpha += 0.02f;
				if(liveSprite.alpha >= 1)
				{
					liveSprite.alpha = 1;
				}
			}
		}
	}
	
	private void GoDestroy()
	{
		GameObject newEffect = Instantiate(destroyEffect) as GameObject;
		newEffect.transform.parent = deadSprite.gameObject.transform.parent;
		newEffect.transform.localPosition = deadSprite.transform.localPosition;
		newEffect.transform.localScale = Vector3.one;
		deadSprite.gameObject.SetActive(false);
		// myCharaNum, stored by Reset, picks the reward table row.
		itemManager.GetItem(myCharaNum);
	}
	
	public void Reset(int charaNum)
	{
		// A random speed in [0.5, 1.0] keeps several characters from animating in step.
		animRootObj["charaFw"].speed = UnityEngine.Random.Range(0.5f, 1.0f);
		animRootObj.Play();
		
		moveY = 0;
		
		liveSprite.alpha = 0;
		liveSprite.spriteName = charaSpriteList[charaNum];
		liveSprite.MakePixelPerfect();
		
		liveSprite.gameObject.transform.localScale = new Vector3(3.0f,3.0f,1.0f);
		liveSprite.transform.localPosition = new Vector3(
		UnityEngine.Random.Range (
		-20.0f,
		20.0f
		),
		UnityEngine.Random.Range (
		-20.0f,
		20.0f
		),
		0);
		liveSprite.transform.localPosition = new Vector3(liveSprite.transform.localPosition.x,liveSprite.transform.localPosition.y,liveSprite.transform.localPosition.y);

		deadSprite.spriteName = charaSpriteList[charaNum];
		deadSprite.MakePixelPerfect();
		
		deadSprite.gameObject.transform.localScale = new Vector3(3.0f,3.0f,1.0f);
		deadSprite.transform.localPosition = liveSprite.transform.localPosition;
		
		newX = liveSprite.transform.localPosition.x;
		
		liveSprite.gameObject.SetActive(true);
		
		myCharaNum = charaNum;
		touchOK = true;
	}
}
