/*
 * Enemy subtype whose only additions are a walk-time range. The range is serialized with defaults
 * of 1 and 5 and exposed through two read-only properties.
 */
using UnityEngine;

namespace Core.ConstantTypes.Enemies
{
    public class JennyRichGreen : Enemy
    {
        #region Member Data

        [SerializeField]
        private float _minWalkTime = 1.0f;

        [SerializeField]
        private float _maxWalkTime = 5.0f;

        #endregion

        #region Properties

        public float MinWalkTime
        {
            get
            {
                return _minWalkTime;
            }
        }

        public float MaxWalkTime
        {
            get
            {
                return _maxWalkTime;
            }
        }

        #endregion

    }
}
