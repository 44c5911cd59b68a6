/*
 * Holds asset values under the ItansShoppe name: a container prefab and resource path, several
 * timings, a move speed and a list of parallax amounts.
 */
using UnityEngine;

namespace Core.ConstantTypes
{
	public class ItansShoppe : ScriptableObject 
	{
		[SerializeField]
		private GameObject _containerPrefab = null;
		
		[SerializeField]
		private string _containerResource = null;
		
		[SerializeField]
		private float _introOutroTime = 1.25f;
		
		[SerializeField]
		private float _fadeTime = 0.75f;
		
		[SerializeField]
		private float _ittleMoveSpeed = 3.0f;
		
		/// <summary>
		/// Starts as seven zeros. GetParalaxAmount indexes it directly, so an index outside 0 to
		/// Length − 1 throws IndexOutOfRangeException.
		/// </summary>
		[SerializeField]
		private float[] _paralaxAmounts = new float[7];
		
		[SerializeField]
		private float _pauseTime = 3.0f;
		
		public GameObject ContainerPrefab
		{
			get
			{
				return _containerPrefab;
			}
		}
		
		public string ContainerResource
		{
			get
			{
				return _containerResource;
			}
		}
		
		public float IntroOutroTime
		{
			get
			{
				return _introOutroTime;
			}
		}
		
		public float FadeTime
		{
			get
			{
				return _fadeTime;
			}
		}
		
		/// <summary>
		/// MoveSpeed reads _ittleMoveSpeed, so the property and field names differ.
		/// </summary>
		public float MoveSpeed
		{
			get
			{
				return _ittleMoveSpeed;
			}
		}
		
		public float GetParalaxAmount(int i)
		{
			return _paralaxAmounts[i];
		}
		
		public float PauseTime
		{
			get
			{
				return _pauseTime;
			}
		}
	}
}
