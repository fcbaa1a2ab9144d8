using UnityEngine;

/// <summary>
/// The village's heads-up display.
/// </summary>
public class HUD : MonoBehaviour
{
    public static HUD instance;

    public GameObject loadingScreen;
    public GameObject achievementAlert;
    public GameObject defenceLogAlert;
    public GameObject attackLogAlert;
    public GameObject giftCallOut;
    public UILabel giftLabel;
    public UILabel[] resourceLabels = new UILabel[3];
    public UILabel coinsLabel;

    private void Awake()
    {
        instance = this;
    }

    private void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    public void AddAlertonAchievement()
    {
        achievementAlert.SetActive(true);
    }

    /// <summary>
    /// Marks the battle log: 1 when the village was raided since the last login, 2 when the player
    /// attacked.
    /// </summary>
    public void AddAlertToRaid()
    {
        int alertType = PlayerPrefs.GetInt("ReportAlertType", 0);
        defenceLogAlert.SetActive(alertType == 1);
        attackLogAlert.SetActive(alertType == 2);
    }

    public void SceneTransitionFinished(CurrentScene scene)
    {
        loadingScreen.SetActive(false);
    }

    public void ShowGiftCallOut(UserGiftData gift)
    {
        giftLabel.text = gift.amount.ToString();
        giftCallOut.SetActive(true);
    }

    /// <summary>
    /// Shows the player's total of a resource (labels: wood, flour, hay).
    /// </summary>
    public void UpdateResourceLabels(int amount, ResourceType type)
    {
        resourceLabels[(int)type - 1].text = amount.ToString();
    }

    public void updateCoins(int coins)
    {
        coinsLabel.text = coins.ToString();
    }
}
