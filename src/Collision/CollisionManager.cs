using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Core.Collision
{
    /// <summary>
    /// Keeps the collision lists. The plane is cut into square cells, and each cell that holds a
    /// collider has a list of the registered colliders whose hit boxes reach into it.
    /// </summary>
    [AddComponentMenu( "Core/Collision Manager" )]
    public class CollisionManager : MonoBehaviour
    {
        #region Member Variables

        /// <summary>
        /// Side of a cell, in world units.
        /// </summary>
        private const float ListSize = 16.0f;

        private static Dictionary<Point, List<RectCollider>> lists = new Dictionary<Point, List<RectCollider>>();

        #endregion

        /// <summary>
        /// The cells of the box's top-left and bottom-right corners.
        /// </summary>
        public static void GetListIndices( Rectangle hitBox, out Point topLeft, out Point bottomRight )
        {
            topLeft = GetListIndex( hitBox.X, hitBox.Y );
            bottomRight = GetListIndex( hitBox.Right, hitBox.Bottom );
        }

        public static void AddRectCollider( RectCollider collider, Point topLeft, Point bottomRight )
        {
            for( int x = topLeft.X; x <= bottomRight.X; ++x )
            {
                for( int y = topLeft.Y; y <= bottomRight.Y; ++y )
                {
                    Point index = new Point( x, y );
                    List<RectCollider> list;

                    if( !lists.TryGetValue( index, out list ) )
                    {
                        list = new List<RectCollider>();
                        lists.Add( index, list );
                    }

                    list.Add( collider );
                }
            }
        }

        public static void RemoveRectCollider( RectCollider collider, Point topLeft, Point bottomRight )
        {
            for( int x = topLeft.X; x <= bottomRight.X; ++x )
            {
                for( int y = topLeft.Y; y <= bottomRight.Y; ++y )
                {
                    Point index = new Point( x, y );
                    List<RectCollider> list;

                    if( lists.TryGetValue( index, out list ) && list.Remove( collider ) && list.Count == 0 )
                        lists.Remove( index );
                }
            }
        }

        /// <summary>
        /// The collision pass. Each registered collider with a collision event is told of every
        /// other collider that shares a list with it, whose tags it collides with and whose hit box
        /// overlaps its own; once per pair per pass.
        /// </summary>
        public void FixedUpdate()
        {
            HashSet<KeyValuePair<RectCollider, RectCollider>> reported = new HashSet<KeyValuePair<RectCollider, RectCollider>>();

            // Callbacks may move or unregister colliders, so the lists are copied first.
            foreach( RectCollider[] list in lists.Values.Select( l => l.ToArray() ).ToArray() )
            {
                foreach( RectCollider collider in list )
                {
                    if( !collider.HasCollisionEvent )
                        continue;

                    foreach( RectCollider other in list )
                    {
                        if( other != collider
                            && ( collider.CollidesWithTags & other.CollisionTags ) != 0
                            && collider.GetHitBox().Overlaps( other.GetHitBox() )
                            && reported.Add( new KeyValuePair<RectCollider, RectCollider>( collider, other ) ) )
                        {
                            collider.Collision( other );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Casts a light beam from start along vector, whose length is its reach. The registered
        /// collider whose hit box the beam enters first is beamed; a box that holds start is passed
        /// over.
        /// </summary>
        public static void Beam( Vector2 start, Vector2 vector )
        {
            Vector2 end = start + vector;
            Point topLeft;
            Point bottomRight;
            GetListIndices( new Rectangle( Math.Min( start.x, end.x ), Math.Min( start.y, end.y ), Math.Abs( vector.x ), Math.Abs( vector.y ) ),
                            out topLeft, out bottomRight );

            RectCollider nearest = null;
            float nearestEntry = float.PositiveInfinity;

            foreach( KeyValuePair<Point, List<RectCollider>> list in lists )
            {
                if( list.Key.X < topLeft.X || list.Key.X > bottomRight.X || list.Key.Y < topLeft.Y || list.Key.Y > bottomRight.Y )
                    continue;

                foreach( RectCollider collider in list.Value )
                {
                    float entry;
                    if( GetBeamEntry( collider.GetHitBox(), start, vector, out entry ) && entry < nearestEntry )
                    {
                        nearest = collider;
                        nearestEntry = entry;
                    }
                }
            }

            if( nearest != null )
                nearest.Beamed( vector );
        }

        /// <summary>
        /// Where the beam enters the box, as a fraction of its length from 0 to 1. False when it
        /// misses the box, starts inside it, or ends before it.
        /// </summary>
        private static bool GetBeamEntry( Rectangle box, Vector2 start, Vector2 vector, out float entry )
        {
            float exit = float.PositiveInfinity;
            entry = float.NegativeInfinity;

            if( !ClipBeam( start.x, vector.x, box.X, box.Right, ref entry, ref exit )
                || !ClipBeam( start.y, vector.y, box.Y, box.Bottom, ref entry, ref exit ) )
            {
                return false;
            }

            return entry >= 0.0f && entry < exit && entry <= 1.0f;
        }

        private static bool ClipBeam( float start, float direction, float min, float max, ref float entry, ref float exit )
        {
            if( direction == 0.0f )
                return start > min && start < max;

            float first = ( min - start ) / direction;
            float second = ( max - start ) / direction;
            entry = Math.Max( entry, Math.Min( first, second ) );
            exit = Math.Min( exit, Math.Max( first, second ) );
            return true;
        }

        private static Point GetListIndex( float x, float y )
        {
            return new Point( (int)Math.Floor( x / ListSize ), (int)Math.Floor( y / ListSize ) );
        }
    }
}
