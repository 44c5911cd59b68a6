using System;
using Core;
using Core.Collision;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace Tests
{
    public class CollisionTests : IDisposable
    {
        /// <summary>
        /// The lists are static: each test takes its colliders out of them.
        /// </summary>
        public void Dispose()
        {
            foreach( RectCollider collider in UnityEngine.Object.FindObjectsOfType( typeof( RectCollider ) ) )
                collider.Unregister();
        }

        private static RectCollider Collider( float x, float y, CollisionGroups group, CollisionGroups collidesWith, float size = 1.0f )
        {
            RectCollider collider = new GameObject().AddComponent<RectCollider>();
            collider.ChangeTags( new[] { group }, new[] { collidesWith } );
            collider.Width = size;
            collider.Height = size;
            collider.Position = new Vector2( x, y );
            return collider;
        }

        [Fact]
        public void GroupsBecomeTagMasks()
        {
            RectCollider player = Collider( 0, 0, CollisionGroups.Player, CollisionGroups.zSolidObjects );
            Assert.Equal( CollisionTags.Player, player.CollisionTags );
            Assert.Equal( CollisionTags.Wall | CollisionTags.PushBlock | CollisionTags.IceBlock | CollisionTags.LockedDoor | CollisionTags.Crystal | CollisionTags.Torch
                | CollisionTags.Solid | CollisionTags.TeleportTarget | CollisionTags.Bomb | CollisionTags.BombWall | CollisionTags.Reserver, player.CollidesWithTags );

            player.ChangeTags( new[] { CollisionGroups.zCharacters }, new[] { CollisionGroups.zSolidForEnemyAndBlocks } );
            Assert.Equal( CollisionTags.Player | CollisionTags.Enemy, player.CollisionTags );
            Assert.Equal( CollisionTags.Door | CollisionTags.Stair | CollisionTags.FireBasin | CollisionTags.Sand | CollisionTags.EnemyOnlyReserver, player.CollidesWithTags );

            Assert.Throws<EnumException>( () => player.ChangeTags( new[] { (CollisionGroups)40 }, null ) );
        }
    }
}
