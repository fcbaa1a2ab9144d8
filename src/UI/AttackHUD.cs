using UnityEngine;

/// <summary>
/// The heads-up display of an attack: the loot still to take, one label for each resource.
/// </summary>
public class AttackHUD : MonoBehaviour
{
    public static AttackHUD instance;

    public UILabel[] lootLabels = new UILabel[3];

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

    public void UpdateResourceLabels(int amount, ResourceType type)
    {
        lootLabels[(int)type - 1].text = amount.ToString();
    }
}
