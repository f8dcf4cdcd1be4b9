/*
 * Lobby states numbered implicitly in declaration order, from INIT at 0 to INITIAL_TICKET_REWARD
 * at 11.
 */
namespace Lobby
{
  public enum LobbyStates
  {
    // Startup
    INIT,

    WELCOME_BONUS,

    FB_REWARD_BONUS,

    WALLPOST_REWARD,

    FIRST_WEEK_REWARD,

    DAILY_BONUS,
    IAMS,
    PUSH_NOTIFICATION_ENABLE,

    // Idle
    IDLE,

    // Error Info
    ERROR_INFO,

    PROCESS_PUSH_NOTIFICATIONS_REWARDS,

    INITIAL_TICKET_REWARD
  };
}
