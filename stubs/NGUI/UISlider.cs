// Stand-in for NGUI's UISlider: holds its value, kept within 0..1. Nothing is drawn.
using UnityEngine;

public class UISlider : MonoBehaviour
{
    private float mValue = 1f;

    public float value
    {
        get { return mValue; }
        set { mValue = Mathf.Clamp01(value); }
    }
}
