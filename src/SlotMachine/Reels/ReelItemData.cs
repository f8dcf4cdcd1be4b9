using System;

namespace SlotMachine.Reels
{
	/// <summary>
	/// One item of a theme: its name and how it is shown.
	/// </summary>
	[Serializable]
	public class ReelItemData
	{
		public string name;
		public ReelItemVisualData_Json VisualData = new ReelItemVisualData_Json();
	}
}
