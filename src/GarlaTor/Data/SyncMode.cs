/*
 * A flags enum in which BOTH (3) sets the OFFLINE (1) and ONLINE (2) bits together.
 */
namespace GarlaTor.Data
{
  [System.Flags]
  public enum SyncMode
  {
    NONE    = 0,        //  0
    OFFLINE = 1 << 0,   //  1
    ONLINE  = 1 << 1,   //  2
    BOTH    = OFFLINE | ONLINE  //  3
  }
}
