using UnityEngine;

public class UIButtonVideo : MonoBehaviour {

	public TapjoySample tapjoy;
	public bool isBackButton;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// The play button hides itself once the video starts; the back button goes through the
	/// completion handler.
	/// </summary>
	void OnClick(){
		if(isBackButton){
			tapjoy.HandleVideoAdCompleted();
		}else {
			tapjoy.CalneniaShowVideo();
			this.gameObject.SetActive (false);
		}
	}
}
