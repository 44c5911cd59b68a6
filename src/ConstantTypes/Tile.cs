/*
 * Asset with a single size value returned as Width, Height and Size, so every tile is square.
 */
using UnityEngine;

namespace Core.ConstantTypes
{
    public class Tile : ScriptableObject
    {
        [SerializeField]
        private float _size = 1.0f;

        public float Width { get { return _size; } }
        public float Height { get { return _size; } }
        public float Size { get { return _size; } }

        /// <summary>
        /// Being private, it keeps other code from calling new on this class.
        /// </summary>
        private Tile()
        {
        }
    }
}
