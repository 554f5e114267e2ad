using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The header during a match: the opponent's name, rank and emblem.
/// </summary>
public class UiHeaderGame : MonoBehaviour
{
	[SerializeField] private Text	opponentName;
	[SerializeField] private Text	opponentRank;
	[SerializeField] private Image	opponentBlazon;

	public void Init(string playerName, int rank, int blazonID)
	{
		opponentName.text = playerName;
		opponentRank.text = rank.ToString();
		opponentBlazon.sprite = BlazonManager.Instance.GetBlazon(blazonID);
	}
}
