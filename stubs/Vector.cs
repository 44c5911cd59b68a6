// Stand-in for the Unity engine's Vector2 and Vector3: only the members that this project calls.
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2( float x, float y )
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero
        {
            get { return new Vector2( 0.0f, 0.0f ); }
        }

        public static Vector2 operator +( Vector2 a, Vector2 b )
        {
            return new Vector2( a.x + b.x, a.y + b.y );
        }

        public static Vector2 operator -( Vector2 a, Vector2 b )
        {
            return new Vector2( a.x - b.x, a.y - b.y );
        }

        public static implicit operator Vector3( Vector2 v )
        {
            return new Vector3( v.x, v.y, 0.0f );
        }

        public static implicit operator Vector2( Vector3 v )
        {
            return new Vector2( v.x, v.y );
        }

        /// <summary>
        /// Prints one to three decimals per component, and Vector3 below does the same, while
        /// Unity's Vector2 and Vector3 print a fixed number of decimals.
        /// </summary>
        public override string ToString()
        {
            return string.Format( CultureInfo.InvariantCulture, "({0:0.0##}, {1:0.0##})", x, y );
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3( float x, float y, float z )
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3( 0.0f, 0.0f, 0.0f ); }
        }

        public static Vector3 operator +( Vector3 a, Vector3 b )
        {
            return new Vector3( a.x + b.x, a.y + b.y, a.z + b.z );
        }

        public static Vector3 operator -( Vector3 a, Vector3 b )
        {
            return new Vector3( a.x - b.x, a.y - b.y, a.z - b.z );
        }

        public override string ToString()
        {
            return string.Format( CultureInfo.InvariantCulture, "({0:0.0##}, {1:0.0##}, {2:0.0##})", x, y, z );
        }
    }
}
