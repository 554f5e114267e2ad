using UnityEngine;

namespace Tween
{
	/// <summary>
	/// Fades a canvas group between two values.
	/// </summary>
	public class Alpha : Tween
	{
		[SerializeField] private CanvasGroup canvasGroup;
		[SerializeField] private float from;
		[SerializeField] private float to = 1;

		protected override void Apply(float factor)
		{
			canvasGroup.alpha = Mathf.Lerp(from, to, factor);
		}
	}
}
