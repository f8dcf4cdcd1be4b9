namespace RandomGenerator
{
  /// <summary>
  /// A range of numbers, as IRandomGenerator takes it.
  /// </summary>
  public class NumberRange
  {
  }
}
