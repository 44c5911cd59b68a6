/*
 * Base asset type for pushable objects: a move speed, two lists of collision groups, names of
 * horizontal and vertical dust particles, and whether it pushes down plates.
 */
using UnityEngine;
using Core.Collision;

namespace Core.ConstantTypes
{
	public class Pushable : ScriptableObject
	{
		/// <summary>
		/// Defaults to 0 until set in the asset.
		/// </summary>
		[SerializeField]
		private float _moveSpeed = 0f;
		
		[SerializeField]
		private CollisionGroups[] _collisionTags = null;
		
		[SerializeField]
		private CollisionGroups[] _collidesWithTags = null;
		
		[SerializeField]
		private string _particleHorizontalDust = null;
		
		[SerializeField]
		private string _particleVerticalDust = null;
		
		[SerializeField]
		private bool _pushesDownPlates = true;

		/// <summary>
		/// Protected, so only derived types such as PushBlock can call it.
		/// </summary>
		protected Pushable()
		{
		}
		
		public float MoveSpeed
		{
			get
			{
				return _moveSpeed;
			}
		}

		public CollisionGroups[] CollisionTags
		{
			get
			{
				return _collisionTags;
			}
		}

		public CollisionGroups[] CollidesWithTags
		{
			get
			{
				return _collidesWithTags;
			}
		}

		public string ParticleHorizontalDust
		{
			get
			{
				return _particleHorizontalDust;
			}
		}
		
		public string ParticleVerticalDust
		{
			get
			{
				return _particleVerticalDust;
			}
		}

		public bool PushesDownPlates
		{
			get
			{
				return _pushesDownPlates;
			}
		}
	}
}
