using UnityEngine;

/// <summary>
/// The heads-up display of the campaign map: resources out of their capacity, and coins.
/// </summary>
public class SinglePlayerHUD : MonoBehaviour
{
    public static SinglePlayerHUD instance;

    public UILabel[] resourceLabels = new UILabel[3];
    public UILabel gemLabel;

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

    public void UpdateResourceLabels(int type, int amount, int max)
    {
        resourceLabels[type - 1].text = amount + "/" + max;
    }

    public void SetGemLabel(int coins)
    {
        gemLabel.text = coins.ToString();
    }
}
