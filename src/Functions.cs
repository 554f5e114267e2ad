using System.Globalization;
using UnityEngine;

/// <summary>
/// Helpers shared by the screens; numbers read "12,345" on every culture.
/// </summary>
public static class Functions
{
	public static string GetNumberFormat(int number)
	{
		return number.ToString("#,0", CultureInfo.InvariantCulture);
	}

	public static void MailUs()
	{
		Application.OpenURL("mailto:support@example.com");
	}

	public static void RateGame()
	{
		Application.OpenURL("market://details?id=" + Application.identifier);
	}
}
