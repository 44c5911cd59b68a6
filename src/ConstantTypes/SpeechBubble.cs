/*
 * Holds a speech bubble's animation tuning: a starting time and, for both scaling and bobbing, a
 * per-axis amount and a speed multiplier.
 */
using UnityEngine;

namespace Core.ConstantTypes
{
	public class SpeechBubble : ScriptableObject 
    {
		[SerializeField]
		private float _startingTime = 0.3f;
		
		/// <summary>
		/// Per-axis amounts; z is zero by default for both scaling and bobbing, and bobbing
		/// defaults to y alone at 0.04.
		/// </summary>
		[SerializeField]
		private Vector3 _scaling = new Vector3(0.0015f, 0.002f, 0.0f);
        
        [SerializeField]
        private float _scalingSpeedMultiplier = 2.2f;
		
		[SerializeField]
        private Vector3 _bobbing = new Vector3(0.0f, 0.04f, 0.0f);

        [SerializeField]
        private float _bobbingSpeedMultiplier = 3;
		
		public float StartingTime
		{
			get
			{
				return _startingTime;
			}
		}
		
		public Vector3 Scaling
		{
			get
			{
				return _scaling;
			}
		}

        public float ScalingSpeedMultiplier
        {
			get
			{
				return _scalingSpeedMultiplier;
			}
        }
		
		public Vector3 Bobbing
		{
			get
			{
				return _bobbing;
			}
		}

        public float BobbingSpeedMultiplier
        {
			get
			{
				return _bobbingSpeedMultiplier;
			}
        }
	}
}
