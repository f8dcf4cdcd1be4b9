/*
 * Three data status values: NEW_DATA 0, LOCAL_DATA 1 and ONLINE_DATA 2.
 */
namespace SlotMachine.MachineOnlineData
{
  public enum DataStatus
  {
    NEW_DATA,
    LOCAL_DATA,
    ONLINE_DATA
  };
}
