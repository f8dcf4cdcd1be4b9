using UnityEngine;

namespace Velrivex.Audio
{
	/// <summary>
	/// Plays sounds by key on the AudioSource of its object; each key names its clip.
	/// </summary>
	public class SoundManager : MonoBehaviour
	{
		private AudioSource source;

		protected virtual void Awake()
		{
			source = GetComponent<AudioSource>();
			if (source == null)
			{
				source = gameObject.AddComponent<AudioSource>();
			}
		}

		protected void PlayClip(string key)
		{
			source.PlayOneShot(new AudioClip() { name = key });
		}
	}
}
