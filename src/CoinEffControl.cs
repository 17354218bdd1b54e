using UnityEngine;

public class CoinEffControl : MonoBehaviour {
	
	private float moveX;
	private float moveY = 0.5f;

	private float newX;
	private float newY;

	// Use this for initialization
	void Start () {
		moveX = Random.Range(-10f, 10f);
		moveY = Random.Range(0.25f, 1);

	}
	
	// Update is called once per frame
	void Update () {
		newX = this.transform.localPosition.x + moveX;
		newY = this.transform.localPosition.y + moveY;

		// Rise grows 10% per frame while sideways drift shrinks 10%, so coins fan out, then shoot
		// up. This depends on frame rate.
		moveY *= 1.1f;
		moveX *= 0.9f;

		this.transform.localPosition = new Vector3(newX, newY, 0);

		//画面を超えたら消滅
		if(newY > 380){
			Destroy(this.gameObject);
		}

	}
}
