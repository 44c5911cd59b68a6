using System;
using Core.Collision;
using Core.Utility;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Does the engine's part for the scripts: says where the game runs, creates the scene's
    /// objects, steps frames and prints what the scripts report.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // A player on this machine: not the editor, playing.
            Application.isEditor = false;
            Application.isPlaying = true;
            Application.platform = RuntimePlatform.LinuxPlayer;

            Collisions();
        }

        private static void Collisions()
        {
            Console.WriteLine( "== Rect colliders" );

            CollisionManager manager = Components.CreateComponent<CollisionManager>( "Collision Manager" );
            RectCollider player = CreateCollider( "Player", new Vector2( 0.0f, 0.0f ), CollisionGroups.Player, CollisionGroups.zSolidObjects );
            RectCollider door = CreateCollider( "Door", new Vector2( 1.0f, 0.0f ), CollisionGroups.Door, CollisionGroups.Player );
            RectCollider wall = CreateCollider( "Wall", new Vector2( 3.0f, 0.0f ), CollisionGroups.Wall, CollisionGroups.Player );
            Console.WriteLine( "Player tags " + player.CollisionTags + ", collides with " + player.CollidesWithTags );

            player.CollisionCallback += ( collider, other ) => Console.WriteLine( "  " + collider.name + " collides with " + other.name );

            // Fixed frames: the player walks right, through the door, whose tags don't match, into the wall.
            for( int frame = 1; frame <= 6; ++frame )
            {
                player.Position = player.Position + new Vector2( 0.5f, 0.0f );
                Console.WriteLine( "Fixed frame " + frame + ": player at " + player.Position );

                foreach( RectCollider collider in new[] { player, door, wall } )
                    collider.FixedUpdate();

                manager.FixedUpdate();
            }

            foreach( RectCollider collider in new[] { player, door, wall } )
            {
                RectCollider beamed = collider;
                beamed.BeamedCallback += vector => Console.WriteLine( "  " + beamed.name + " is beamed along " + vector );
            }

            Console.WriteLine( "Beam from (-2.0, 0.5) along (10.0, 0.0), across the door and the wall:" );
            CollisionManager.Beam( new Vector2( -2.0f, 0.5f ), new Vector2( 10.0f, 0.0f ) );

            Console.WriteLine( "Wall selected in the editor:" );
            Scene.Send( wall, "OnDrawGizmosSelected" );
        }

        private static RectCollider CreateCollider( string name, Vector2 position, CollisionGroups group, CollisionGroups collidesWith )
        {
            RectCollider collider = new GameObject( name ).AddComponent<RectCollider>();
            collider.ChangeTags( new[] { group }, new[] { collidesWith } );
            collider.Position = position;
            collider.Register();
            return collider;
        }
    }
}
