/*
 * Delegate type for callbacks that take a SearchBackendResponse and return nothing.
 */
namespace GarlaTor.Social
{
	public delegate void SearchBackendResponseHandler(SearchBackendResponse response);
}
