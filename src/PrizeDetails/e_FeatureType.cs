namespace PrizeDetails
{
  /// <summary>
  /// The kind of feature a prize comes from; no value is used yet.
  /// </summary>
  public enum e_FeatureType
  {
  }
}
