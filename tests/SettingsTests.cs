/*
 * Checks the settings assets: the values they derive from private fields, looking up tracks by
 * name, and choosing an offset for each facing. Scene.Set writes the private fields before each
 * read.
 */
using Core;
using Core.ConstantTypes;
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsAssetsGiveTheirDerivedValues()
        {
            Player player = ScriptableObject.CreateInstance<Player>();
            Scene.Set( player, "_pushHorizontalMin", 0.5f );
            // PushHorizontalMinSq squares the field, so 0.5 gives 0.25; the other three values
            // come from the asset's defaults.
            Assert.Equal( 0.25f, player.PushHorizontalMinSq );
            Assert.Equal( 0.25f, player.PushHorizontalMaxSq );
            Assert.Equal( 0.0f, player.PushVerticalMinSq );
            Assert.Equal( 0.19140625f, player.PushVerticalMaxSq );

            // A fresh Triggers asset reports 10000.
            Assert.Equal( 10000, ScriptableObject.CreateInstance<Triggers>().FireBasinAlwaysLocked );

            Tile tile = ScriptableObject.CreateInstance<Tile>();
            Scene.Set( tile, "_size", 2.0f );
            // A single _size feeds Width, Height and Size.
            Assert.Equal( new[] { 2.0f, 2.0f, 2.0f }, new[] { tile.Width, tile.Height, tile.Size } );

            ItansShoppe shoppe = ScriptableObject.CreateInstance<ItansShoppe>();
            // With no amounts set, any index gives 0.
            Assert.Equal( 0.0f, shoppe.GetParalaxAmount( 6 ) );
            Scene.Set( shoppe, "_paralaxAmounts", new[] { 0.1f, 0.2f } );
            // The index is zero-based, so 1 gives the second entry.
            Assert.Equal( 0.2f, shoppe.GetParalaxAmount( 1 ) );
        }

        private static Compositions.MusicMapEntry Track( string name, AudioClip clip )
        {
            return new Compositions.MusicMapEntry { Name = name, Clip = clip };
        }

        [Fact]
        public void GetTrackIgnoresCaseTakesTheFirstMatchAndGivesNullWhenMissing()
        {
            AudioClip overworld = new AudioClip();
            AudioClip dungeon = new AudioClip();
            Compositions compositions = ScriptableObject.CreateInstance<Compositions>();
            Scene.Set( compositions, "_tracks", new[] { Track( "Overworld", overworld ), Track( "Dungeon", dungeon ), Track( "overworld", new AudioClip() ) } );

            // The match ignores case, and the first of "Overworld" and "overworld" wins.
            Assert.Same( overworld, compositions.GetTrack( "OVERWORLD" ) );
            Assert.Same( dungeon, compositions.GetTrack( "dungeon" ) );
            AudioClip missing = dungeon;
            // A missing name prints an error and returns null. The variable starts as dungeon, so
            // the null check proves that the call assigned it.
            Assert.Contains( "Could not find track with name: Cave", Printed.By( () => missing = compositions.GetTrack( "Cave" ) ) );
            Assert.Null( missing );
        }

        [Fact]
        public void FromDirectionGivesEachFacingsOffset()
        {
            AnimationOffset offset = new AnimationOffset();
            Scene.Set( offset, "_right", new Vector2( 1.0f, 0.0f ) );
            Scene.Set( offset, "_up", new Vector2( 0.0f, -1.0f ) );
            Scene.Set( offset, "_left", new Vector2( -1.0f, 0.0f ) );
            Scene.Set( offset, "_down", new Vector2( 0.0f, 1.0f ) );
            FireSword sword = ScriptableObject.CreateInstance<FireSword>();
            Scene.Set( sword, "_attackParticleOffsets", offset );

            Assert.Equal( new Vector2( 1.0f, 0.0f ), sword.AttackParticleOffset.FromDirection( Direction.Right ) );
            Assert.Equal( new Vector2( 0.0f, -1.0f ), sword.AttackParticleOffset.FromDirection( Direction.Up ) );
            Assert.Equal( new Vector2( -1.0f, 0.0f ), sword.AttackParticleOffset.FromDirection( Direction.Left ) );
            Assert.Equal( new Vector2( 0.0f, 1.0f ), sword.AttackParticleOffset.FromDirection( Direction.Down ) );
            // A Direction value outside the four facings, such as 7, gives the zero vector.
            Assert.Equal( Vector2.zero, sword.AttackParticleOffset.FromDirection( (Direction)7 ) );
        }
    }
}
