/*
 * Handler signature for a collision: the collider told, then the one it overlaps.
 */
using Core.Collision;

namespace Core.PubSub
{
    public delegate void CollisionCallback( RectCollider collider, RectCollider other );
}
