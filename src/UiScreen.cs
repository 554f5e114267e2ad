using UnityEngine;

/// <summary>
/// Base of the screens: shown and hidden by UiManager, each with its own work on the way in and out.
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
