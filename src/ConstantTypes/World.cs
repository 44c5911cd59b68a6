/*
 * Holds world-level timing values: a room transition time, a fade time, and separate fade-out and
 * fade-in times for floor and zone transitions.
 */
using UnityEngine;

namespace Core.ConstantTypes
{
	public class World : ScriptableObject
	{
		[SerializeField]
		private float _roomTransitionTime = 1.0f;
		
		[SerializeField]
		private float _ittleFadeTime = 0.75f;

		/// <summary>
		/// Floor and zone transitions each split into a fade-out and a fade-in, all 1.0 by default,
		/// while a room transition has a single time.
		/// </summary>
		[SerializeField]
		private float _floorTransitionTimeFadeOut = 1.0f;
		
		[SerializeField]
		private float _floorTransitionTimeFadeIn = 1.0f;
		
		[SerializeField]
		private float _zoneTransitionTimeFadeOut = 1.0f;
		
		[SerializeField]
		private float _zoneTransitionTimeFadeIn = 1.0f;

		public float RoomTransitionTime
		{
			get
			{
				return _roomTransitionTime;
			}
		}
		
		public float IttleFadeTime
		{
			get
			{
				return _ittleFadeTime;
			}
		}
		
		public float FloorTransitionTimeFadeOut
		{
			get
			{
				return _floorTransitionTimeFadeOut;
			}
		}
		
		public float FloorTransitionTimeFadeIn
		{
			get
			{
				return _floorTransitionTimeFadeIn;
			}
		}

		public float ZoneTransitionTimeFadeOut
		{
			get
			{
				return _zoneTransitionTimeFadeOut;
			}
		}
		
		public float ZoneTransitionTimeFadeIn
		{
			get
			{
				return _zoneTransitionTimeFadeIn;
			}
		}
	}
}
