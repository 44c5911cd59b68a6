/*
 * A projectile asset type that adds nothing to Projectile's values.
 */
using UnityEngine;

namespace Core.ConstantTypes
{
    public class MagicOrbBullet : Projectile
    {
    }
}
