using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The popup that refills the stamina of the room's hero.
/// </summary>
public class UiRefillPopup : MonoBehaviour
{
	[SerializeField] private Text stamina;

	public void Init(UiManager.Screens openedFrom)
	{
		Refresh();
	}

	public void Refresh()
	{
		HeroSettings hero = HeroPreferences.Instance.heroSettings[PhotonController.Instance.roomSettings.Hero];
		stamina.text = string.Format("{0}/{1}", hero.stamina, hero.GetUpgradeMaxStaminaValue());
	}
}
