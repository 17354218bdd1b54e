// Stand-in for the platform sign-in service behind Unity's Social API (Game Center): there is no
// sign-in service here, so every sign-in answers false.
namespace UnityEngine
{
	public static class Social
	{
		public static readonly LocalUser localUser = new LocalUser();
	}

	public class LocalUser
	{
		public void Authenticate(System.Action<bool> callback)
		{
			Debug.Log("Social: no sign-in service here");
			callback(false);
		}
	}
}
