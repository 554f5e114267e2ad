using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The heroes, by id.
/// </summary>
public class HeroPreferences : MonoBehaviour
{
	public static HeroPreferences Instance;

	public List<HeroSettings> heroSettings;

	private void Awake()
	{
		Instance = this;
	}
}
