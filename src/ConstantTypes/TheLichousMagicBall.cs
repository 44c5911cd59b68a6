/*
 * Projectile subtype that adds one inspector-set damage value, default 1, exposed read-only.
 */
using UnityEngine;

namespace Core.ConstantTypes
{
    public class TheLichousMagicBall : Projectile
    {
        #region Member Variables

        [SerializeField]
        private int _damage = 1;

        #endregion

        #region Properties

        public int Damage
        {
            get
            {
                return _damage;
            }
        }
        #endregion
    }
}
