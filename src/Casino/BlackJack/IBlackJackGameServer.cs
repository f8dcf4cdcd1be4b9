/*
 * A callback-based server contract: each request hands its result, usually BlackJackGameData, to
 * the Action passed in, not to a return value.
 */
using System;

namespace Casino.BlackJack
{
  public interface IBlackJackGameServer
  {
    void GetServerMode(Action<BlackJackServerMode> onServerModeResponse);
    void FindGame(Action<BlackJackGameData> onGameFound);
    /// <summary>
    /// The callback receives both the updated game data and the reported action data.
    /// </summary>
    void ReportPlayerAction(Action<BlackJackGameData,BlackJackPlayerActionData> onDataReported , BlackJackPlayerActionData playerAction);
    void LeaveGame(Action<BlackJackGameData> onGameLeft);
    void SetDeviceNetworkStatus(bool online);
    void UpdateGameData(Action<BlackJackGameData> onDataUpdated);
    void UpdateClientForStateChange();
    void Destroy();
  }
}
