/*
 * Shows the measured frame rate in this object's GUIText, recomputed every half second from the
 * frames counted since the last refresh.
 */
using UnityEngine;

public class ShowFPS : MonoBehaviour
{
	private const float INTERVAL = 0.5f; // 表示を更新する間隔
	private float oldTime;
	private int frame;
	private float frameRate;

	void Start()
	{
		 oldTime = Time.realtimeSinceStartup;
	}

	void Update()
	{
		frame++;
		float time = Time.realtimeSinceStartup - oldTime;

		if (time >= INTERVAL)
		{
			 // For example, 31 frames over 0.52 seconds gives about 59.6.
			 frameRate = frame / time;
			 this.guiText.text = frameRate.ToString();
			 oldTime = Time.realtimeSinceStartup;
			 frame = 0;
		}
	}
}
