/*
 * Request record with an ID, friend IDs and a source, plus a generated string-to-string map of
 * IDs.
 */
using System.Collections.Generic;

namespace GarlaTor.Social
{
  public interface ISocialRequestData
  {
    string RequestId { get; }
    string[] FriendIds { get; }
    string Source { get; }

    Dictionary<string, string> GenerateFullRequestIds();
  }
}
