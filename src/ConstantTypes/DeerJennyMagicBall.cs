/*
 * A projectile asset type that adds an inspector-set damage value, defaulting to 1.
 */
using UnityEngine;
using Core.ConstantTypes;

namespace Core.ConstantTypes
{
    public class DeerJennyMagicBall : Projectile
    {
        [SerializeField]
        private int _damage = 1;

        public int Damage
        {
			get
			{
				return _damage;
			}
        }
    }
}
