/*
 * Facebook session contract that exposes the token, login state, user data and friends data, with
 * callback-based login, deep link and feed calls.
 */
using System;

namespace GarlaTor.Social
{
  public interface IFacebookService
  {
		string AccessToken { get; }
		FacebookLoginState LogState { get; }
		bool IsLoggedIn { get; }
		event Action OnLoginEvent;
		string UserId { get; }
		FacebookFriendsList FriendsList { get; }
		FacebookUserData UserData { get; }
		
		/// <summary>
		/// The permission arrays default to null, so callers may leave them out.
		/// </summary>
		void LoginReadPermission(System.Action loginSuccess, System.Action loginFail, string[] readPermissions = null);
		void LoginPublishPermission(System.Action loginSuccess, System.Action loginFail, string[] publishPermission = null);
		void LogOut();
		
		void GetFBDeepLink(System.Action<string> getFBDeepLinkCallback);
		void SendFrictionlessFeed (SocialStoryBuilder storyBuilder, System.Action<bool> sendFrictionlessFeedCallback);
  }
}
