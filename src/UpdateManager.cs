using System.Diagnostics;

namespace Core
{
    /// <summary>
    /// Gives each update layer's clock, in Stopwatch ticks.
    /// </summary>
    public static class UpdateManager
    {
        public static float GetLayerTimeFrequency()
        {
            return Stopwatch.Frequency;
        }

        public static long GetLayerTime( UpdateLayer layer )
        {
            return Stopwatch.GetTimestamp();
        }
    }
}
