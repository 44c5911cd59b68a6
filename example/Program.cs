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

            RectCollider player = CreateCollider( "Player", new Vector2( 0.0f, 0.0f ), CollisionGroups.Player, CollisionGroups.zSolidObjects );
            Console.WriteLine( "Player tags " + player.CollisionTags + ", collides with " + player.CollidesWithTags );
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
