namespace GarlaTor.Purchasing
{
  /// <summary>
  /// A purchase's result, as IPurchaseHandler.PurchaseSuccess takes it.
  /// </summary>
  public class PurchaseResult
  {
  }
}
