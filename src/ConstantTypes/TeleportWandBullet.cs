/*
 * Projectile subtype that adds no members; it exists as its own type.
 */
using UnityEngine;

namespace Core.ConstantTypes
{
    public class TeleportWandBullet : Projectile
    {

    }
}
