/*
 * Delegate type for callbacks that take a SavePointBackendResponse and return nothing.
 */
namespace GarlaTor.Data
{
	public delegate void SavePointResponseHandler(SavePointBackendResponse response);
}
