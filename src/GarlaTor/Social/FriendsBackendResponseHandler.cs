/*
 * Delegate type for callbacks that take a FriendsBackendResponse and return nothing.
 */
namespace GarlaTor.Social
{
	public delegate void FriendsBackendResponseHandler(FriendsBackendResponse response);
}
