/*
 * Daily challenge identifiers as explicit integers, running from 1 to 48 for challenges, with
 * INVALID at 49.
 */
namespace DailyChallenge
{
  /// <summary>
  /// Every member has an explicit value, with no gaps or repeats, so the default 0 matches none and
  /// casting an int above 49 gives an unnamed value.
  /// </summary>
  public enum ChallengeIDs : int
  {
    PLAY_SPINS                          = 1,
    COLLECT_LOBBY_BONUS                 = 2,
    LIKE_PAGE                           = 3,
    WIN_BONUS_GAME                      = 4,
    SPIN_ON_MACHINE                     = 5,
    PLAY_MACHINE                        = 6,
    SPIN_WITH_BET_AMOUNT                = 7,
    WIN_FREE_SPINS                      = 8,
    /// <summary>
    /// The win tiers at 9, 10 and 11 use the same Big, Mega and Ultra names as SlotWinType.
    /// </summary>
    GET_BIG_WIN                         = 9,
    GET_MEGA_WIN                        = 10,
    GET_ULTRA_WIN                       = 11,
    WIN_ON_SINGLE_SPIN                  = 12,
    WIN_ON_SINGLE_SPIN_IN_MACHINE       = 13,
    WIN_BONUS_IN_MACHINE                = 14,
    WIN_FREE_SPIN_IN_MACHINE            = 15,
    WIN_BIG_WINS_IN_MACHINE             = 16,
    DONATE_TO_CLUB                      = 17,
    JOIN_A_CLUB                         = 18,
    EARN_CLUB_POINTS                    = 19,
    WRITE_ON_CLUB_WALL                  = 20,
    ADD_SOCIAL_FRIENDS                  = 21,
    USE_SRATCHCARDS                     = 22,
    WIN_5_OF_A_KIND                     = 23,
    WIN_5_OF_A_KIND_IN_MACHINE          = 24,
    GET_WILD_WINS                       = 25,
    GET_WILD_WINS_IN_MACHINE            = 26,
    SPIN_MEGA_LOBBY_BONUS               = 27,
    EDIT_PROFILE                        = 28,
    SEND_FRIEND_GIFT                    = 29,
    PLACE_IN_TOURNAMENT                 = 30,
    REACH_LEVEL                         = 31,
    INVITE_FRIENDS                      = 32,
    WIN_1ST_ON_ANY_TOURNAMENT           = 33,
    GET_MEGA_WINS_ON_MACHINE            = 34,
    GET_ULTRA_WINS_ON_MACHINE           = 35,
    COLLECT_WANTED_POSTERS              = 36,
    UPGRADE_TO_VIP_RANK                 = 37,
    /// <summary>
    /// Values 38, 39 and 42 use the star, diamond and black diamond names that BiggestWinType also
    /// uses.
    /// </summary>
    EARN_BIGGEST_STARS_ON_MACHINE       = 38,
    EARN_BIGGEST_DIAMONDS_ON_MACHINE    = 39,
    REACH_TARGET_LEVEL                  = 40,
    RATE_US                             = 41,
    EARN_BIGGEST_BLACK_DIAMONDS_ON_MACHINE = 42,
    COLLECT_TREASURE_CHESTS             = 43,
    COLLECT_EGGS                        = 44,
    COLLECT_MILK_AND_COOKIES            = 45,
    GET_JOKER_WINS                      = 46,
    PLAY_DOUBLE_WIN                     = 47,
    CLEAR_ALL                           = 48,
    /// <summary>
    /// INVALID sits last at 49, so every number from 1 to 48 names a real challenge.
    /// </summary>
    INVALID = 49,
  }
}
