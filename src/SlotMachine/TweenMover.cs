using System;
using UnityEngine;

namespace SlotMachine
{
	/// <summary>
	/// Moves its object's local position to a target over FRAMES calls of Update, then calls
	/// onTweenFinished.
	/// </summary>
	public class TweenMover : MonoBehaviour
	{
		public const int FRAMES = 10;

		public Action onTweenFinished;

		private Vector3 start;
		private Vector3 target;
		private int frame = FRAMES;

		public bool IsMoving
		{
			get { return frame < FRAMES; }
		}

		protected void StartMoving(Vector3 target)
		{
			start = transform.localPosition;
			this.target = target;
			frame = 0;
		}

		public virtual void Update()
		{
			if (!IsMoving)
			{
				return;
			}
			frame++;
			transform.localPosition = start + (target - start) * ((float)frame / FRAMES);
			if (!IsMoving && onTweenFinished != null)
			{
				onTweenFinished();
			}
		}
	}
}
