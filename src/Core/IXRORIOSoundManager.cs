using Velrivex.Audio;

namespace Core
{
	/// <summary>
	/// The casino's sound manager, for the sounds that the machines share.
	/// </summary>
	public class IXRORIOSoundManager : SoundManager
	{
		private static IXRORIOSoundManager instance;
		public static IXRORIOSoundManager Instance
		{
			get { return instance; }
		}

		protected override void Awake()
		{
			base.Awake();
			instance = this;
		}

		private void OnDestroy()
		{
			if (instance == this)
			{
				instance = null;
			}
		}

		/// <summary>
		/// Plays the sound of the key from the group's clips, such as "Shared".
		/// </summary>
		public void PlaySFX(string key, string group, bool loop, bool stopPrevious, float delay, bool ignorePause)
		{
			PlayClip(group + "/" + key);
		}
	}
}
