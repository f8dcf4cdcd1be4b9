/*
 * Three network outcomes: OK is 0, Error is 1 and TimeOut is 2.
 */
namespace GarlaTor.Network
{
  public enum ResponseStatus
  {
    OK,
    Error,
    TimeOut,
  }
}
