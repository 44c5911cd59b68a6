using UnityEngine;

namespace Core.Collision
{
    /// <summary>
    /// A 2D position whose y grows downward. It is kept in transform.position, whose y grows
    /// upward, so y is negated there.
    /// </summary>
    [AddComponentMenu( "Core/Position 2D" )]
    public class Position2D : MonoBehaviour
    {
        public Vector2 Position
        {
            get
            {
                return new Vector2( transform.position.x, -transform.position.y );
            }
            set
            {
                transform.position = new Vector3( value.x, -value.y, transform.position.z );
            }
        }
    }
}
