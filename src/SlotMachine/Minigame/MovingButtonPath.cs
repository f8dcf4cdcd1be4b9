/*
 * Serializable Unity path data made of a speed range plus start and end positions.
 */
using System;
using UnityEngine;

namespace SlotMachine.Minigame
{
	[Serializable]
	public struct MovingButtonPath
	{
		public Vector2 speedRange;
		public Vector3 startPosition;
		public Vector3 endPosition;
	}
}
