/*
 * An Enemy asset type that adds an intro move speed, a shadow alpha, an array of phase healths and
 * a set of integer maximums, each tied by its name to a mode and an object kind. Game code reads
 * them through getter-only properties.
 */
using UnityEngine;
using Core.ConstantTypes;

namespace Core.ConstantTypes.Enemies
{
    public class MechaItan : Enemy 
    {
		[SerializeField]
		private float _introMoveSpeed = 2.0f;
		
		[SerializeField]
		private int _fireMaxPancakes = 4;
		
		[SerializeField]
		private int _fireMaxBombs = 6;
		
		[SerializeField]
		private int _portalMaxTitans = 5;
		
		[SerializeField]
		private int _iceMaxFishbuns = 8;
		
		[SerializeField]
		private int _iceMaxBombs = 8;
		
		/// <summary>
		/// The combined-mode maximums are stored under names like _firePortalPetalslugsMax but
		/// exposed as FirePortalMaxPetalslugs, so field and property names differ in word order.
		/// </summary>
		[SerializeField]
		private int _firePortalPetalslugsMax = 8;
		
		[SerializeField]
		private int _firePortalBombsMax = 8;
		
		[SerializeField]
		private int _fireIceBombsMax = 8;
		
		[SerializeField]
		private int _fireIcePancakesMax = 4;
		
		[SerializeField]
		private int _portalIcePetalslugsMax = 4;

		[SerializeField]
		private float _shadowAlpha = 0.4f;

        /// <summary>
        /// Null until set in the asset. PhaseHealths returns this same array, so any change a
        /// caller makes to its elements changes the asset's values.
        /// </summary>
        [SerializeField]
        private int[] _phaseHealths = null;
		
		public float IntroMoveSpeed
		{
			get
			{
				return _introMoveSpeed;
			}
		}

		public int FireMaxPancakes
		{
			get
			{
				return _fireMaxPancakes;
			}
		}
		
		public int FireMaxBombs
		{
			get
			{
				return _fireMaxBombs;
			}
		}

		public int PortalMaxTitans
		{
			get
			{
				return _portalMaxTitans;
			}
		}
		
		public int IceMaxFishbuns
		{
			get
			{
				return _iceMaxFishbuns;
			}
		}
		
		public int IceMaxBombs
		{
			get
			{
				return _iceMaxBombs;
			}
		}
		
		public int FirePortalMaxPetalslugs
		{
			get
			{
				return _firePortalPetalslugsMax;
			}
		}
		
		public int FirePortalMaxBombs
		{
			get
			{
				return _firePortalBombsMax;
			}
		}
		
		public int FireIceMaxBombs
		{
			get
			{
				return _fireIceBombsMax;
			}
		}

		public int FireIceMaxPancakes
		{
			get
			{
				return _fireIcePancakesMax;
			}
		}

		public int PortalIceMaxPetalslugs
		{
			get
			{
				return _portalIcePetalslugsMax;
			}
		}

		public float ShadowAlpha
		{
			get
			{
				return _shadowAlpha;
			}
		}

        public int[] PhaseHealths
        {
            get
            {
                return _phaseHealths;
            }
        }
    }
}
