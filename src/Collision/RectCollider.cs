/*
 * Gives a game object an axis-aligned rectangle hitbox whose top-left corner is read from and
 * written to the required Position2D, with y growing downward, since the bottom edges add Height.
 * Awake or ChangeTags folds the inspector group lists into two bit masks: what this collider is
 * and what it collides with. Register files the hitbox with CollisionManager under a pair of room
 * indices. While it stays registered, both the Position setter and FixedUpdate recompute those
 * indices and move the entry whenever they change. Collision and Beamed are internal and pass
 * events on to any subscribed handlers.
 */
using System.Linq;
using UnityEngine;
using Core.PubSub;

namespace Core.Collision
{
    /// <summary>
    /// RequireComponent makes Unity add a Position2D alongside this component, so the GetComponent
    /// call in Awake has one to find.
    /// </summary>
    [AddComponentMenu( "Core/Rect Collider" )]
    [RequireComponent( typeof( Position2D ) )]
    public class RectCollider : MonoBehaviour
    {
        #region Member Variables

        /// <summary>
        /// Groups this collider belongs to. ConvertCollisionTags ORs them into collisionTags, and a
        /// null or empty array gives a mask of 0.
        /// </summary>
        [SerializeField]
        private CollisionGroups[] _collisionGroupTags = null;

        /// <summary>
        /// Groups this collider reacts to. They are ORed into collidesWithTags in the same way.
        /// </summary>
        [SerializeField]
        private CollisionGroups[] _collidesWithGroupTags = null;

        [SerializeField]
        private float _width = 1.0f;

        [SerializeField]
        private float _height = 1.0f;

        [SerializeField]
        private bool _canGlideAround = true;

        private Position2D position2D;

        /// <summary>
        /// Room range last passed to AddRectCollider. It is kept so that RemoveRectCollider gets
        /// the same range even after the hitbox has moved, and it only means something while
        /// registered.
        /// </summary>
        private Point topLeftRoomIndex;

        private Point bottomRightRoomIndex;

        private CollisionCallback collisionCallback;

        private BeamedCallback beamedCallback;

        /// <summary>
        /// Free-form object for other code to attach. This class only stores it.
        /// </summary>
        private object tag;

        /// <summary>
        /// Rebuilt from zero on every ConvertCollisionTags, so a value set through the property is
        /// lost at the next Awake or ChangeTags.
        /// </summary>
        private CollisionTags collisionTags;

        private CollisionTags collidesWithTags;

        /// <summary>
        /// Guards Register and Unregister so the collider is never added or removed twice.
        /// </summary>
        private bool isRegistered;

        #endregion

        #region Properties

        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        public CollisionTags CollisionTags
        {
            get { return collisionTags; }
            set { collisionTags = value; }
        }

        public CollisionTags CollidesWithTags
        {
            get { return collidesWithTags; }
            set { collidesWithTags = value; }
        }

        /// <summary>
        /// Can this collider glide along another collider, or will it stop in it's tracks.
        /// </summary>
        public bool CanGlideAround
        {
            get
            {
                return _canGlideAround;
            }
        }

        /// <summary>
        /// Called when this collider collides with another collider.
        /// </summary>
        public event CollisionCallback CollisionCallback
        {
            add
            {
                collisionCallback += value;
            }
            remove
            {
                collisionCallback -= value;
            }
        }

        /// <summary>
        /// Called when this is hit by the light beams.
        /// </summary>
        public event BeamedCallback BeamedCallback
        {
            add
            {
                beamedCallback += value;
            }
            remove
            {
                beamedCallback -= value;
            }
        }

        /// <summary>
        /// Whether it has a collision callback.
        /// </summary>
        public bool HasCollisionEvent
        {
            get
            {
                // True once at least one handler has subscribed.
                return collisionCallback != null;
            }
        }

        /// <summary>
        /// Whether or not this has been registered for collision.
        /// </summary>
        public bool IsRegistered
        {
            get { return isRegistered; }
            private set
            {
                isRegistered = value;
            }
        }

        /// <summary>
        /// Position of this rect. It is the top left corner of the rect.
        /// </summary>
        public Vector2 Position
        {
            get
            {
                return position2D.Position;
            }
            set
            {
                // The new corner is written first so that GetHitBox below measures the moved
                // rectangle.
                position2D.Position = value;

                if( IsRegistered )
                {
                    Point newTopLeftRoomIndex;
                    Point newBottomRightRoomIndex;

                    CollisionManager.GetListIndices( GetHitBox(),
                                                                                 out newTopLeftRoomIndex,
                                                                                 out newBottomRightRoomIndex );


                    // Only re-files when the room range changes, so moves that stay inside the
                    // same rooms do no remove and add.
                    if( newTopLeftRoomIndex != topLeftRoomIndex || newBottomRightRoomIndex != bottomRightRoomIndex )
                    {
                        // Removal must use the old indices before they are overwritten on the next
                        // two lines.
                        CollisionManager.RemoveRectCollider( this, topLeftRoomIndex, bottomRightRoomIndex );

                        topLeftRoomIndex = newTopLeftRoomIndex;
                        bottomRightRoomIndex = newBottomRightRoomIndex;

                        CollisionManager.AddRectCollider( this, topLeftRoomIndex, bottomRightRoomIndex );
                    }
                }
            }
        }

        public Vector2 Center
        {
            get
            {
                // Example: Position (4, 2) with Width 2 and Height 1 gives (5, 2.5).
                return Position + new Vector2( Width / 2.0f, Height / 2.0f );
            }
        }

        public Vector2 CenterTop
        {
            get
            {
                return Position + new Vector2( Width / 2.0f, 0.0f );
            }
        }

        public Vector2 CenterBottom
        {
            get
            {
                // Adds the full Height to y, because bottom is the larger y in Position space.
                return Position + new Vector2( Width / 2.0f, Height );
            }
        }

        public Vector2 CenterLeft
        {
            get
            {
                return Position + new Vector2( 0.0f, Height / 2.0f );
            }
        }

        public Vector2 CenterRight
        {
            get
            {
                return Position + new Vector2( Width, Height / 2.0f );
            }
        }

        public Vector2 BottomRight
        {
            get
            {
                return Position + new Vector2( Width, Height );
            }
        }

        public Vector2 BottomLeft
        {
            get
            {
                return Position + new Vector2( 0.0f, Height );
            }
        }

        public Vector2 TopLeft
        {
            get
            {
                return Position;
            }
        }

        public Vector2 TopRight
        {
            get
            {
                return Position + new Vector2( Width, 0.0f );
            }
        }

        /// <summary>
        /// Width of this rect.
        /// </summary>
        public float Width
        {
            get
            {
                return _width;
            }
            // Changing the size does not re-file the collider at once. The next FixedUpdate or
            // Position set picks up the new hitbox.
            set
            {
                _width = value;
            }
        }

        /// <summary>
        /// Height of this rect.
        /// </summary>
        public float Height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
            }
        }

        /// <summary>
        /// Use for debugging in the scene view. Spoof collider position to make the DrawCube call show up
        /// in the Gizmos window.
        /// </summary>
        public Vector3 UnityCenter
        {
            get
            {
                // Built from transform.position with the height subtracted, because scene y grows
                // upward. Example: a transform at (4, 2) with a 2 by 1 rect gives (5, 1.5, 0).
                return transform.position + new Vector3( Width / 2.0f, -( Height / 2.0f ), 0.0f );
            }
        }

        public Vector2 UnityTopLeft
        {
            get
            {
                return (Vector2)transform.position + new Vector2( 0.0f, 0.0f );
            }
        }

        public Vector2 UnityTopRight
        {
            get
            {
                return (Vector2)transform.position + new Vector2( Width, 0.0f );
            }
        }

        public Vector2 UnityBottomLeft
        {
            get
            {
                return (Vector2)transform.position + new Vector2( 0.0f, -Height );
            }
        }

        public Vector2 UnityBottomRight
        {
            get
            {
                return (Vector2)transform.position + new Vector2( Width, -Height );
            }
        }

        #endregion

        public void ChangeTags( RectCollider copyFromCollider )
        {
            // ToArray makes new arrays, so later edits to the other collider's lists do not reach
            // this one. Both source arrays must be non-null.
            _collisionGroupTags = copyFromCollider._collisionGroupTags.ToArray();
            _collidesWithGroupTags = copyFromCollider._collidesWithGroupTags.ToArray();

            ConvertCollisionTags();
        }

        public void ChangeTags( CollisionGroups[] collisionTags, CollisionGroups[] collidesWithTags )
        {
            // Stores the caller's arrays as they are, so edits to them take effect at the next
            // conversion.
            _collisionGroupTags = collisionTags;
            _collidesWithGroupTags = collidesWithTags;

            ConvertCollisionTags();
        }

        private void Awake()
        {
            // Cached once here, because Position and every corner property read through it.
            position2D = gameObject.GetComponent<Position2D>();

            ConvertCollisionTags();
        }

        private void ConvertCollisionTags()
        {
            // Starts from zero so that groups dropped from the arrays also drop out of the masks.
            CollisionTags = 0;
            CollidesWithTags = 0;

            if( _collisionGroupTags != null )
            {
                foreach( CollisionGroups groupTag in _collisionGroupTags )
                {
                    CollisionTags |= GetCollisionTag( groupTag );
                }
            }

            if( _collidesWithGroupTags != null )
            {
                foreach( CollisionGroups groupTag in _collidesWithGroupTags )
                {
                    CollidesWithTags |= GetCollisionTag( groupTag );
                }
            }
        }

        private CollisionTags GetCollisionTag( CollisionGroups group )
        {
            int groupInEnum = (int)group;

            // Values below 32 each own one bit. For example, group 5 becomes 1 << 5 = 32.
            if( groupInEnum < 32 )
            {
                return (CollisionTags)( 1 << groupInEnum );
            }
            else
            {
                // Values of 32 or above are composite groups that expand to several tags at once.
                switch( group )
                {
                    case CollisionGroups.zCharacters:
                        return CollisionTags.Player | CollisionTags.Enemy;

                    case CollisionGroups.zSolidObjects:
                        return CollisionTags.Wall | CollisionTags.PushBlock | CollisionTags.IceBlock | CollisionTags.LockedDoor | CollisionTags.Crystal | CollisionTags.Torch | CollisionTags.Solid | CollisionTags.TeleportTarget | CollisionTags.Bomb | CollisionTags.BombWall | CollisionTags.Reserver;

                    case CollisionGroups.zSolidForEnemyAndBlocks:
                        return CollisionTags.Door | CollisionTags.Stair | CollisionTags.FireBasin | CollisionTags.Sand | CollisionTags.EnemyOnlyReserver;

                    default:
                        // Any other value of 32 or above has no mapping and throws.
                        throw new EnumException( group );
                }
            }
        }

        public void Register()
        {
            if( !IsRegistered )
            {
                // The flag is set first, so a second Register call is a no-op.
                IsRegistered = true;

                Rectangle thisHitBox = GetHitBox();

                // The indices are stored for later comparison in FixedUpdate and the Position
                // setter, and for removal.
                CollisionManager.GetListIndices( thisHitBox, out topLeftRoomIndex, out bottomRightRoomIndex );

                CollisionManager.AddRectCollider( this, topLeftRoomIndex, bottomRightRoomIndex );
            }
        }

        public void Unregister()
        {
            if( IsRegistered )
            {
                IsRegistered = false;

                // Passes the range that was stored when the collider was last added.
                CollisionManager.RemoveRectCollider( this, topLeftRoomIndex, bottomRightRoomIndex );
            }
        }

        public void FixedUpdate()
        {
            // Catches hitbox changes that bypass the Position setter, such as direct Position2D
            // writes or new Width and Height values.
            if( IsRegistered )
            {
                Point newTopLeftRoomIndex;
                Point newBottomRightRoomIndex;

                CollisionManager.GetListIndices( GetHitBox(),
                                                                             out newTopLeftRoomIndex,
                                                                             out newBottomRightRoomIndex );


                if( newTopLeftRoomIndex != topLeftRoomIndex || newBottomRightRoomIndex != bottomRightRoomIndex )
                {
                    CollisionManager.RemoveRectCollider( this, topLeftRoomIndex, bottomRightRoomIndex );

                    topLeftRoomIndex = newTopLeftRoomIndex;
                    bottomRightRoomIndex = newBottomRightRoomIndex;

                    CollisionManager.AddRectCollider( this, topLeftRoomIndex, bottomRightRoomIndex );
                }
            }
        }

        private void OnDrawGizmosSelected()
        {
            // Half-transparent red while registered, half-transparent black otherwise.
            Gizmos.color = new Color( IsRegistered ? 1.0f : 0.0f, 0.0f, 0.0f, 0.5f );

            // Gives (Width, Height, 0). For example, a 2 by 1 rect draws a cube of size (2, 1, 0).
            Vector3 size = UnityTopRight - UnityBottomLeft;

            Gizmos.DrawCube( UnityCenter, size );
        }

        internal void Collision( RectCollider other )
        {
            // Without subscribers the event is dropped silently.
            if( collisionCallback != null )
                collisionCallback( this, other );
        }

        internal void Beamed( Vector2 vector )
        {
            if( beamedCallback != null )
                beamedCallback( vector );
        }

        public Rectangle GetHitBox()
        {
            // Built from the current Position2D corner and the stored size.
            return new Rectangle( Position.x, Position.y, _width, _height );
        }

        public Rectangle GetHitBox( Vector2 position )
        {
            // Same size placed at a given corner without moving the collider, which lets other
            // code test a position before committing to it.
            return new Rectangle( position.x, position.y, _width, _height );
        }
    }
}
