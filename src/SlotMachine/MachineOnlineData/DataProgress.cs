/*
 * Four progress stages with implicit values, from NONE at 0 to IN_USE at 3.
 */
namespace SlotMachine.MachineOnlineData
{
  public enum DataProgress
  {
    NONE,
    DOWNLOADING,
    LOADED,
    IN_USE
  };
}
