/*
 * Holds a fire sword's tuning: damage, attack collider timings, cooldown, cancel time and
 * per-direction particle offsets.
 */
using UnityEngine;

namespace Core.ConstantTypes
{
	public class FireSword : ScriptableObject
	{
    
		[SerializeField]
		private int _damage = 2;
		
		/// <summary>
		/// The default window is 0.1 to 0.2; nothing checks that begin stays below end.
		/// </summary>
		[SerializeField]
		private float _attackColliderBegin = 0.1f;
		
		[SerializeField]
		private float _attackColliderEnd = 0.2f;
		
		[SerializeField]
		private float _cooldown = 0.5f;
		
		[SerializeField]
		private float _cancelTime = 0.1f;
		
		/// <summary>
		/// An AnimationOffset with one particle offset per facing direction; the singular-named
		/// AttackParticleOffset property returns the whole set.
		/// </summary>
		[SerializeField]
		private AnimationOffset _attackParticleOffsets = null;
        
        public int Damage
        {
        	get
			{
				return _damage;
			}
        }
        
        public float AttackColliderBegin
        {
        	get
			{
				return _attackColliderBegin;
			}
        }
        
        public float AttackColliderEnd
        {
        	get
			{
				return _attackColliderEnd;
			}
        }
		
		public AnimationOffset AttackParticleOffset
		{
			get
			{
				return _attackParticleOffsets;
			}
		}
		
		public float Cooldown
		{
			get
			{
				return _cooldown;
			}
		}
		
		public float CancelTime
		{
			get
			{
				return _cancelTime;
			}
		}
	}
}
