/*
 * Holds the tuning for an enemy's melee weapon: damage, a fire-damage flag and a collider delay,
 * all read-only to game code.
 */
using UnityEngine;
using Core.ConstantTypes;

namespace Core.ConstantTypes.Enemies
{
    public class EnemyMeleeWeapon : ScriptableObject
    {
        /// <summary>
        /// Damage defaults to 0, so a new asset deals none until it is set.
        /// </summary>
        [SerializeField]
        private int _damage = 0;
        
        [SerializeField]
        private bool _fireDamage = false;
		
		[SerializeField]
		private float _colliderDelay = 0.1f;

        public int Damage
        {
			get
			{
				return _damage;
			}
        }

        public bool FireDamage
        {
			get
			{
				return _fireDamage;
			}
        }
		
		public float ColliderDelay
		{
			get
			{
				return _colliderDelay;
			}
		}
    }
}
