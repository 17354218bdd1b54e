using UnityEngine;

public class CalneniaAdTicket : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The object stays active on one Start in five: counts 0 to 3 increment and hide it, and 4
		// resets to 0.
		int adTicket = PlayerPrefs.GetInt("AdTicket", 0);

		if(adTicket > 3){
			PlayerPrefs.SetInt ("AdTicket", 0);
		}else {
			PlayerPrefs.SetInt ("AdTicket", adTicket + 1);
			this.gameObject.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

}
