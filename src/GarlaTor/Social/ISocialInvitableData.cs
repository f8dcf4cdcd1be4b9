using UnityEngine;

namespace GarlaTor.Social
{
	/// <summary>
	/// Read-only view; unlike ISocialFriendData it has no account ID or setter.
	/// </summary>
	public interface ISocialInvitableData
	{
		string SocialName { get; } //Name of the social friend
		Texture2D ProfilePic { get; } //Profile pic of social friend
		string SocialInvitationID { get; } //Social Service ID of this invitable person
		string PictureURL { get; } //Url of the picture of invitable person
	}
}
