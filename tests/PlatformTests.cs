/*
 * Checks how Platform.Current and its flags come from the chosen platform, the runtime device, the
 * Steam override and, in the editor, the simulation fields. The flags are static and are read back
 * after each component is set up.
 */
using System;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class PlatformTests : IDisposable
    {
        /// <summary>
        /// Resets the static editor flag, runtime platform and purchase flag after each test, so
        /// the next test starts as a non-editor Linux player without the full game.
        /// </summary>
        public void Dispose()
        {
            Application.isEditor = false;
            Application.platform = RuntimePlatform.LinuxPlayer;
            Platform.BoughtFullgame = false;
        }

        /// <summary>
        /// Sets the runtime before the component is added and the choice is applied.
        /// </summary>
        private static Platform Scene( Platform.Platforms choice, RuntimePlatform runtime )
        {
            Application.platform = runtime;
            Platform platform = new GameObject().AddComponent<Platform>();
            platform.OverridePlatform( choice );
            return platform;
        }

        [Fact]
        public void PlayerOnThisMachineGivesTheChosenPlatform()
        {
            Platform platform = Scene( Platform.Platforms.Windows, RuntimePlatform.LinuxPlayer );
            Assert.Equal( Platform.Platforms.Windows, Platform.Current );
            // On a desktop runtime a plain Windows choice gives no Steam, Ouya, touch or
            // leaderboards.
            Assert.False( Platform.IsSteam || Platform.IsOuya || Platform.HasTouch || Platform.HasLeaderboards || Platform.BoughtFullgame );

            // The Steam override turns Windows into SteamWindows and adds leaderboards, but it
            // does not grant the full game.
            platform.OverrideSteam( true );
            Assert.Equal( Platform.Platforms.SteamWindows, Platform.Current );
            Assert.True( Platform.IsSteam && Platform.HasLeaderboards );
            Assert.False( Platform.BoughtFullgame );

            platform.OverrideSteam( false );
            Assert.Equal( Platform.Platforms.Windows, Platform.Current );
            platform.OverridePlatform( Platform.Platforms.SteamMac );
            Assert.True( Platform.IsSteam );
        }

        [Fact]
        public void TabletChoiceFollowsTheDevice()
        {
            // A tablet choice follows the device: an iPad choice on Android gives TabletAndroid
            // and the reverse gives TabletIpad, while on a Linux player the choice stays as it is.
            Scene( Platform.Platforms.TabletIpad, RuntimePlatform.Android );
            Assert.Equal( Platform.Platforms.TabletAndroid, Platform.Current );
            Assert.True( Platform.HasLeaderboards );

            Scene( Platform.Platforms.TabletAndroid, RuntimePlatform.IPhonePlayer );
            Assert.Equal( Platform.Platforms.TabletIpad, Platform.Current );

            Scene( Platform.Platforms.TabletIpad, RuntimePlatform.LinuxPlayer );
            Assert.Equal( Platform.Platforms.TabletIpad, Platform.Current );
        }

        [Fact]
        public void OnAndroidOnlyOuyaHasNoTouch()
        {
            // On Android, touch is off only for the Ouya choice; OuyaReview and Windows both have
            // touch.
            Scene( Platform.Platforms.Ouya, RuntimePlatform.Android );
            Assert.True( Platform.IsOuya );
            Assert.False( Platform.HasTouch );

            Scene( Platform.Platforms.OuyaReview, RuntimePlatform.Android );
            Assert.True( Platform.IsOuya && Platform.HasTouch );

            Scene( Platform.Platforms.Windows, RuntimePlatform.Android );
            Assert.True( Platform.HasTouch );
            Assert.False( Platform.IsOuya );
        }

        [Fact]
        public void EditorFollowsTheSimulationFlags()
        {
            Application.isEditor = true;
            Platform platform = new GameObject().AddComponent<Platform>();
            Example.Scene.Set( platform, "_simulateTouchInEditor", false );
            Example.Scene.Set( platform, "_simulateOuyaDemoInEditor", true );
            Example.Scene.Set( platform, "_simulateLeaderboardsInEditor", true );
            // The private simulation fields are written before Awake is sent.
            Example.Scene.Send( platform, "Awake" );

            Assert.False( Platform.HasTouch );
            Assert.True( Platform.IsOuya && Platform.HasLeaderboards );

            // With the editor flag off, IsOuya and HasLeaderboards turn false at once, so they
            // read the flag on every call.
            Application.isEditor = false;
            Assert.False( Platform.IsOuya || Platform.HasLeaderboards );
        }

        [Fact]
        public void OuyaReviewCountsAsTheFullGame()
        {
            // OuyaReview counts as bought on its own, while for Windows only an explicit set does.
            Scene( Platform.Platforms.OuyaReview, RuntimePlatform.Android );
            Assert.True( Platform.BoughtFullgame );

            Scene( Platform.Platforms.Windows, RuntimePlatform.LinuxPlayer );
            Assert.False( Platform.BoughtFullgame );
            Platform.BoughtFullgame = true;
            Assert.True( Platform.BoughtFullgame );
        }
    }
}
