using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows notices on top of every screen.
/// </summary>
public class UiManager : MonoBehaviour
{
	public static UiManager Instance;

	[SerializeField] private Text notice;

	private void Awake()
	{
		Instance = this;
		notice.gameObject.SetActive(false);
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
