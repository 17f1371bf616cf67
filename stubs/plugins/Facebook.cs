// Stand-in of the Facebook Android plug-in (Java class com.example.facebookunity.ShareOnFacebook,
// reached through AndroidJavaClass): nobody can sign in here, so what it is asked to share or
// invite fails and its response is "error". Not Facebook.
namespace com.example.facebookunity
{
	public class ShareOnFacebook
	{
		string response = "";

		public static ShareOnFacebook instance(string appId) { return new ShareOnFacebook(); }
		public void share(string text) { response = "error"; }
		public void inviteFriends() { response = "error"; }
		public string inviteFriendsIfLogued() { return "error"; }
		public string verResponse() { return response; }
	}
}
