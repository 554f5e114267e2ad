using UnityEngine;

/// <summary>
/// Base of the screens, each with its own work when shown and hidden.
/// </summary>
public abstract class UiScreen : MonoBehaviour
{
	public void Activate()
	{
		gameObject.SetActive(true);
		ScreenActivation();
	}

	public void Deactivate()
	{
		ScreenDeactivation();
		gameObject.SetActive(false);
	}

	protected abstract void ScreenActivation();

	protected abstract void ScreenDeactivation();

	public abstract void GoBack();
}
