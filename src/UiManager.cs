using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Switches between the screens and shows notices on top of them.
/// </summary>
public class UiManager : MonoBehaviour
{
	public enum Screens
	{
		Play,
		Lobby,
	}

	public static UiManager Instance;

	public UiHeaderGame uiHeaderGame;

	// By Screens; a screen outside this project leaves its slot empty.
	[SerializeField] private UiScreen[] screens;
	[SerializeField] private Text notice;
	private UiScreen currentScreen;

	private void Awake()
	{
		Instance = this;
		notice.gameObject.SetActive(false);
	}

	public void SwitchToScreen(Screens screen, int delay)
	{
		StartCoroutine(IE_SwitchToScreen(screen, delay));
	}

	private IEnumerator IE_SwitchToScreen(Screens screen, int delay)
	{
		yield return new WaitForSeconds(delay);
		if (currentScreen != null) currentScreen.Deactivate();
		currentScreen = screens[(int)screen];
		if (currentScreen != null) currentScreen.Activate();
	}

	public void NotifyOnScreen(string text, float seconds)
	{
		StartCoroutine(IE_Notify(text, seconds));
	}

	private IEnumerator IE_Notify(string text, float seconds)
	{
		notice.text = text;
		notice.gameObject.SetActive(true);
		yield return new WaitForSeconds(seconds);
		notice.gameObject.SetActive(false);
	}
}
