/*
 * Sticky item contract addressed by row and reel, with hooks for starting, updating, each new
 * spin, save and load, and animation.
 */
using Velrivex.Events;
using UnityEngine;
using System.Collections.Generic;

namespace SlotMachine.Reels
{
	public interface IStickyBehaviour
	{
		void Initialize();
		void SetStickyParent(GameObject parent);
		bool HasStickyAt(int row, int reel);
		bool HasStickyVisualAt(int row, int reel);

		bool DidStickyStart();
		void SetStickyItem(int itemIdx);
		void StartSticky();
		void ResetSticky();
		void ClearVisuals();

		/// <summary>
		/// UpdateSticky has two overloads: one takes a jagged matrix, and one takes ReelResults by
		/// ref, which lets the implementation replace the caller's results.
		/// </summary>
		void UpdateSticky(int [][] stickyMatrix);
		void UpdateSticky(ref ReelResults currentResult);
		void PostStickyProcess(ReelResults result);

		bool PlayAnimation(int row, int reel);
		void StopAnimation(int row, int reel);
		void StopAnimation();

		void OnNewSpin();

		void Save();
		void Load();

		int StickyCount { get; set; }
		bool AllowMoreSticky { get; set; }
		void SetStickyVisible(bool isVisible);

		Dictionary<string, GameObject> GetStickyVisuals { get; }
	}
}
