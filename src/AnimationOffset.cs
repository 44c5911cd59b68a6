/*
 * Stores one editor-set 2D offset per facing direction and returns the one matching a Direction
 * value, so callers can shift something differently for right, up, left and down. All four offsets
 * start at zero.
 */
using System;
using UnityEngine;

namespace Core
{
    [Serializable]
    public class AnimationOffset
    {
		[SerializeField]
		private Vector2 _right = Vector2.zero;
		
		[SerializeField]
		private Vector2 _up = Vector2.zero;
		
		[SerializeField]
		private Vector2 _left = Vector2.zero;

		[SerializeField]
		private Vector2 _down = Vector2.zero;
		
		public Vector2 Right
		{
			get
			{
				return _right;
			}
		}

		public Vector2 Up
		{
			get
			{
				return _up;
			}
		}

		public Vector2 Down
		{
			get
			{
				return _down;
			}
		}

		public Vector2 Left
		{
			get
			{
				return _left;
			}
		}

		public Vector2 FromDirection(Direction direction)
		{
			switch (direction) {
			case Direction.Right:
				return Right;
			case Direction.Up:
				return Up;
			case Direction.Left:
				return Left;
			case Direction.Down:
				return Down;
			// Any Direction value outside the four cases gets a zero offset, not an error.
			default:
				return Vector2.zero;
			}
		}
    }
}
