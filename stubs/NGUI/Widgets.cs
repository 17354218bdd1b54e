// Stand-in for the NGUI widget kit's UILabel, UISprite and UIGrid: plain behaviours that keep what
// they are given. There is no art or layout here. Not NGUI's code.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
	public Color color = new Color(1, 1, 1, 1);
}

public class UISprite : MonoBehaviour
{
	public string spriteName = "";
	public float alpha = 1;
	public Color color = new Color(1, 1, 1, 1);
	public float fillAmount = 1;

	public void MakePixelPerfect() { }
}

public class UIGrid : MonoBehaviour
{
}
