/*
 * A seedable random source that returns floats or ints, bounded by a maximum, a minimum and
 * maximum, or a NumberRange.
 */
namespace RandomGenerator
{
  public interface IRandomGenerator
  {
    void SetSeed(int seed);
    void SetRandomSeed();
    float GetRandom();
    int GetRandomNumber();
    int GetRandomNumber(int maximum);
    int GetRandomNumber(int minimum, int maximum);
    int GetRandomNumber(NumberRange range);
  }
}
