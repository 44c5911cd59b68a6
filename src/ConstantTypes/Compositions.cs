/*
 * Looks up an audio clip by name in an inspector-set list of tracks.
 */
using UnityEngine;

namespace Core.ConstantTypes
{
	public class Compositions : ScriptableObject
	{

		[System.Serializable]
		public class MusicMapEntry
		{
			[SerializeField]
			public string Name;

			[SerializeField]
			public AudioClip Clip;
		}
		
		[SerializeField]
		private MusicMapEntry[] _tracks = null;
		
		/// <summary>
		/// Matches names ignoring case, returns the first match, and logs and returns null when
		/// none matches.
		/// </summary>
		public AudioClip GetTrack(string name)
		{
			for (int i = 0; i < _tracks.Length; ++i)
			{
				if (_tracks[i].Name.ToUpper() == name.ToUpper())
					return _tracks[i].Clip;
			}
			
			Debug.Log("Could not find track with name: " + name);
			return null;
		}

		public void Initialize()
		{
		}
	}
}
