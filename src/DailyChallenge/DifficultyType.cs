/*
 * Difficulty values run explicitly from 1 to 4, so the default 0 matches none.
 */
namespace DailyChallenge
{
  public enum DifficultyType : int
  {
    EASY = 1,
    MEDIUM = 2,
    HARD = 3,
    COMPLETION = 4
  }
}
