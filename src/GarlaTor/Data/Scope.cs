/*
 * Two scopes with implicit values: PRIVATE is 0 and PUBLIC is 1.
 */
namespace GarlaTor.Data
{
  public enum Scope
  {
    PRIVATE,
    PUBLIC,
  }
}
