using UnityEngine;

public class UIButtonIntersAd : MonoBehaviour {

	public CalneniaAdManager ad;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// NGUI sends OnClick; ad has to be set in the inspector.
	/// </summary>
	void OnClick(){
		ad.showInters();
	}
}
