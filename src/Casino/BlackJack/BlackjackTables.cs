/*
 * Table values start explicitly at 1, so the default value 0 matches no table.
 */
namespace Casino.BlackJack
{
  public enum BlackJackTables
  {
    LUCKY21 = 1,
    DEALERDELUXE = 2,
    ACEJACKPOT = 3
  }
}
