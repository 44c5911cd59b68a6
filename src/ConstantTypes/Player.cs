/*
 * Extends Character with player-only tuning: push bounds and wait time, animation Y offsets,
 * attack knockback, a diagonal speed factor, and stair and door fade timings. The squared push
 * bounds are computed on each read, so callers can compare squared distances without a square
 * root.
 */
using UnityEngine;
using Core;

namespace Core.ConstantTypes
{
	public class Player : Character
	{
		[SerializeField]
		private float _pushHorizontalMin = 0.0f;
		
		[SerializeField]
		private float _pushHorizontalMax = 0.5f;
		
		[SerializeField]
		private float _pushVerticalMin = 0.0f;
		
		/// <summary>
		/// Default 0.4375 makes PushVerticalMaxSq 0.19140625; the horizontal max of 0.5 gives 0.25.
		/// </summary>
		[SerializeField]
		private float _pushVerticalMax = 0.4375f;
		
		[SerializeField]
		private float _pushWaitTime = 1.0f;
		
		[SerializeField]
		private int _walkAnimationOffsetY = 0;
		
		/// <summary>
		/// The Y offsets are whole numbers, 0 for walking and 54 for attacking by default, unlike
		/// the float offsets elsewhere.
		/// </summary>
		[SerializeField]
		private int _attackAnimationOffsetY = 54;
		
		[SerializeField]
		private float _attackKnockBackStrength = 1.0f;

		[SerializeField]
		private float _diagonalSpeedFactor = 1.2f;

		/// <summary>
		/// The stair fade has a delay and a length, both 0.2 by default; door fades split into out
		/// (0.1) and in (0.3).
		/// </summary>
		[SerializeField]
		private float _stairFadeInDelay = 0.2f;
		
		[SerializeField]
		private float _stairFadeInTime = 0.2f;
		
		[SerializeField]
		private float _doorFadeOutTime = 0.1f;
		
		[SerializeField]
		private float _doorFadeInTime = 0.3f;

		/// <summary>
		/// The private constructor keeps other code from creating a Player with new.
		/// </summary>
		private Player()
		{
		}
		
		public float PushHorizontalMin
		{
			get
			{
				return _pushHorizontalMin;
			}
		}
		
		/// <summary>
		/// Squaring drops the sign, so a negative bound gives the same result as its positive
		/// value.
		/// </summary>
		public float PushHorizontalMinSq
		{
			get
			{
				return _pushHorizontalMin * _pushHorizontalMin;
			}
		}
		
		public float PushHorizontalMax
		{
			get
			{
				return _pushHorizontalMax;
			}
		}
		
		public float PushHorizontalMaxSq
		{
			get
			{
				return _pushHorizontalMax * _pushHorizontalMax;
			}
		}
		
		public float PushVerticalMin
		{
			get
			{
				return _pushVerticalMin;
			}
		}
		
		public float PushVerticalMinSq
		{
			get
			{
				return _pushVerticalMin * _pushVerticalMin;
			}
		}
		
		public float PushVerticalMax
		{
			get
			{
				return _pushVerticalMax;
			}
		}
		
		public float PushVerticalMaxSq
		{
			get
			{
				return _pushVerticalMax * _pushVerticalMax;
			}
		}
		
		public float PushWaitTime
		{
			get
			{
				return _pushWaitTime;
			}
		}
		
		public int WalkAnimationOffsetY
		{
			get
			{
				return _walkAnimationOffsetY;
			}
		}
		
		public int AttackAnimationOffsetY
		{
			get
			{
				return _attackAnimationOffsetY;
			}
		}
		
		public float AttackKnockBackStrength
		{
			get
			{
				return _attackKnockBackStrength;
			}
		}

		public float DiagonalSpeedFactor
		{
			get
			{
				return _diagonalSpeedFactor;
			}
		}

		public float StairFadeInTime
		{
			get
			{
				return _stairFadeInTime;
			}
		}
		
		public float StairFadeInDelay
		{
			get
			{
				return _stairFadeInDelay;
			}
		}
		
		public float DoorFadeOutTime
		{
			get
			{
				return _doorFadeOutTime;
			}
		}
		
		public float DoorFadeInTime
		{
			get
			{
				return _doorFadeInTime;
			}
		}
	}
}
