/*
 * Falling item: Start leaves an effect at its spot under the same parent; each frame it drops
 * moveSpeed with x and z pinned to 0, and destroys itself below y -600.
 */
using UnityEngine;

public class ItemControl : MonoBehaviour {

	public GameObject effect;

	public float moveSpeed;
	
	// Use this for initialization
	void Start () 
	{
		GameObject newEffect = Instantiate(effect) as GameObject;
		newEffect.transform.parent = gameObject.transform.parent;
		newEffect.transform.localPosition = gameObject.transform.localPosition;
		newEffect.transform.localScale = Vector3.one;
	}
	
	// Update is called once per frame
	void Update () {
		transform.localPosition = new Vector3(0,transform.localPosition.y - moveSpeed,0);

		if(-600 > transform.localPosition.y)
		{
			Destroy(gameObject);
		}
	}
}
