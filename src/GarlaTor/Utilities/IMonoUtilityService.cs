/*
 * A service stepped through an IEnumerator Update(deltaTime) and released with Dispose.
 */
using System.Collections;

namespace GarlaTor.Utilities
{
	public interface IMonoUtilityService
	{
		IEnumerator Update(float deltaTime);
		void Dispose();
	}
}
