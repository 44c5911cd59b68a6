using System.Diagnostics;
using Core.ConstantTypes;

namespace Core
{
    /// <summary>
    /// Gives each update layer's clock, in Stopwatch ticks, and the update order.
    /// </summary>
    public static class UpdateManager
    {
        public static readonly UpdateOrder Order = new UpdateOrder();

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
