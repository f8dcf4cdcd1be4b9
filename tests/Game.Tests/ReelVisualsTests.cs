/*
 * Tests reel visuals: background highlights with their sounds, sprites and tints, and the win
 * animations that ReelAnimationGroup plays for paying lines. The constructor adds reels to the
 * scene and builds the animation group under the scene root from a reference object that carries
 * an Animator. StoppedOn creates and analyses a result and then stops the reels on it, so item
 * objects and wilds are in place before any animation is played. Animation looks up an entry by
 * item, row and reel, and Played reads the clip names the sound manager's AudioSource has played.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core;
using SlotMachine;
using SlotMachine.Effects;
using SlotMachine.Lines;
using SlotMachine.Math;
using SlotMachine.Reels;
using SlotMachine.Reels.Analysis;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class ReelVisualsTests : IDisposable
	{
		private readonly Scene scene = new Scene();
		private readonly ReelAnimationGroup animations;

		public ReelVisualsTests()
		{
			scene.AddReels();
			GameObject reference = new GameObject("WinAnimation");
			reference.AddComponent<Animator>();
			reference.transform.SetParent(scene.root.transform);
			// The animation group is built for NORMAL items and is cloned from the reference
			// object.
			animations = new ReelAnimationGroup(ReelItemType.NORMAL, reference, scene.root);
		}

		public void Dispose()
		{
			scene.Dispose();
		}

		private ReelResults StoppedOn(params int[] stops)
		{
			ReelDataCenter data = ReelDataCenter.Instance;
			ReelResults result = ResultsFactory.CreateResults(stops, data.CurrentThemeData, data.StatsData, data.StatsData.reelData);
			// The value AnalyzeResults returns is discarded; the tests read line results from
			// result itself.
			ResultsFactory.AnalyzeResults(result, data.CurrentThemeData, data.StatsData, new ReelStatsLineAnalysisData(data.StatsData), null);
			// Stopping the reels on the result places item objects at the cells that the
			// animations are positioned against.
			ReelHandler.Instance.StopReels(result);
			return result;
		}

		private ItemRowAnimationGroup.ReelAnimation Animation(int item, int row, int reel)
		{
			// Indexed as [item][row] and then by reel, matching the item id, row and reel of a
			// cell.
			return animations.itemGroups[item].rowAnimations[row].GetReelAnimation(reel);
		}

		private static string[] Played()
		{
			return IXRORIOSoundManager.Instance.GetComponent<AudioSource>().played.Select(clip => clip.name).ToArray();
		}

		[Fact]
		public void Bonus_reels_play_the_bonus_sounds_in_turn_once_per_reel_until_reset()
		{
			ReelBgGroup group = scene.AddBackgrounds();

			// BONUS highlights play bonus1, bonus2 and bonus3 in turn. Repeating reel 1 adds no
			// clip, and SCATTER plays its own sound.
			group.HighlightBG(1, ReelItemType.BONUS);
			group.HighlightBG(2, ReelItemType.BONUS);
			group.HighlightBG(3, ReelItemType.BONUS);
			group.HighlightBG(1, ReelItemType.BONUS);
			group.HighlightBG(4, ReelItemType.SCATTER);
			Assert.Equal(new[] { "Shared/slotmachine_bonus1", "Shared/slotmachine_bonus2", "Shared/slotmachine_bonus3", "Shared/slotmachine_scatter" }, Played());

			// The reset starts the bonus sequence again from bonus1.
			group.ResetBackgrounds();
			group.HighlightBG(1, ReelItemType.BONUS);
			Assert.Equal("Shared/slotmachine_bonus1", Played().Last());
		}

		[Theory]
		[InlineData(ReelItemType.SCATTER, "reel_bg_scatter", 1f, 0f, 1f)]
		[InlineData(ReelItemType.WILD, "reel_bg_wild", 0f, 1f, 0f)]
		[InlineData(ReelItemType.BONUS, "reel_bg_bonus", 1f, 0.92f, 0.016f)]
		[InlineData(ReelItemType.NORMAL, "reel_bg_normal", 1f, 1f, 1f)]
		public void A_highlight_gives_the_background_its_sprite_and_tint(ReelItemType type, string sprite, float r, float g, float b)
		{
			ReelBgGroup group = scene.AddBackgrounds();

			// A JOKER highlight comes first, so the assertions show that the later highlight
			// replaces it.
			group.HighlightBG(2, ReelItemType.JOKER);
			group.HighlightBG(2, type);

			// Highlighting reel 2 changes the second ReelBg child, so reel numbers here start at
			// one.
			SpriteRenderer renderer = group.GetComponentsInChildren<ReelBg>()[1].GetComponent<SpriteRenderer>();
			Assert.Equal(sprite, renderer.sprite.name);
			Assert.Equal(new Color(r, g, b), renderer.color);
		}

		[Fact]
		public void A_paying_line_animates_its_matching_cells_at_their_positions_up_to_the_first_gap()
		{
			// Row 1 is 2,2,2,4,2, so item 2's streak stops at reel 2 even though reel 4 also shows
			// item 2.
			ReelResults result = StoppedOn(9, 11, 19, 10, 3);
			Assert.Equal(new[] { 2, 2, 2, 4, 2 }, result.resultArray[1]);

			animations.PlayLines(result);

			for (int reel = 0; reel < 3; reel++)
			{
				Assert.True(Animation(2, 1, reel).isPlaying);
				// Each animation sits on its cell, with cells 200 units apart and row 1 at y =
				// -200 in this scene.
				Assert.Equal(new Vector3(200f * reel, -200f, 0f), Animation(2, 1, reel).animObject.transform.position);
			}
			Assert.False(Animation(2, 1, 4).isPlaying);
			// Exactly three cells play across all items, rows and reels, so nothing outside the
			// streak is animated.
			Assert.Equal(3, animations.itemGroups.Sum(group => group.rowAnimations.Sum(row => Enumerable.Range(0, 5).Count(reel => row.GetReelAnimation(reel).isPlaying))));
		}

		[Fact]
		public void A_line_whose_effects_lack_a_reels_item_animates_up_to_that_reel()
		{
			ReelResults result = StoppedOn(9, 11, 19, 4, 3);
			ReelResultsEffectsData fx = new ReelResultsEffectsData(result);
			fx.GetLineFx(1).itemsData[3] = null;

			animations.itemGroups[2].PlayAnimations(fx, result, new List<int>() { 1 }, animations);

			Assert.Equal(new[] { true, true, true, false, false }, Enumerable.Range(0, 5).Select(reel => Animation(2, 1, reel).isPlaying));
		}

		[Fact]
		public void An_expanded_line_walks_from_the_last_reel_back()
		{
			ReelResults result = StoppedOn(10, 10, 19, 4, 3);
			LineData expanded = new LineData() { id = 1000, resultCoords = new[] { 1, 1, 1, 1, 1 } };
			// A hand-built result with line id 1000 that matches only on reels 2 to 4, the end of
			// the line.
			LineResultData line = new LineResultData(1000, result.GetCombination(expanded.resultCoords), ReelDataCenter.Instance.StatsData, null)
			{
				ItemMatches = new[] { false, false, true, true, true },
				ItemWithStreak = 2,
				MaxStreak = 3,
				PayoutOfStreak = 40
			};
			result.AddLineResult(line, expanded);

			animations.PlayLines(result);

			// The walk starts from reel 4 and goes back, so only the matched tail of the line
			// plays.
			Assert.Equal(new[] { false, false, true, true, true }, Enumerable.Range(0, 5).Select(reel => Animation(2, 1, reel).isPlaying));
		}

		[Fact]
		public void The_centre_scale_up_sends_the_matches_beside_it_behind()
		{
			// Stop 1 on every reel puts item 1 on row 1 across all five reels.
			ReelResults result = StoppedOn(1, 1, 1, 1, 1);

			animations.itemGroups[1].PlayAnimations(new ReelResultsEffectsData(result), result, 1, animations);

			// The centre cell on reel 2 scales up by 1.2.
			Assert.True(Animation(1, 1, 2).scaledUp);
			Assert.Equal(1.2f, Animation(1, 1, 2).scaleUpX);
			foreach (int reel in new[] { 1, 3 })
			{
				// The neighbours on reels 1 and 3 do not play and are sorted behind the scaled
				// cell.
				Assert.Equal(ReelItemObject.LAYER_BEHIND_ANIMATION, ReelHandler.Instance.GetReel(reel).GetReelItemObject(1).sortingLayer);
				Assert.False(Animation(1, 1, reel).isPlaying);
			}
			// Reel 0 plays in front, while reel 4's item keeps the normal reel layer.
			Assert.True(Animation(1, 1, 0).isPlaying && Animation(1, 1, 0).inFront);
			Assert.Equal(ReelItemObject.LAYER_REELS, ReelHandler.Instance.GetReel(4).GetReelItemObject(1).sortingLayer);
		}

		[Fact]
		public void A_wild_cell_plays_the_wilds_animation_and_is_shown_again()
		{
			// Row 1 is 2,0,2,4,4, with item 0 on reel 1 taking part in the line of item 2.
			ReelResults result = StoppedOn(9, 26, 19, 10, 10);
			Assert.Equal(new[] { 2, 0, 2, 4, 4 }, result.resultArray[1]);
			GameObject wild = WildsHandler.Instance.GetWildAtLocation(1, 1);
			// Hides the wild first so the test can show that playing lines makes it visible again.
			WildsHandler.Instance.SetWildObjectVisible(false, 1, 1);

			animations.PlayLines(result);

			Assert.True(wild.activeSelf);
			Assert.True(Animation(0, 1, 1).isPlaying);
			Assert.Equal(wild.transform.position, Animation(0, 1, 1).animObject.transform.position);
			// The wild's own animation (item 0) plays at the wild's position instead of item 2's
			// animation, and the cell is recorded in hiddenResults.
			Assert.False(Animation(2, 1, 1).isPlaying);
			Assert.Contains((1, 1), animations.hiddenResults);
		}
	}
}
