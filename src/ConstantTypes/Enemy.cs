/*
 * Extends Character with enemy-only tuning: freezing and its shake, knockback, spawn and death
 * delays, damage, fly time and distance, effect offsets, heart-drop chance and death shake. Every
 * value is set in the inspector and exposed read-only.
 */
using UnityEngine;

namespace Core.ConstantTypes
{
	public class Enemy : Character 
	{
		[SerializeField]
		private bool _canFreeze = true;

		[SerializeField]
		private float _freezeTime = 2.0f;

		/// <summary>
		/// Named as a fraction; with the defaults, 0.75 of the 2.0 freeze time is 1.5.
		/// </summary>
		[SerializeField]
		private float _freezeShakeStartAtFraction = 0.75f;

		/// <summary>
		/// The minimum and maximum shake magnitudes default to 0.2 and 0.6; nothing here keeps the
		/// minimum below the maximum.
		/// </summary>
		[SerializeField]
		private float _freezeShakeMinMagnitude = 0.2f;
		
		[SerializeField]
		private float _freezeShakeMaxMagnitude = 0.6f;
		
		[SerializeField]
		private Vector2 _freezeParticleOffset = Vector2.zero;

		[SerializeField]
		private float _knockBackForce = 1.0f;

		[SerializeField]
		private float _spawnDelay = 0.2f;
		
		[SerializeField]
		private float _deathDelay = 0.2f;

		/// <summary>
		/// Enemy's own damage value, which Character doesn't have; EnemyMeleeWeapon and the
		/// damage-carrying projectile types each hold a separate one.
		/// </summary>
		[SerializeField]
		private int _damage = 1;

        [SerializeField]
        private float _flyTime = 1.0f;

        [SerializeField]
        private float _flyDistance = 10.0f;
		
		[SerializeField]
		private float _dieParticleDelay = 0.1f;

		[SerializeField]
		private Vector2 _meltOffset = Vector2.zero;
		
		[SerializeField]
		private Vector2 _deathEffectOffset = Vector2.zero;

		/// <summary>
		/// Stored as a percentage out of 100, not as a 0 to 1 fraction: the default 100/3 is about
		/// 33.33.
		/// </summary>
		[SerializeField]
		private float _percentageOfHeartDrops = 100.0f / 3.0f;

		/// <summary>
		/// Death shake strength and negation default to 0.15 and 0.45; PushBlock holds a matching
		/// pair for its destroy shake.
		/// </summary>
		[SerializeField]
		private float _deathShakeStrength = 0.15f;
		
		[SerializeField]
		private float _deathShakeNegation = 0.45f;

		public bool CanFreeze
		{
			get
			{
				return _canFreeze;
			}
		}

		public float FreezeTime
		{
			get
			{
				return _freezeTime;
			}
		}
		
		public float FreezeShakeStartAtFraction
		{
			get
			{
				return _freezeShakeStartAtFraction;
			}
		}
		
		public float FreezeShakeMinMagnitude
		{
			get
			{
				return _freezeShakeMinMagnitude;
			}
		}
		
		public float FreezeShakeMaxMagnitude
		{
			get
			{
				return _freezeShakeMaxMagnitude;
			}
		}
		
		public Vector2 FreezeParticleOffset
		{
			get
			{
				return _freezeParticleOffset;
			}
		}

		public float KnockBackForce
		{
			get
			{
				return _knockBackForce;
			}
		}

		public float SpawnDelay
		{
			get
			{
				return _spawnDelay;
			}
		}
		
		public float DeathDelay
		{
			get
			{
				return _deathDelay;
			}
		}

		public int Damage
		{
			get
			{
				return _damage;
			}
		}

        public float FlyTime
        {
            get
            {
                return _flyTime;
            }
        }

        public float FlyDistance
        {
            get
            {
                return _flyDistance;
            }
        }
		
		public float DieParticleDelay 
		{
			get
			{
				return _dieParticleDelay;
			}
		}

		public Vector2 MeltOffset
		{
			get
			{
				return _meltOffset;
			}
		}
		
		public Vector2 DeathEffectOffset
		{
			get
			{
				return _deathEffectOffset;
			}
		}

		public float PercentageOfHeartDrops
		{
			get
			{
				return _percentageOfHeartDrops;
			}
		}
		
		public float DeathShakeStrength
		{
			get
			{
				return _deathShakeStrength;
			}
		}
		
		public float DeathShakeNegation
		{
			get
			{
				return _deathShakeNegation;
			}
		}
	}
}
