// Stand-in for NGUI's UITweener: the base of tweens. Once played, it advances its factor by
// deltaTime / duration each frame, applies the tweened value, and stops (disables itself) at 1.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    private float mFactor;
    private bool mPlaying;

    public void PlayForward()
    {
        mPlaying = true;
        enabled = true;
    }

    public void ResetToBeginning()
    {
        mFactor = 0f;
        OnUpdate(mFactor);
    }

    private void Update()
    {
        if (!mPlaying)
        {
            return;
        }
        mFactor = duration > 0f ? mFactor + Time.deltaTime / duration : 1f;
        if (mFactor >= 1f)
        {
            mFactor = 1f;
            mPlaying = false;
        }
        OnUpdate(mFactor);
        if (!mPlaying)
        {
            enabled = false;
        }
    }

    protected abstract void OnUpdate(float factor);
}
