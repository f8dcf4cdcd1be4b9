/*
 * Receives each socket notification as a string-keyed dictionary payload.
 */
using System.Collections.Generic;

namespace GarlaTor.Sockets
{
	public interface ISocketNotification
	{
		void OnReceiveNotification(Dictionary<string, object> data);
	}
}
