/*
 * Friend record with account and social identifiers, a name and a settable profile texture.
 */
using UnityEngine;

namespace GarlaTor.Social
{
	public interface ISocialFriendData
	{
		string AccountID { get; }
		string SocialID { get; }
		string SocialName { get; }
		Texture2D ProfilePic { get; }

		void SetProfilePic(Texture2D image);
	}
}
