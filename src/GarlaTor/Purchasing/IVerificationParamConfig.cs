/*
 * Registry of keyed Func<string> delegates; its GetEnumerator method lets foreach walk the key and
 * delegate pairs.
 */
using System;
using System.Collections.Generic;

namespace GarlaTor.Purchasing
{
  public interface IVerificationParamConfig
  {
    void AddAdditionalParamDelegate(string key, Func<string> paramDelegate);
    void ClearAdditionalParams();
    IEnumerator<KeyValuePair<string, Func<string>>> GetEnumerator();
  }
}
