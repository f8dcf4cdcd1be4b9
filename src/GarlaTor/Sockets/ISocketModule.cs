/*
 * Socket lifecycle hooks; the open hook is told whether it follows a disconnection.
 */
namespace GarlaTor.Sockets
{
	using ActionCable;

	public interface ISocketModule
	{
		void OnSocketOpen(bool fromDisconnection);
		void OnSocketClose();
		void OnResponseReceived(Response response);
	}
}
