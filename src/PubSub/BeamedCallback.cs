/*
 * Handler signature for a beam hit, given the beam's full vector.
 */
using UnityEngine;

namespace Core.PubSub
{
    public delegate void BeamedCallback( Vector2 vector );
}
