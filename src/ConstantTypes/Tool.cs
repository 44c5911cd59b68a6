/*
 * Base asset type for tools, holding a cooldown and a cancel time, both 0.5 by default.
 */
using UnityEngine;

namespace Core.ConstantTypes
{
	public class Tool : ScriptableObject
	{
		[SerializeField]
		private float _cooldown = 0.5f;

		[SerializeField]
		private float _cancelTime = 0.5f;
		
		public float Cooldown
		{
			get
			{
				return _cooldown;
			}
		}
		
		public float CancelTime
		{
			get
			{
				return _cancelTime;
			}
		}
	}
}
