/*
 * A projectile asset type that adds a damage value, defaulting to 2.
 */
using UnityEngine;

namespace Core.ConstantTypes
{
	public class Laser : Projectile
    {
        [SerializeField]
        private int _damage = 2;

        public int Damage
        {
			get
			{
				return _damage;
			}
        }
    }
}
