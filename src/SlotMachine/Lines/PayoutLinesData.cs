using System;
using UnityEngine;

namespace SlotMachine.Lines
{
	/// <summary>
	/// The payline set of one shape, read from Resources/Paylines/&lt;rowCount&gt;_&lt;reelsCode&gt;.
	/// </summary>
	[Serializable]
	public class PayoutLinesData
	{
		public LineData[] lines;

		public static PayoutLinesData LoadData(int rowCount, string reelsCode)
		{
			TextAsset file = Resources.Load<TextAsset>("Paylines/" + rowCount + "_" + reelsCode);
			return file == null ? null : JsonUtility.FromJson<PayoutLinesData>(file.text);
		}

		/// <summary>
		/// The line with that id, or null.
		/// </summary>
		public LineData GetData(int line)
		{
			foreach (LineData lineData in lines)
			{
				if (lineData.id == line)
					return lineData;
			}
			return null;
		}
	}
}
