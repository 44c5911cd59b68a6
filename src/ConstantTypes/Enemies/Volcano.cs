/*
 * An Enemy asset type that adds a fire cooldown, a firing range and an explosion damage value.
 */
using UnityEngine;
using Core.ConstantTypes;

namespace Core.ConstantTypes.Enemies
{
    public class Volcano : Enemy
    {
		[SerializeField]
		private float _fireCooldown = 5;
		
		/// <summary>
		/// Stored squared so callers can compare it against a squared distance; the default 25
		/// stands for a range of 5.
		/// </summary>
		[SerializeField]
		private float _fireDistanceSquared = 25;
		
		[SerializeField]
		private int _explosionDamage = 1;
		
		public float FireCooldown
		{
			get
			{
				return _fireCooldown;
			}
		}

		public float FireDistanceSquared
		{
			get
			{
				return _fireDistanceSquared;
			}
		}

		public int ExplosionDamage
		{
			get
			{
				return _explosionDamage;
			}
		}
    }
}
