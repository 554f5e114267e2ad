// Stand-in: the Unity engine.
namespace UnityEngine
{
	/// <summary>
	/// A speaker; a sound played is printed by its clip's name.
	/// </summary>
	public class AudioSource : Component
	{
		public bool mute;

		public void PlayOneShot(AudioClip clip)
		{
			if (!mute)
			{
				Debug.Log("Sound: " + clip.name);
			}
		}
	}
}
