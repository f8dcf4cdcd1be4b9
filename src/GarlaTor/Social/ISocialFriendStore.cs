/*
 * Holds friend and invitable lists with lookup by social ID; its events deliver each updated
 * array.
 */
using System;
using UnityEngine;

namespace GarlaTor.Social
{
	public interface ISocialFriendStore
	{
		void Refresh();
		ISocialFriendData GetFriendBySocialId(string socialId);
		ISocialFriendData[] GetFriendList();
		ISocialInvitableData[] GetInvitableList();

		event Action<ISocialFriendData[]> SocialFriendsUpdated;
		event Action<ISocialInvitableData[]> InvitableFriendsUpdated;
	}
}
