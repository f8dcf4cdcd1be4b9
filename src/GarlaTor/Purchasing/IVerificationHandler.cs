/*
 * Receives verification outcomes per product; both paths carry verification data and metadata, and
 * failure also flags duplicates.
 */
using System.Collections.Generic;

namespace GarlaTor.Purchasing
{
  public interface IVerificationHandler
  {
    void VerificationSuccess(string productId, Dictionary<string, object> verificationData, Dictionary<string, object> metaData);
    void VerificationFailed(string productId, Dictionary<string, object> verificationData, Dictionary<string, object> metaData, bool isDuplicate);
  }
}
