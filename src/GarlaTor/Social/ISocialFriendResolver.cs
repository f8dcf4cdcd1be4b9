/*
 * Asynchronous friend lookups for invitable friends, invitations and profile pictures by URL or by
 * social ID; each call returns its result together with a string through a callback.
 */
using System;
using UnityEngine;

namespace GarlaTor.Social
{
  public interface ISocialFriendResolver
  {
    void GetInvitableFriendsData(Action<ISocialInvitableData[], string> getInvitableFriendsDataCallback);
    void InviteFriends(string message, string[] invitableFriends, string title, Action<FacebookRequestResult, string> inviteFriendsCallback);
    void GetPictureFromUrl(string url, Action<Texture2D, string> textureCallback);
    void GetAccountProfilePicture(string socialId, Action<Texture2D, string> textureCallback);
  }
}
