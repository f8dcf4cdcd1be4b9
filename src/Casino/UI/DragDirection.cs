/*
 * Four drag directions with implicit values from left at 0 to down at 3.
 */
namespace Casino.UI
{
  public enum DragDirection
  {
    left,
    right,
    up,
    down
  }
}
