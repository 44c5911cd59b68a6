/*
 * Checks collision passes and beams by building square RectColliders and comparing the strings
 * their callbacks add to a shared report list. Only colliders made by Reporting or passed to Beam
 * add reports, so walls stay silent and each entry names one side of a pair. Tests here and in the
 * other classes change shared static state, so test parallelization is off for the whole assembly.
 * Dispose unregisters every collider so that no test sees another test's colliders.
 */
using System;
using System.Collections.Generic;
using Core;
using Core.Collision;
using Example;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace Tests
{
    public class CollisionTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own manager, and the
        /// tests call its FixedUpdate directly.
        /// </summary>
        private readonly CollisionManager manager = new GameObject().AddComponent<CollisionManager>();

        private readonly List<string> reports = new List<string>();

        /// <summary>
        /// The lists are static: each test takes its colliders out of them.
        /// </summary>
        public void Dispose()
        {
            // FindObjectsOfType reaches every collider the helpers made, so tests need not track
            // them.
            foreach( RectCollider collider in UnityEngine.Object.FindObjectsOfType( typeof( RectCollider ) ) )
                collider.Unregister();
        }

        /// <summary>
        /// Makes a size-by-size square with one own group and one collide-with group. Register
        /// comes last, once size and position are final.
        /// </summary>
        private static RectCollider Collider( string name, float x, float y, CollisionGroups group, CollisionGroups collidesWith, float size = 1.0f )
        {
            RectCollider collider = new GameObject( name ).AddComponent<RectCollider>();
            collider.ChangeTags( new[] { group }, new[] { collidesWith } );
            collider.Width = size;
            collider.Height = size;
            collider.Position = new Vector2( x, y );
            collider.Register();
            return collider;
        }

        /// <summary>
        /// zSolidObjects holds Wall and Crystal but not Door. The callback records "self&gt;other",
        /// so a report names the side that noticed the overlap.
        /// </summary>
        private RectCollider Reporting( string name, float x, float y, float size = 1.0f )
        {
            RectCollider collider = Collider( name, x, y, CollisionGroups.Player, CollisionGroups.zSolidObjects, size );
            collider.CollisionCallback += ( self, other ) => reports.Add( self.name + ">" + other.name );
            return collider;
        }

        /// <summary>
        /// The same list comes back each time and is cleared at the next call, so a result must be
        /// checked before the next Pass.
        /// </summary>
        private List<string> Pass()
        {
            reports.Clear();
            manager.FixedUpdate();
            return reports;
        }

        [Fact]
        public void PassReportsOverlappingCollidersWhoseTagsMatch()
        {
            // The player spans x 0 to 1 and the wall 1.5 to 2.5, so there is no overlap; after the
            // move by 1 the player spans 1 to 2 and overlaps the wall by 0.5.
            RectCollider player = Reporting( "player", 0.0f, 0.0f );
            Collider( "wall", 1.5f, 0.0f, CollisionGroups.Wall, CollisionGroups.Player );

            Assert.Empty( Pass() );
            player.Position = player.Position + new Vector2( 1.0f, 0.0f );
            Assert.Equal( new[] { "player>wall" }, Pass() );
        }

        [Fact]
        public void GroupsBecomeTagMasks()
        {
            RectCollider player = Collider( "player", 0, 0, CollisionGroups.Player, CollisionGroups.zSolidObjects );
            // A plain group gives its single tag, while zSolidObjects expands to these eleven
            // tags.
            Assert.Equal( CollisionTags.Player, player.CollisionTags );
            Assert.Equal( CollisionTags.Wall | CollisionTags.PushBlock | CollisionTags.IceBlock | CollisionTags.LockedDoor | CollisionTags.Crystal | CollisionTags.Torch
                | CollisionTags.Solid | CollisionTags.TeleportTarget | CollisionTags.Bomb | CollisionTags.BombWall | CollisionTags.Reserver, player.CollidesWithTags );

            RectCollider enemy = Collider( "enemy", 0, 0, CollisionGroups.zCharacters, CollisionGroups.zSolidForEnemyAndBlocks );
            Assert.Equal( CollisionTags.Player | CollisionTags.Enemy, enemy.CollisionTags );
            Assert.Equal( CollisionTags.Door | CollisionTags.Stair | CollisionTags.FireBasin | CollisionTags.Sand | CollisionTags.EnemyOnlyReserver, enemy.CollidesWithTags );

            // Passing another collider copies both of its masks.
            player.ChangeTags( enemy );
            Assert.Equal( enemy.CollisionTags, player.CollisionTags );
            Assert.Equal( enemy.CollidesWithTags, player.CollidesWithTags );

            Assert.Throws<EnumException>( () => player.ChangeTags( new[] { (CollisionGroups)40 }, null ) );
        }

        [Fact]
        public void MovedColliderIsRelistedAndUnregisteredOneIsSilent()
        {
            RectCollider player = Reporting( "player", 0.0f, 0.0f );
            Collider( "old", 0.5f, 0.5f, CollisionGroups.Wall, CollisionGroups.Player );
            Collider( "far", 100.0f, 0.0f, CollisionGroups.Wall, CollisionGroups.Player );
            Collider( "farther", 0.0f, 200.0f, CollisionGroups.Wall, CollisionGroups.Player );
            Assert.Equal( new[] { "player>old" }, Pass() );

            // Setting RectCollider.Position relists the player at once, so the pass finds "far"
            // and no longer "old".
            player.Position = new Vector2( 100.5f, 0.5f );
            Assert.Equal( new[] { "player>far" }, Pass() );

            // Writing Position2D directly moves the player without relisting it, so the pass
            // checks it only against colliders near its old place and finds nothing. The
            // collider's own FixedUpdate brings its lists up to date.
            player.GetComponent<Position2D>().Position = new Vector2( 0.5f, 200.5f );
            Assert.Empty( Pass() );
            player.FixedUpdate();
            Assert.Equal( new[] { "player>farther" }, Pass() );

            player.Unregister();
            Assert.Empty( Pass() );
        }

        [Fact]
        public void TagsThatDoNotMatchAndTouchingEdgesGiveNoReport()
        {
            Reporting( "player", 0.0f, 0.0f );
            // The door collides with Player, but the player's zSolidObjects mask has no Door tag,
            // and the player's own mask must match for its callback to run.
            Collider( "door", 0.5f, 0.5f, CollisionGroups.Door, CollisionGroups.Player );
            // "right" starts at x 1, where the player ends, and "below" starts at y 1; edges that
            // only touch are not an overlap.
            Collider( "right", 1.0f, 0.0f, CollisionGroups.Wall, CollisionGroups.Player );
            Collider( "below", 0.0f, 1.0f, CollisionGroups.Wall, CollisionGroups.Player );

            Assert.Empty( Pass() );
        }

        [Fact]
        public void PairSharingSeveralListsIsReportedOncePerPass()
        {
            // Two 100-unit squares share several lists, yet the pair is reported once, and again
            // on the next pass.
            Reporting( "big", 0.0f, 0.0f, 100.0f );
            Collider( "wall", 10.0f, 10.0f, CollisionGroups.Wall, CollisionGroups.Player, 100.0f );

            Assert.Equal( new[] { "big>wall" }, Pass() );
            Assert.Equal( new[] { "big>wall" }, Pass() );
        }

        /// <summary>
        /// Adds a callback to each given collider that records its name and the direction, then
        /// fires one static beam. The callbacks stay attached after the call.
        /// </summary>
        private List<string> Beam( Vector2 start, Vector2 vector, params RectCollider[] colliders )
        {
            reports.Clear();
            foreach( RectCollider collider in colliders )
            {
                RectCollider beamed = collider;
                beamed.BeamedCallback += direction => reports.Add( beamed.name + " " + direction );
            }
            CollisionManager.Beam( start, vector );
            return reports;
        }

        [Fact]
        public void BeamReachesTheFirstColliderOnly()
        {
            RectCollider near = Collider( "near", 2.0f, 0.0f, CollisionGroups.Crystal, CollisionGroups.Player );
            RectCollider far = Collider( "far", 5.0f, 0.0f, CollisionGroups.Crystal, CollisionGroups.Player );

            // Heading +x from (0, 0.5), the beam meets "near" (x 2 to 3) before "far" (x 5 to 6)
            // and stops there. The reported direction is the beam vector, and argument order does
            // not decide which collider is hit.
            Assert.Equal( new[] { "near (10.0, 0.0)" }, Beam( new Vector2( 0.0f, 0.5f ), new Vector2( 10.0f, 0.0f ), far, near ) );
        }

        [Fact]
        public void BeamPassesOverItsStartBoxAndEndsAtItsLength()
        {
            RectCollider holder = Collider( "holder", 2.0f, 0.0f, CollisionGroups.Crystal, CollisionGroups.Player );
            RectCollider far = Collider( "far", 5.0f, 0.0f, CollisionGroups.Crystal, CollisionGroups.Player );

            // Starting at x 2.5, inside "holder", the beam skips its own start box. The 1.5-unit
            // beam from x 0 ends before "holder" at x 2.
            Assert.Equal( new[] { "far (10.0, 0.0)" }, Beam( new Vector2( 2.5f, 0.5f ), new Vector2( 10.0f, 0.0f ), holder, far ) );
            Assert.Empty( Beam( new Vector2( 0.0f, 0.5f ), new Vector2( 1.5f, 0.0f ) ) );
        }

        [Fact]
        public void GizmoIsRedWhenRegisteredAndBlackWhenNot()
        {
            RectCollider wall = Collider( "wall", 3.0f, 1.0f, CollisionGroups.Wall, CollisionGroups.Player );

            // A unit box at (3, 1) is drawn centred at (3.5, -1.5): half the size is added to each
            // axis and y is negated. Red marks a registered collider.
            Assert.Equal( "Gizmo cube at (3.5, -1.5, 0.0), size (1.0, 1.0, 0.0), RGBA(1.0, 0.0, 0.0, 0.5)",
                          Printed.By( () => Scene.Send( wall, "OnDrawGizmosSelected" ) ).Trim() );
            wall.Unregister();
            Assert.Contains( "RGBA(0.0, 0.0, 0.0, 0.5)", Printed.By( () => Scene.Send( wall, "OnDrawGizmosSelected" ) ) );
        }
    }
}
