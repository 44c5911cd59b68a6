using System;
using System.Collections.Generic;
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

        private static Point GetListIndex( float x, float y )
        {
            return new Point( (int)Math.Floor( x / ListSize ), (int)Math.Floor( y / ListSize ) );
        }
    }
}
