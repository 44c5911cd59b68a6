/*
 * Holds per-character tuning values as a ScriptableObject asset. The values are set in the Unity
 * inspector through private serialized fields and read through getter-only properties, so game
 * code can read them but not change them. Enemy and Player derive from it and add their own
 * values.
 */
using UnityEngine;

namespace Core.ConstantTypes
{
	public class Character : ScriptableObject 
	{	
		[SerializeField]
		private float _moveSpeed = 1.0f;
		
		[SerializeField]
		private float _knockTime = 1.0f;
		
		[SerializeField]
		private bool _canGlide = true;
		
		[SerializeField]
		private bool _isKnockable = true;

		[SerializeField]
		private int _startingHealth = 1;
		
		[SerializeField]
		private float _invincibleTime = 1.0f;

		/// <summary>
		/// Each side has its own glide offset, all 0.1 by default, each exposed through its own
		/// property.
		/// </summary>
		[SerializeField]
		private float _glideOffsetTop = 0.1f;
		
		[SerializeField]
		private float _glideOffsetBottom = 0.1f;
		
		[SerializeField]
		private float _glideOffsetLeft = 0.1f;
		
		[SerializeField]
		private float _glideOffsetRight = 0.1f;
		
		[SerializeField]
		private Vector2 _shadowOffset = Vector2.zero;
		
		[SerializeField]
		private Vector2 _feetOffset = Vector2.zero;

		/// <summary>
		/// Shadow scale defaults to (1, 1), leaving the shadow unscaled, while the shadow and feet
		/// offsets default to zero.
		/// </summary>
		[SerializeField]
		private Vector2 _shadowScale = new Vector2(1, 1);

		/// <summary>
		/// _isInvincible defaults to false and is stored apart from the _invincibleTime duration,
		/// which defaults to 1.
		/// </summary>
		[SerializeField]
		private bool _isInvincible = false;

		[SerializeField]
		private bool _shouldDieOverSpikes = true;
		
		public float GlideOffsetTop
		{
			get
			{
				return _glideOffsetTop;
			}
		}
		
		public float GlideOffsetBottom
		{
			get
			{
				return _glideOffsetBottom;
			}
		}
		
		public float GlideOffsetLeft
		{
			get
			{
				return _glideOffsetLeft;
			}
		}
		
		public float GlideOffsetRight
		{
			get
			{
				return _glideOffsetRight;
			}
		}
		
		public float MoveSpeed
		{
			get
			{
				return _moveSpeed;
			}
		}
		
		public float KnockTime
		{
			get
			{
				return _knockTime;
			}
		}
		
		public bool CanGlide
		{
			get
			{
				return _canGlide;
			}
		}
		
		public bool IsKnockable
		{
			get
			{
				return _isKnockable;
			}
		}

		public int StartingHealth
		{
			get
			{
				return _startingHealth;
			}
		}

		public float InvincibleTime
		{
			get
			{
				return _invincibleTime;
			}
		}

		public bool IsInvincible
		{
			get
			{
				return _isInvincible;
			}
		}

		public Vector2 FeetOffset
		{
			get
			{
				return _feetOffset;
			}
		}
		
		public Vector2 ShadowOffset
		{
			get
			{
				return _shadowOffset;
			}
		}

		public Vector2 ShadowScale
		{
			get
			{
				return _shadowScale;
			}
		}

		public bool ShouldDieOverSpikes
		{
			get
			{
				return _shouldDieOverSpikes;
			}
		}
	}
}
