using System.Globalization;
using UnityEngine;

/// <summary>
/// Helpers shared by the screens.
/// </summary>
public static class Functions
{
	/// <summary>
	/// Thousands separated by commas on every culture: 12345 reads "12,345".
	/// </summary>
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
