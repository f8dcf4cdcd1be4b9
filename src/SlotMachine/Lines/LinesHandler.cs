using SlotMachine.Reels;

namespace SlotMachine.Lines
{
	/// <summary>
	/// The paylines of the open machine's theme.
	/// </summary>
	public class LinesHandler
	{
		private static LinesHandler instance;
		public static LinesHandler Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new LinesHandler();
				}
				return instance;
			}
		}

		private ThemeData linesTheme;
		private PayoutLinesData lines;

		/// <summary>
		/// The line with that id in the open theme, or null.
		/// </summary>
		public LineData GetLineData(int lineId)
		{
			ThemeData theme = ReelDataCenter.Instance.CurrentThemeData;
			if (theme != linesTheme)
			{
				lines = PayoutLinesData.LoadData(theme.rowCount, theme.reelsCode);
				linesTheme = theme;
			}
			return lines != null ? lines.GetData(lineId) : null;
		}
	}
}
