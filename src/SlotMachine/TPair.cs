namespace SlotMachine
{
	/// <summary>
	/// Two values of one type.
	/// </summary>
	public class TPair<T>
	{
		public T value1;
		public T value2;
	}
}
