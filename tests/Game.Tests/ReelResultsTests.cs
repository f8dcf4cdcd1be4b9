/*
 * Tests how ResultsFactory and ReelResultHandler turn reel stops into a symbol window and then
 * into line wins, all against the shared ReelDataCenter theme and stats. Window builds the
 * unanalysed grid from one stop per reel, and Analyze runs line analysis over that grid, so tests
 * always call Window first. Analyze uses a new ReelStatsLineAnalysisData on each call and passes
 * no twin data. Other tests cover stop adjustment, column limits, forced outcomes, the debug
 * scatter sequence, wild substitution and twin items. Each test instance owns a Scene that Dispose
 * tears down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SlotMachine;
using SlotMachine.Benefits;
using SlotMachine.Lines;
using SlotMachine.Math;
using SlotMachine.Reels;
using SlotMachine.Reels.Analysis;
using Xunit;
using ResultType = SlotMachine.Benefits.ControlledResultsData.ControlledResultsType;

namespace Game.Tests
{
	public class ReelResultsTests : IDisposable
	{
		private static readonly PayoutLinesData onlyMiddle = new PayoutLinesData() { lines = new[] { new LineData() { id = 1, resultCoords = new[] { 1, 1, 1, 1, 1 } } } };
		private readonly Scene scene = new Scene();
		/// <summary>
		/// Reads the singleton on every access, so it always gives the instance belonging to the
		/// current Scene.
		/// </summary>
		private ReelDataCenter Data { get { return ReelDataCenter.Instance; } }

		public void Dispose()
		{
			scene.Dispose();
		}

		/// <summary>
		/// resultArray holds item ids by [row][reel], and resultReelItemArray holds the strip
		/// indices those items came from.
		/// </summary>
		private ReelResults Window(params int[] stops)
		{
			return ResultsFactory.CreateResults(stops, Data.CurrentThemeData, Data.StatsData, Data.StatsData.reelData);
		}

		/// <summary>
		/// With null lines, the theme's own payline set is analysed; the Lines_without_line_data
		/// test shows this gives 20 lines. A columnLimit of -1 sets no limit.
		/// </summary>
		private ReelResults Analyze(ReelResults result, PayoutLinesData lines = null, int columnLimit = -1)
		{
			return ResultsFactory.AnalyzeResults(result, Data.CurrentThemeData, Data.StatsData, new ReelStatsLineAnalysisData(Data.StatsData), null, lines, columnLimit);
		}

		[Fact]
		public void Stops_give_the_window_around_them_wrapping_at_both_ends_of_the_strip()
		{
			// Row 1 is the item at each stop, row 0 the one before it and row 2 the one after it
			// on the strip.
			ReelResults result = Window(0, 31, 10, 5, 20);

			Assert.Equal(new[] { 3, 2, 6, 2, 6 }, result.resultArray[0]);
			Assert.Equal(new[] { 1, 3, 9, 4, 9 }, result.resultArray[1]);
			Assert.Equal(new[] { 1, 1, 8, 8, 8 }, result.resultArray[2]);
			// Reel 0's stop 0 looks back to index 31, and reel 1's stop 31 looks forward to index
			// 0 (next assertion), so both strips wrap at 32 entries.
			Assert.Equal(new[] { 31, 30, 9, 4, 19 }, result.resultReelItemArray[0]);
			Assert.Equal(new[] { 1, 0, 11, 6, 21 }, result.resultReelItemArray[2]);
			Assert.Equal(new[] { 11, 6, 4, 5, 7 }, result.nearWinItems);
			// Two BONUS items in the window are counted, but that is not enough to trigger the
			// feature.
			Assert.Equal(2, result.GetSpecialItemCount(ReelItemType.BONUS));
			Assert.False(result.IsFeatureTriggered(ReelItemType.BONUS));
		}

		[Fact]
		public void A_five_row_column_is_the_window_that_its_stop_gives_wrapping_past_the_strip_end()
		{
			ThemeData theme = Data.CurrentThemeData;
			// Sets the shared theme to five rows, so the window extends two rows each side of the
			// stop.
			theme.rowCount = 5;
			ReelStatsData.ReelData reel = Data.StatsData.reelData[0];
			// Stopping on the last index makes the rows below the stop wrap to the start of the
			// strip.
			int last = reel.reelItemIndex.Length - 1;
			ReelResults result = Window(last, last, last, last, last);

			// Column 0 of the full window must equal what the single-column helpers give for the
			// same stop, so CreateResults and those helpers must agree.
			Assert.Equal(result.resultReelItemArray.Select(row => row[0]), ResultsFactory.GetColumnIndeces(reel, last, theme));
			Assert.Equal(result.resultArray.Select(row => row[0]), ResultsFactory.GetColumnItems(reel, last, theme));
		}

		[Fact]
		public void Adjusting_rewrites_the_columns_from_new_stops()
		{
			ReelResults result = Window(0, 31, 10, 5, 20);

			// Only two stops are given, so only reels 0 and 1 are rewritten: row 1 goes from 1,3
			// to 2,2, while reels 2 to 4 keep 9,4,9 from the original window.
			ResultsFactory.AdjustResults(ref result, new[] { 9, 11 }, Data.StatsData, Data.StatsData.reelData);

			Assert.Equal(new[] { 2, 2, 9, 4, 9 }, result.resultArray[1]);
			Assert.Equal(new[] { 7, 3, 6, 2, 6 }, result.resultArray[0]);
			// nearWinItems stays as CreateResults set it, because adjusting does not recompute it.
			Assert.Equal(new[] { 11, 6, 4, 5, 7 }, result.nearWinItems);
		}

		[Fact]
		public void A_bar_on_every_reel_of_the_middle_line_pays_that_line_alone_as_a_big_win()
		{
			// These stops put item 2 on row 1 of every reel. SlotMachineManagerTests' first spin
			// pays the same 600 with the same stops.
			ReelResults result = Analyze(Window(9, 11, 19, 4, 3));

			LineResultData line = Assert.Single(result.lineResults);
			Assert.Equal(1, line.LineId);
			Assert.Equal(2, line.ItemWithStreak);
			Assert.Equal(5, line.MaxStreak);
			Assert.Equal(120 * 5, result.linePayout);
			Assert.Equal(SlotWinType.Big, result.winType);
			Assert.Equal(ReelResultType.NORMAL, result.resultType);
			Assert.All(result.GetLineMatches(1), Assert.True);
			Assert.All(result.GetLineMatches(2), Assert.False);
			// The scale-up centre is the middle reel of the winning line, on its row.
			Assert.Equal(2, result.centerScaleReel);
			Assert.Equal(1, result.centerScaleRow);
		}

		[Fact]
		public void A_column_limit_cuts_the_line_and_the_reels_in_play()
		{
			// A limit of 3 leaves only reels 0 to 2 in play, so the five-item streak becomes three
			// and pays 40 × 5 = 200.
			ReelResults result = Analyze(Window(9, 11, 19, 4, 3), null, 3);

			Assert.Equal(3, result.lineResults[0].MaxStreak);
			Assert.Equal(new[] { true, true, true, false, false }, result.GetLineMatches(1));
			Assert.Equal(40 * 5, result.linePayout);
			Assert.Equal(SlotWinType.FiveKind, result.winType);
		}

		[Fact]
		public void Lines_without_line_data_are_skipped()
		{
			Assert.Equal(20, Analyze(Window(14, 14, 14, 14, 14)).lineResults.Count);
			Assert.Equal(1, Assert.Single(Analyze(Window(14, 14, 14, 14, 14), onlyMiddle).lineResults).LineId);
		}

		[Theory]
		[InlineData(ResultType.fake_win, SlotWinType.Fake, ReelResultType.NORMAL)]
		[InlineData(ResultType.regular_win, SlotWinType.Regular, ReelResultType.NORMAL)]
		[InlineData(ResultType.big_win, SlotWinType.Big, ReelResultType.NORMAL)]
		[InlineData(ResultType.mega_win, SlotWinType.Mega, ReelResultType.NORMAL)]
		[InlineData(ResultType.ultra_win, SlotWinType.Ultra, ReelResultType.NORMAL)]
		[InlineData(ResultType.loss, SlotWinType.None, ReelResultType.LOSE)]
		public void A_forced_win_or_loss_gives_its_win_type_when_analysed(ResultType type, SlotWinType winType, ReelResultType resultType)
		{
			// Starts in FREE_SPIN, and the assertion below shows the type is back to NORMAL after
			// generating and analysing.
			Data.SetRTPType(RTPtype.FREE_SPIN, false);
			// Twenty seeds check the forced generator across several random draws rather than a
			// single one.
			for (int seed = 0; seed < 20; seed++)
			{
				UnityEngine.Random.InitState(seed);
				// The zero list is the stop list passed to the generator, whose output becomes the
				// window.
				ReelResults result = Analyze(Window(ResultsFactory.GenerateForcedResult(type, new List<int>() { 0, 0, 0, 0, 0 }).ToArray()));

				Assert.Equal(RTPtype.NORMAL, Data.RTPType);
				Assert.Equal(winType, result.winType);
				Assert.Equal(resultType, result.resultType);
			}
		}

		[Fact]
		public void A_forced_feature_lands_the_required_count_of_its_item_and_no_other()
		{
			ReelItemType[] features = { ReelItemType.BONUS, ReelItemType.SCATTER, ReelItemType.JOKER, ReelItemType.COLLECTIBLE };
			for (int seed = 0; seed < 20; seed++)
			{
				UnityEngine.Random.InitState(seed);
				ReelResults result = Analyze(Window(ResultsFactory.GenerateForcedResult(ResultType.bonus_win, new List<int>() { 0, 0, 0, 0, 0 }).ToArray()));

				// Among the four feature types, only BONUS may trigger in every seed.
				Assert.Equal(new[] { ReelItemType.BONUS }, features.Where(result.IsFeatureTriggered));
			}
		}

		[Fact]
		public void Debug_scatter_steps_through_the_items_in_a_development_build_only()
		{
			List<int> stops = new List<int>() { 3, 3, 3, 3, 3 };
			// Without the development build variable, debug_scatter hands back the stops
			// unchanged.
			Assert.Equal(stops, ResultsFactory.GenerateForcedResult(ResultType.debug_scatter, new List<int>(stops)));

			Environment.SetEnvironmentVariable("UNITY_DEVELOPMENT_BUILD", "1");
			try
			{
				// In a development build, successive calls step through items: the first gives a
				// SCATTER result, the second fills row 1 with item 0, and the third with item 1.
				ReelResults first = Analyze(Window(ResultsFactory.GenerateForcedResult(ResultType.debug_scatter, new List<int>(stops)).ToArray()));
				ReelResults second = Window(ResultsFactory.GenerateForcedResult(ResultType.debug_scatter, new List<int>(stops)).ToArray());
				ReelResults third = Window(ResultsFactory.GenerateForcedResult(ResultType.debug_scatter, new List<int>(stops)).ToArray());

				Assert.Equal(ReelResultType.SCATTER, first.resultType);
				Assert.Equal(new[] { 0, 0, 0, 0, 0 }, second.resultArray[1]);
				Assert.Equal(new[] { 1, 1, 1, 1, 1 }, third.resultArray[1]);
			}
			finally
			{
				Environment.SetEnvironmentVariable("UNITY_DEVELOPMENT_BUILD", null);
				// Clearing the variable and the step counter keeps the sequence from carrying into
				// later tests.
				ResultsFactory.ResetDebugScatter();
			}
		}

		[Fact]
		public void Wilds_stand_in_for_plain_items_but_not_for_feature_items()
		{
			Func<int[], LineResultData> middleLine = items =>
			{
				ReelResults result = Window(0, 31, 10, 5, 20);
				result.resultArray[1] = items;
				return Analyze(result, onlyMiddle).lineResults.SingleOrDefault();
			};

			// Item 0 leads and is followed by 2,2, so the line pays item 2 with a streak of 3 and
			// a payout of 40 × 5.
			LineResultData barAfterWild = middleLine(new[] { 0, 2, 2, 5, 6 });
			Assert.Equal((2, 3, 40L * 5), (barAfterWild.ItemWithStreak, barAfterWild.MaxStreak, barAfterWild.PayoutOfStreak));
			// With item 10 after the leading 0, no result is produced, so item 0 does not extend a
			// run of item 10.
			Assert.Null(middleLine(new[] { 0, 10, 10, 10, 5 }));
			LineResultData wildsOnly = middleLine(new[] { 0, 0, 0, 3, 4 });
			// Three leading 0s with no other match pay as item 0 themselves, at 50 × 5.
			Assert.Equal((0, 3, 50L * 5), (wildsOnly.ItemWithStreak, wildsOnly.MaxStreak, wildsOnly.PayoutOfStreak));
			LineResultData afterTwoWilds = middleLine(new[] { 0, 0, 1, 1, 6 });
			// Two 0s then 1,1 give a four-long streak of item 1.
			Assert.Equal((1, 4), (afterTwoWilds.ItemWithStreak, afterTwoWilds.MaxStreak));
		}

		[Fact]
		public void Twin_items_count_as_one_item_on_a_line()
		{
			// Declares items 5 and 6 as twins of each other.
			ReelTwinItemsData twins = new ReelTwinItemsData() { pairs = new[] { new ReelTwinItemsData.TwinPair() { item1 = 5, item2 = 6 } } };
			ReelResults result = Window(10, 12, 17, 12, 16);
			int[] middle = result.resultArray[1];

			// Calls line analysis directly so that twin data can be supplied, which Analyze never
			// passes.
			ReelResultHandler.AnalyzeLineItems(ref result, new LineData() { id = 1, resultCoords = new[] { 1, 1, 1, 1, 1 } }, Data.StatsData, new ReelStatsLineAnalysisData(Data.StatsData), twins, 1, -1, 1);

			// The row mixes both twin ids, yet the streak spans all five reels and is flagged as a
			// twin result.
			Assert.Equal(new[] { 6, 5, 5, 6, 5 }, middle);
			LineResultData line = Assert.Single(result.lineResults);
			Assert.True(line.HasTwinResult);
			Assert.Equal(5, line.MaxStreak);
		}
	}
}
