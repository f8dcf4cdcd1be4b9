/*
 * NONE is explicitly 0, and PRODUCTION, DEV_PRODUCTION and DEV_TEST follow as 1, 2 and 3.
 */
namespace SlotMachine.MachineOnlineData
{
  public enum OnlineDataType : int
  {
    NONE = 0,
    PRODUCTION,
    DEV_PRODUCTION,
    DEV_TEST,
  }
}
