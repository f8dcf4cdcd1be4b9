/*
 * Generic contract that converts a raw config string into a value of type T.
 */
namespace GarlaTor.Social
{
	public interface IConfigDataSerializer<T>
	{
		T Serialize(string rawConfigData);
	}
}
