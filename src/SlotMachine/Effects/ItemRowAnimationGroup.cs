using SlotMachine.Reels;
using UnityEngine;

namespace SlotMachine.Effects
{
	/// <summary>
	/// The win animations of one item on one row: an animation object per reel, made from the
	/// reference object under the parent, and for each reel whether it plays, where, at what
	/// scale, in front of the reels or behind, and whether it is scaled up.
	/// </summary>
	public class ItemRowAnimationGroup
	{
		public const string ANIM_WIN = "Win";

		public class ReelAnimation
		{
			public GameObject animObject;
			public bool isPlaying;
			public bool isPaused;
			public bool inFront;
			public bool scaledUp;
			public float scaleUpX = 1f;
			public float scaleUpY = 1f;
			public string animName;
		}

		private readonly ReelAnimation[] reelAnimations;

		public ItemRowAnimationGroup(int itemId, int row, GameObject refAnimObj, GameObject parentObj)
		{
			reelAnimations = new ReelAnimation[ReelHandler.Instance.ReelCount];
			for (int reel = 0; reel < reelAnimations.Length; reel++)
			{
				GameObject animObject = Object.Instantiate(refAnimObj, parentObj.transform);
				animObject.name = "Item " + itemId + " row " + row + " reel " + reel;
				animObject.SetActive(false);
				reelAnimations[reel] = new ReelAnimation() { animObject = animObject };
			}
		}

		public ReelAnimation GetReelAnimation(int reel)
		{
			return reelAnimations[reel];
		}

		/// <summary>
		/// Scales the reel's animation up by scaleUpX, scaleUpY, for repeat plays (-1 without end).
		/// </summary>
		public void PlayScaleUp(int reel, float scaleUpX, float scaleUpY, int repeat)
		{
			reelAnimations[reel].scaledUp = true;
			reelAnimations[reel].scaleUpX = scaleUpX;
			reelAnimations[reel].scaleUpY = scaleUpY;
		}

		/// <summary>
		/// isScaleUpItem marks the animation of the scaled-up centre item.
		/// </summary>
		public void PlayAnimation(int reel, Vector3 pos, Vector3 scale, bool bringToFront, bool isScaleUpItem = false)
		{
			Play(reel, pos, scale, ANIM_WIN, bringToFront);
			reelAnimations[reel].scaledUp |= isScaleUpItem;
		}

		public void PlayItemWithMultipleAnim(int reel, Vector3 pos, Vector3 scale, string animName, bool bringToFront)
		{
			Play(reel, pos, scale, animName, bringToFront);
		}

		private void Play(int reel, Vector3 pos, Vector3 scale, string animName, bool bringToFront)
		{
			ReelAnimation animation = reelAnimations[reel];
			animation.animObject.SetActive(true);
			animation.animObject.transform.position = pos;
			animation.animObject.transform.localScale = scale;
			Animator animator = animation.animObject.GetComponent<Animator>();
			if (animator != null)
			{
				animator.Play(animName);
			}
			animation.isPlaying = true;
			animation.isPaused = false;
			animation.inFront = bringToFront;
			animation.animName = animName;
		}

		public void StopAnimationOnReel(int reel)
		{
			ReelAnimation animation = reelAnimations[reel];
			animation.animObject.SetActive(false);
			animation.isPlaying = false;
			animation.isPaused = false;
			animation.scaledUp = false;
		}

		public void StopAnimations()
		{
			for (int reel = 0; reel < reelAnimations.Length; reel++)
			{
				StopAnimationOnReel(reel);
			}
		}

		/// <summary>
		/// The playing animations hold where they are.
		/// </summary>
		public void PauseAnimations()
		{
			foreach (ReelAnimation animation in reelAnimations)
			{
				animation.isPaused = animation.isPlaying;
			}
		}
	}
}
