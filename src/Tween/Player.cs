using UnityEngine;

namespace Tween
{
	/// <summary>
	/// Plays, stops and resets a group of tweens together.
	/// </summary>
	public class Player : MonoBehaviour
	{
		[SerializeField] private Tween[] tweens;

		public void Play()
		{
			foreach (Tween tween in tweens)
			{
				tween.PlayForward();
			}
		}

		public void Stop()
		{
			foreach (Tween tween in tweens)
			{
				tween.Stop();
			}
		}

		public void ResetToStart()
		{
			foreach (Tween tween in tweens)
			{
				tween.ResetToStart();
			}
		}
	}
}
