/*
 * Asset that holds one camera setting, a shake frequency. It defaults to 2, is set in the
 * inspector and is exposed read-only.
 */
using UnityEngine;

namespace Core.ConstantTypes
{
    public class CameraEffects : ScriptableObject
    {
        #region Member Variables

        [SerializeField]
        private int _shakeFrequency = 2;

        #endregion

        #region Properties

        public int ShakeFrequency
        {
            get
            {
                return _shakeFrequency;
            }
        }
        #endregion
    }
}
