/*
 * Callback contract for purchase outcomes: success carries a result and a metadata dictionary,
 * while failure carries Unity Purchasing's PurchaseFailureReason.
 */
using System.Collections.Generic;
using UnityEngine.Purchasing;

namespace GarlaTor.Purchasing
{
  public interface IPurchaseHandler
  {
    void PurchaseSuccess(string productId, PurchaseResult purchaseResult, Dictionary<string, object> metaData);
    void PurchaseFailed(string productId, PurchaseFailureReason purchaseFailReason);
  }
}
