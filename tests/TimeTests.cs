/*
 * Checks time-based helpers against the wall clock: Timer completion and restart, coroutines
 * stepped frame by frame through Scene.Step, and the update order, whose values must rise
 * strictly.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Core;
using Core.ConstantTypes;
using Core.Utility;
using Example;
using Xunit;

namespace Tests
{
    public class TimeTests
    {
        [Fact]
        public void TimerIsDoneAfterItsTimeAndRestarts()
        {
            Core.Timer timer = new Core.Timer( 0.05f );
            Assert.False( timer.Done );
            // Percent may have risen a little since construction, so a range is accepted.
            Assert.InRange( timer.Percent, 0.0f, 0.5f );

            // 80 ms leaves a margin over the 50 ms duration.
            Thread.Sleep( 80 );
            Assert.True( timer.Done );
            // Percent stops at 1 once the time has passed.
            Assert.Equal( 1.0f, timer.Percent );
            Assert.True( timer.CurrentTime >= 0.05f );

            timer.Restart( 0.05f );
            Assert.False( timer.Done );
            Assert.InRange( timer.Percent, 0.0f, 0.5f );
        }

        [Fact]
        public void DoActionForTimeGivesRisingPercentsUntilItsEnd()
        {
            List<float> percents = new List<float>();
            Stopwatch watch = Stopwatch.StartNew();

            // Scene.Step runs the coroutine to its end and returns how many frames it took, with
            // one callback per frame.
            int frames = Scene.Step( Coroutines.DoActionForTime( 0.1f, percents.Add ) );

            Assert.True( watch.Elapsed.TotalSeconds >= 0.1 );
            Assert.Equal( frames, percents.Count );
            // The percents never fall, and the last one does not pass 1.
            Assert.Equal( percents.OrderBy( p => p ), percents );
            Assert.True( percents.Count >= 2 && percents[ 0 ] < percents.Last() && percents.Last() <= 1.0f );
        }

        [Fact]
        public void WaitForTimeWaitsItsTime()
        {
            Stopwatch watch = Stopwatch.StartNew();

            // Even a 0.05 s wait spans at least two frames.
            Assert.True( Scene.Step( Coroutines.WaitForTime( 0.05f ) ) >= 2 );
            Assert.True( watch.Elapsed.TotalSeconds >= 0.05 );
        }

        [Fact]
        public void OrderRunsCharactersThenObjectsThenCamerasAndLights()
        {
            UpdateOrder order = UpdateManager.Order;
            int[] sequence =
            {
                order.World, order.Player, order.EdgeScroll, order.Enemy, order.Jenny, order.Turnip, order.Ghost, order.Picerate, order.PetalSlug, order.Cactus,
                order.FlopFlop, order.Character, order.Block, order.TriggerGroup, order.Trigger, order.Stair, order.TeleportTarget, order.Bomb, order.Chest,
                order.Sign, order.Projectile, order.WorldCamera, order.LightCamera, order.PlayerCamera, order.PostProcessCamera, order.HUDCamera,
                order.HUDManager, order.DynamicObjects, order.SignShower, order.LightSource, order.LightMap, order.Sparks,
            };

            // Sorted and distinct together mean each value is strictly greater than the one
            // before, so a new entry needs its own value in the right place.
            Assert.Equal( sequence.OrderBy( p => p ), sequence );
            Assert.Equal( sequence.Length, sequence.Distinct().Count() );
        }
    }
}
