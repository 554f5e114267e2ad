using UnityEngine;

namespace Tween
{
	/// <summary>
	/// Moves a factor from 0 to 1 over the duration; Loop starts again, Once stops at 1.
	/// </summary>
	public abstract class Tween : MonoBehaviour
	{
		public enum Style
		{
			Once,
			Loop,
		}

		public Style style;
		[SerializeField] private float duration = 1;
		private float factor;
		private bool playing;

		public void PlayForward()
		{
			playing = true;
		}

		public void Stop()
		{
			playing = false;
		}

		public void ResetToStart()
		{
			factor = 0;
			Apply(0);
		}

		protected void Update()
		{
			if (playing)
			{
				factor += Time.deltaTime / duration;
				if (factor >= 1)
				{
					factor = style == Style.Loop ? factor - 1 : 1;
					playing = style == Style.Loop;
				}
				Apply(factor);
			}
		}

		protected abstract void Apply(float factor);
	}
}
