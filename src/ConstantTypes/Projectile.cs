/*
 * Base asset type for projectiles, holding a live time, speed and a shadow scale, offset and
 * alpha; the damage-carrying projectile types add their own damage.
 */
using UnityEngine;

namespace Core.ConstantTypes
{
    public class Projectile : ScriptableObject
	{
		[SerializeField]
		private float _liveTime = 10;
		
		[SerializeField]
		private float _speed = 0.5f;
		
		[SerializeField]
		private Vector2 _shadowScale = new Vector2(1, 1);

		/// <summary>
		/// Unlike on Character, the shadow offset defaults below the origin, at (0, -0.5), with
		/// alpha 0.5.
		/// </summary>
		[SerializeField]
		private Vector2 _shadowOffset = new Vector2(0.0f, -0.5f);

		[SerializeField]
		private float _shadowAlpha = 0.5f;

		public float LiveTime
		{
			get
			{
				return _liveTime;
			}
		}
		
		public float Speed
		{
			get
			{
				return _speed;
			}
		}
		
		public Vector2 ShadowScale
		{
			get
			{
				return _shadowScale;
			}
		}

		public Vector2 ShadowOffset
		{
			get
			{
				return _shadowOffset;
			}
		}
        
        public float ShadowAlpha 
        { 
            get
            {
                return _shadowAlpha;
            }
        }
	}
}
