using UnityEngine;

/// <summary>
/// The shop screen, where coins are bought.
/// </summary>
public class Shop : MonoBehaviour
{
    public static Shop instance;

    public static void Show()
    {
        if (!instance)
        {
            instance = new GameObject("Shop").AddComponent<Shop>();
        }
    }
}
