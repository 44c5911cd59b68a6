/*
 * Drives the scripts as the engine would, in four sections that Main runs one after another. The
 * collision section builds a manager and three colliders, and moves the player half a unit per
 * fixed frame. In each frame, every collider's FixedUpdate runs before the manager's pass, and one
 * beam is cast at the end. The time section steps coroutines through Scene.Step and polls a timer
 * across real sleeps. The last two sections copy a Platform component, then create settings
 * assets, fill their private fields through Scene.Set and read back their values.
 */
using System;
using Thread = System.Threading.Thread;
using Core;
using Core.Collision;
using Core.ConstantTypes;
using Core.ConstantTypes.Enemies;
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
            Time();
            Platforms();
            Settings();
        }

        private static void Collisions()
        {
            Console.WriteLine( "== Rect colliders" );

            CollisionManager manager = Components.CreateComponent<CollisionManager>( "Collision Manager" );
            // The player collides with a combined group (value 32 or more), while the door and the
            // wall collide with the single Player group; only the player gets a collision handler
            // below.
            RectCollider player = CreateCollider( "Player", new Vector2( 0.0f, 0.0f ), CollisionGroups.Player, CollisionGroups.zSolidObjects );
            RectCollider door = CreateCollider( "Door", new Vector2( 1.0f, 0.0f ), CollisionGroups.Door, CollisionGroups.Player );
            RectCollider wall = CreateCollider( "Wall", new Vector2( 3.0f, 0.0f ), CollisionGroups.Wall, CollisionGroups.Player );
            Console.WriteLine( "Player tags " + player.CollisionTags + ", collides with " + player.CollidesWithTags );

            player.CollisionCallback += ( collider, other ) => Console.WriteLine( "  " + collider.name + " collides with " + other.name );

            // Fixed frames: the player walks right, through the door, whose tags don't match, into the wall.
            for( int frame = 1; frame <= 6; ++frame )
            {
                // Steps of 0.5 put the player at 0.5, 1.0 and so on up to 3.0 over the six frames,
                // ending at the wall's x.
                player.Position = player.Position + new Vector2( 0.5f, 0.0f );
                Console.WriteLine( "Fixed frame " + frame + ": player at " + player.Position );

                foreach( RectCollider collider in new[] { player, door, wall } )
                    collider.FixedUpdate();

                // Each ordered pair is reported at most once per pass even when the two share
                // several cells; the reverse pair is tested on its own and reaches only a collider
                // that has a collision event.
                manager.FixedUpdate();
            }

            foreach( RectCollider collider in new[] { player, door, wall } )
            {
                // A fresh local per iteration, so each handler prints the name of its own
                // collider.
                RectCollider beamed = collider;
                beamed.BeamedCallback += vector => Console.WriteLine( "  " + beamed.name + " is beamed along " + vector );
            }

            Console.WriteLine( "Beam from (-2.0, 0.5) along (10.0, 0.0), across the door and the wall:" );
            // The end is (8.0, 0.5), so the search covers cells -1 to 0 in x and cell 0 in y
            // (floors of -2/16 and 8/16). Since the beam has no y part, a box counts only if 0.5
            // lies strictly between its top and bottom. Only the box entered at the smallest
            // fraction of the length is beamed: a left edge at x = 1.0 is entered at (1.0 + 2.0) /
            // 10 = 0.3. On a tie, as the player and wall share x = 3.0, the first one found keeps
            // the hit.
            CollisionManager.Beam( new Vector2( -2.0f, 0.5f ), new Vector2( 10.0f, 0.0f ) );

            Console.WriteLine( "Wall selected in the editor:" );
            // Scene.Send finds the method only if RectCollider itself declares it, taking no
            // parameters; otherwise GetMethod gives null and the call throws.
            Scene.Send( wall, "OnDrawGizmosSelected" );
        }

        private static void Time()
        {
            Console.WriteLine( "== Timers, coroutines and update order" );

            Console.WriteLine( "DoActionForTime for 0.1 s:" );
            // Scene.Step calls MoveNext with a 16 ms sleep between calls until it returns false,
            // so the percents are sampled about once per sleep.
            Scene.Step( Coroutines.DoActionForTime( 0.1f, percent => Console.WriteLine( "  percent " + percent.ToString( "0.00" ) ) ) );
            // The count is the number of MoveNext calls that returned true; sleeps can overrun, so
            // it may differ between runs.
            Console.WriteLine( "WaitForTime for 0.1 s took " + Scene.Step( Coroutines.WaitForTime( 0.1f ) ) + " frames" );

            Timer timer = new Timer( 0.05f );
            Console.WriteLine( "Timer of 0.05 s: percent " + timer.Percent.ToString( "0.00" ) + ", done " + timer.Done );
            // 60 ms is past the timer's 0.05 s, so the second line reads it after its span has run
            // out.
            Thread.Sleep( 60 );
            Console.WriteLine( "After 0.06 s: percent " + timer.Percent.ToString( "0.00" ) + ", done " + timer.Done );

            Console.WriteLine( "Update order: Player " + UpdateManager.Order.Player + ", Character " + UpdateManager.Order.Character
                               + ", Block " + UpdateManager.Order.Block + ", Projectile " + UpdateManager.Order.Projectile
                               + ", WorldCamera " + UpdateManager.Order.WorldCamera + ", Sparks " + UpdateManager.Order.Sparks );
        }

        private static void Platforms()
        {
            Console.WriteLine( "== Platform and component helpers" );

            Transform sceneRoot = new GameObject( "Scene root" ).transform;
            Platform platform = Components.CreateComponent<Platform>( "Platform", sceneRoot );
            PrintPlatform();
            platform.OverrideSteam( true );
            Console.WriteLine( "After OverrideSteam(true):" );
            PrintPlatform();

            Console.WriteLine( platform.name + " under " + platform.transform.parent.name + ", only instance: " + Components.IsOnlyInstance<Platform>() );
            Components.ShowErrorOnMultipleInstances( platform );
            // The checks after this call run with both the original and the returned copy alive.
            Platform copy = Components.Instantiate<Platform>( platform );
            Console.WriteLine( "Instantiated " + copy.name + ", only instance: " + Components.IsOnlyInstance<Platform>() );
            Components.ShowErrorOnMultipleInstances( platform );
        }

        private static void PrintPlatform()
        {
            Console.WriteLine( "  Current " + Platform.Current + ", IsSteam " + Platform.IsSteam + ", IsOuya " + Platform.IsOuya + ", HasTouch " + Platform.HasTouch
                               + ", HasLeaderboards " + Platform.HasLeaderboards + ", BoughtFullgame " + Platform.BoughtFullgame );
        }

        private static void Settings()
        {
            Console.WriteLine( "== Settings assets" );

            Player player = ScriptableObject.CreateInstance<Player>();
            Console.WriteLine( "Player: move speed " + player.MoveSpeed + ", push horizontal max " + player.PushHorizontalMax + " squared " + player.PushHorizontalMaxSq
                               + ", push vertical max " + player.PushVerticalMax + " squared " + player.PushVerticalMaxSq );
            Volcano volcano = ScriptableObject.CreateInstance<Volcano>();
            Console.WriteLine( "Volcano: starting health " + volcano.StartingHealth + ", freeze time " + volcano.FreezeTime + ", fire distance squared " + volcano.FireDistanceSquared );
            Laser laser = ScriptableObject.CreateInstance<Laser>();
            Console.WriteLine( "Laser: damage " + laser.Damage + ", speed " + laser.Speed + ", shadow offset " + laser.ShadowOffset );
            World world = ScriptableObject.CreateInstance<World>();
            Console.WriteLine( "World: room transition " + world.RoomTransitionTime + " s, floor fade out " + world.FloorTransitionTimeFadeOut + " s" );
            Triggers triggers = ScriptableObject.CreateInstance<Triggers>();
            Console.WriteLine( "Triggers: AlwaysLocked " + triggers.AlwaysLocked + ", FireBasinAlwaysLocked " + triggers.FireBasinAlwaysLocked );
            Tile tile = ScriptableObject.CreateInstance<Tile>();
            Console.WriteLine( "Tile: width " + tile.Width + ", height " + tile.Height );
            ItansShoppe shoppe = ScriptableObject.CreateInstance<ItansShoppe>();
            // Scene.Set walks from the runtime type up through its base types for a declared field
            // of that name, private ones included, and throws MissingFieldException if none has
            // it; the three amounts back indices 0 to 2 read below.
            Scene.Set( shoppe, "_paralaxAmounts", new[] { 0.0f, 0.25f, 0.5f } );
            Console.WriteLine( "ItansShoppe: parallax amounts " + shoppe.GetParalaxAmount( 0 ) + ", " + shoppe.GetParalaxAmount( 1 ) + ", " + shoppe.GetParalaxAmount( 2 ) );

            Console.WriteLine( "== Music lookup" );
            Compositions compositions = ScriptableObject.CreateInstance<Compositions>();
            Scene.Set( compositions, "_tracks", new[] { Track( "Overworld" ), Track( "Dungeon" ) } );
            Console.WriteLine( "GetTrack(\"DUNGEON\") gives " + compositions.GetTrack( "DUNGEON" ).name );
            Console.WriteLine( "GetTrack(\"Cave\") gives " + ( compositions.GetTrack( "Cave" ) == null ? "null" : "a clip" ) );

            Console.WriteLine( "== Facing offsets" );
            AnimationOffset offset = new AnimationOffset();
            Scene.Set( offset, "_right", new Vector2( 0.5f, 0.0f ) );
            // Up is (0, -0.5), matching the y-down positions that Position2D uses.
            Scene.Set( offset, "_up", new Vector2( 0.0f, -0.5f ) );
            Scene.Set( offset, "_left", new Vector2( -0.5f, 0.0f ) );
            Scene.Set( offset, "_down", new Vector2( 0.0f, 0.5f ) );
            FireSword sword = ScriptableObject.CreateInstance<FireSword>();
            Scene.Set( sword, "_attackParticleOffsets", offset );
            // Enum.GetValues yields Right, Up, Left, Down in declaration order, giving one line
            // per facing.
            foreach( Direction direction in Enum.GetValues( typeof( Direction ) ) )
                Console.WriteLine( "FireSword attack particle offset " + direction + ": " + sword.AttackParticleOffset.FromDirection( direction ) );
        }

        private static Compositions.MusicMapEntry Track( string name )
        {
            // Each clip is named after its track plus ".ogg", so a hit prints, for example,
            // "Dungeon.ogg".
            return new Compositions.MusicMapEntry { Name = name, Clip = new AudioClip { name = name + ".ogg" } };
        }

        private static RectCollider CreateCollider( string name, Vector2 position, CollisionGroups group, CollisionGroups collidesWith )
        {
            // AddComponent here also adds and wakes any components that RectCollider requires
            // before adding it.
            RectCollider collider = new GameObject( name ).AddComponent<RectCollider>();
            collider.ChangeTags( new[] { group }, new[] { collidesWith } );
            collider.Position = position;
            collider.Register();
            return collider;
        }
    }
}
