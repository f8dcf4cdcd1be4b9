using System;
using System.Collections.Generic;
using UnityEngine;

namespace GarlaTor.Social
{
	//Sends items using a dictionary as payload
  	public interface IGiftsSocialInteraction
  	{
		/// <summary>
		/// Sends one item to several accounts; payload and callback are optional and default to
		/// null.
		/// </summary>
		void SendItem(string[] toAccountIDs, string itemID, Dictionary<string, object> payload = null, Action<string /* requestID */, bool> onItemSent = null);
		void ReceiveItem(InteractionData interaction, Action<InteractionData /* interaction */, bool> onRecieveItem = null);
  	}
}
