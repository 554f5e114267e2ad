using UnityEngine;

namespace Tween
{
	/// <summary>
	/// Moves the object between two points.
	/// </summary>
	public class Position : Tween
	{
		[SerializeField] private Vector3 from;
		[SerializeField] private Vector3 to;

		protected override void Apply(float factor)
		{
			transform.localPosition = Vector3.Lerp(from, to, factor);
		}
	}
}
