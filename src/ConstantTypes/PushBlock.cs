/*
 * A Pushable asset type that adds a melt offset and a destroy shake strength and negation,
 * defaulting to 0.25 and 0.5.
 */
using UnityEngine;

namespace Core.ConstantTypes
{
	public class PushBlock : Pushable
	{
		[SerializeField]
		private Vector2 _meltOffset = Vector2.zero;

		[SerializeField]
		private float _destroyShakeStrength = 0.25f;
		
		[SerializeField]
		private float _destroyShakeNegation = 0.5f;

		public Vector2 MeltOffset
		{
			get
			{
				return _meltOffset;
			}
		}

		public float DestroyShakeStrength
		{
			get
			{
				return _destroyShakeStrength;
			}
		}
		
		public float DestroyShakeNegation
		{
			get
			{
				return _destroyShakeNegation;
			}
		}
	}
}
