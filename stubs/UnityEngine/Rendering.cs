// Stand-in for the Unity engine's assets and renderers (Sprite, Texture2D, AssetBundle,
// SpriteRenderer, Animator, AudioClip, AudioSource). Nothing is drawn or heard: each keeps what is
// set on it or played through it, so a host can read it back.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Sprite : Object
	{
	}

	public class Texture2D : Object
	{
	}

	public class AssetBundle : Object
	{
	}

	public class SpriteRenderer : MonoBehaviour
	{
		public Color color = Color.white;
		public Sprite sprite;
	}

	public class Animator : MonoBehaviour
	{
		/// <summary>
		/// The state last played, null before any.
		/// </summary>
		public string playedState { get; private set; }

		public void Play(string stateName)
		{
			playedState = stateName;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : MonoBehaviour
	{
		/// <summary>
		/// Every clip played through this source, in order.
		/// </summary>
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip oneShot)
		{
			played.Add(oneShot);
		}
	}
}
