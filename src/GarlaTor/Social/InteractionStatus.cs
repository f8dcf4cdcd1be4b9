/*
 * Status filter for GetInteractionsByStatus: NEW is 0 and PROCESSED is 1.
 */
namespace GarlaTor.Social
{
  public enum InteractionStatus
  {
    NEW,
    PROCESSED
  }
}
