using System.Linq;
using UnityEngine;

/// <summary>
/// The player's rank, from experience.
/// </summary>
public class RankPreferences : MonoBehaviour
{
	public static RankPreferences Instance;

	// The experience that each rank needs, from rank 1 up.
	[SerializeField] private int[] rankExperience = { 0, 3, 10, 25, 50 };

	private void Awake()
	{
		Instance = this;
	}

	public int CurrentRank()
	{
		return rankExperience.Count(needed => GameSettings.Instance.saveData.player.exp >= needed);
	}
}
