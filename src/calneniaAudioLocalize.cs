/*
 * Activates the Japanese or the English audio object once at start, based on the Android default
 * locale.
 */
using UnityEngine;

public class calneniaAudioLocalize : MonoBehaviour 
{
	public	GameObject		audioJPN;
	public	GameObject		audioENG;
	private	string			language;

	void Start()
	{
		// システム言語を取得
		language = Application.systemLanguage.ToString();
		// ユーザー設定を取得
		AndroidJavaObject locale = new AndroidJavaClass("java/util/Locale").CallStatic<AndroidJavaObject>("getDefault");
		// The locale's language code replaces the Application value, so only "ja" leads to the
		// Japanese audio.
		language = locale.Call<string>("getLanguage");
		if(language == "ja"){
			language = "Japanese";
		}

		// スマホ設定がjapanese以外なら
		if( language != "Japanese" )
		{
			audioENG.SetActive(true);
		}
		else
		{
			audioJPN.SetActive(true);
		}
	}
}
