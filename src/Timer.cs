/*
 * Tracks a time span on an update layer's tick clock from UpdateManager, reporting elapsed time,
 * progress clamped to 1, and whether the span is over.
 */
namespace Core
{
	public class Timer
	{
		private long startTime;
		private long endTime;
		private float scale;
		private static float freqMul = 1 / UpdateManager.GetLayerTimeFrequency();
        private UpdateLayer layer;
	
		public Timer(float time, UpdateLayer layer = UpdateLayer._NumLayers) 
		{
			scale = 1 / time;
			startTime = UpdateManager.GetLayerTime(layer);
			// Converts the span to ticks: a frequency of 1000 and a time of 0.5 put the end 500
			// ticks after the start.
			endTime = startTime + (long)(UpdateManager.GetLayerTimeFrequency() * time);
            this.layer = layer;
		}

		public void Restart(float time)
		{
			scale = 1 / time;
			startTime = UpdateManager.GetLayerTime(layer);
			endTime = startTime + (long)(System.Diagnostics.Stopwatch.Frequency * time);
		}
	
		public void Destroy()
		{
			
		}
	
		public float CurrentTime
		{
			get
			{
				return (UpdateManager.GetLayerTime(layer) - startTime) * freqMul;
			}
		}
	
		public float Percent
		{
			get
			{
				float percent = CurrentTime * scale;
				return percent < 1.0f ? percent : 1.0f;
			}
		}
		
		public bool Done
		{
			get
			{
				long time = UpdateManager.GetLayerTime(layer);
				// Also true when the clock reads earlier than the start, so a clock that moved
				// backwards ends the timer.
				return time < startTime || time >= endTime;
			}
		}
	}
}
