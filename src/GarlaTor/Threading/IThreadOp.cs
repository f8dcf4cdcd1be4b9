/*
 * A unit of work started with StartThread and polled through IsDone.
 */
namespace GarlaTor.Threading
{
  public interface IThreadOp
  {
    void StartThread();
    bool IsDone();
  }
}
