/*
 * Contract for a deck that returns card lists by an integer assignment, and can reset and copy
 * itself.
 */
using System.Collections.Generic;
namespace Casino.BlackJack
{
  public interface IBlackJackCardDeck
  {
    List<int> GetCardsAtAssignment(int assignment);
    void Reset();
    IBlackJackCardDeck Copy();
  }
}
