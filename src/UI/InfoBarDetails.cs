using UnityEngine;

/// <summary>
/// One bar of an info screen: what it measures, its count and its filled part.
/// </summary>
public class InfoBarDetails : MonoBehaviour
{
    public UILabel nameOfPower;
    public UILabel countOfPower;
    public UISlider greenBar;
}
