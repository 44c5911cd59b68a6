/*
 * Holds tuning values for the OldMan character: offsets for a speech bubble and an explosion, a
 * burn time, a freeze time and shake start fraction, and a fly height and time.
 */
using UnityEngine;

namespace Core.ConstantTypes
{
	public class OldMan : ScriptableObject
	{
		/// <summary>
		/// The offsets are Vector3 but default to Vector2.zero, which converts to (0, 0, 0), so the
		/// z part starts at zero.
		/// </summary>
		[SerializeField]
		private Vector3 _speechBubbleOffset = Vector2.zero;
		
		[SerializeField]
		private float _burnTimeBeforeImminentDeath = 3.0f;
		
		[SerializeField]
		private Vector3 _explosionOffset = Vector2.zero;
		
		[SerializeField]
		private float _freezeTime = 4.0f;
		
		/// <summary>
		/// Same fraction as on Enemy but over a longer 4.0 freeze, so 0.75 of it is 3.0.
		/// </summary>
		[SerializeField]
		private float _freezeShakeStartFraction = 0.75f;
        
        [SerializeField]
        private float _flyHeight = 50.0f;
        
        [SerializeField]
        private float _flyTime = 0.3f;

		public Vector3 SpeechBubbleOffset
		{
			get
			{
				return _speechBubbleOffset;
			}
		}
		
		public float BurnTimeBeforeImminentDeath
		{
			get
			{
				return _burnTimeBeforeImminentDeath;
			}
		}
		
		public Vector3 ExplosionOffset
		{
			get
			{
				return _explosionOffset;
			}
		}
		
		public float FreezeTime
		{
			get
			{
				return _freezeTime;
			}
		}
		
		public float FreezeShakeStartFraction
		{
			get
			{
				return _freezeShakeStartFraction;
			}
		}
        
        public float FlyHeight
        {
            get
            {
                return _flyHeight;
            }
        }
        
        public float FlyTime
        {
            get
            {
                return _flyTime;
            }
        }
	}
}
