/*
 * Backend error codes, implicitly numbered 0 to 8 in declaration order.
 */
namespace GarlaTor.Data
{
  public enum ResponseError
  {
    MissingToken, // 0
    InvalidToken, // 1
    UnknownGame, // 2

    MissingOperations, //3
    InvalidOperation, //4

    MissingRevision, //5
    InvalidRevision, //6
    StaleRevision, //7
    UnknownError, //8
    
  }
}
