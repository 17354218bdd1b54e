// Stand-in for the Unity engine's Java bridge (AndroidJavaObject, AndroidJavaClass). There is no
// Android device here: java/util/Locale's getDefault().getLanguage() answers this machine's two-letter
// language; every other call is logged with Debug.Log and answers nothing. Not Unity's code.
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly string className;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			if (className != "java/util/Locale") Log("new", args);
		}

		public void Call(string methodName, params object[] args) { Log(methodName, args); }

		public T Call<T>(string methodName, params object[] args)
		{
			if (className == "java/util/Locale" && methodName == "getLanguage")
				return (T)(object)CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
			Log(methodName, args);
			return default(T);
		}

		public void CallStatic(string methodName, params object[] args) { Log(methodName, args); }

		public T CallStatic<T>(string methodName, params object[] args)
		{
			if (className == "java/util/Locale" && methodName == "getDefault")
				return (T)(object)new AndroidJavaObject(className);
			Log(methodName, args);
			return default(T);
		}

		public T GetStatic<T>(string fieldName)
		{
			Log(fieldName, new object[0]);
			return default(T);
		}

		void Log(string member, object[] args)
		{
			Debug.Log("Android: " + className + " " + member + "(" + string.Join(", ", args.Select(a => a ?? "null")) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
