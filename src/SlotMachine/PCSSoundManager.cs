using Velrivex.Audio;

namespace SlotMachine
{
	/// <summary>
	/// The slot machine's sound manager: its own sounds and the casino's shared ones.
	/// </summary>
	public class PCSSoundManager : SoundManager
	{
		private static PCSSoundManager instance;
		public static PCSSoundManager Instance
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

		public void PlaySFX(string key)
		{
			PlayClip(key);
		}

		public void PlaySharedSfx(string key)
		{
			PlayClip("Shared/" + key);
		}
	}
}
