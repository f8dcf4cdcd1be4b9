/*
 * Social request contract: sending an item reports both through an optional per-call Action<bool>
 * and through the SendItemCompleted or SendItemFailed events, next to app link, invite, post and
 * share calls.
 */
using System;
using System.Collections.Generic;

namespace GarlaTor.Social
{
  public interface ISocialRequest
  {
    event Action<ISocialRequestData, string /* message */, Dictionary<string, object> /* payload */> SendItemCompleted;
		event Action<string /* requestId */, bool /* fromMe */> SendItemFailed;

    void SendItem(string message, string[] to, string title, string itemId, Dictionary<string, object> payload = null, Action<bool> onItemSent = null);

    void GetAppLinkURL(Action<string> onComplete);
		/// <summary>
		/// When no paramDelimiter is given, it defaults to an equals sign.
		/// </summary>
		void GetAppLinkData(Action<string> onComplete, string paramKey, string paramDelimiter = "=");
		void AppInvite(string appLinkUrl, string previewImageUrl = null, Action<FacebookAppInviteResult> onComplete = null);

		// App Link methods.
		bool HasProcessedAppLink(string id);
		/// <summary>
		/// SetAppLinkAsProcessed, HasProcessedAppLink and ClearProcessAppLinks together track which
		/// app link IDs have already been handled.
		/// </summary>
		void SetAppLinkAsProcessed(string id);
		void ClearProcessAppLinks();

		void Post(string actionString, System.Collections.Generic.Dictionary<string, string> parameters, Action<Network.ResponseStatus> callback);
		void Share(System.Uri contentURL = null, string contentTitle = "", string contentDescription = "", Uri photoURL = null, Action<bool, string> callback = null);
  }
}
