/*
 * Returns fixed integer codes through properties, not fields, so they can't be set in the asset.
 */
using UnityEngine;

namespace Core.ConstantTypes
{
	public class Triggers : ScriptableObject
	{
		public int AlwaysLockedAlt
		{
			get
			{
				return 9997;
			}
		}
		
		public int AlwaysLocked
		{
			get
			{
				return 9999;
			}
		}
		
		/// <summary>
		/// One above AlwaysLocked: 9999 + 1 = 10000.
		/// </summary>
		public int FireBasinAlwaysLocked
		{
			get
			{
				return AlwaysLocked + 1;
			}
		}
		
		public int AlwaysOpen
		{
			get
			{
				return -1;
			}
		}
		
		public int MonsterDoor
		{
			get
			{
				return -2;
			}
		}

		public int BombableDoor
		{
			get
			{
				return -9000;
			}
		}
	}
}
