/*
 * Turns a raw purchase result string into a data dictionary, string pairs for analytics and a
 * purchase token.
 */
using System.Collections.Generic;

namespace GarlaTor.Purchasing
{
  public interface IPurchaseResultHandler
  {
    Dictionary<string, object> GetData(string productId, string purchaseRawResult);
    Dictionary<string, string> GetAnalyticsData(string purchaseRawResult);
    string GetPurchaseToken(string purchaseRawResult);
  }
}
