using UnityEngine;

/// <summary>
/// Plays the game's sound effects, by index, through one audio source.
/// </summary>
public class SoundHub
{
    private static SoundHub instance;

    public AudioSource effectSource;
    public int currentEffect = -1;

    public static SoundHub getInstance()
    {
        if (instance == null || !instance.effectSource)
        {
            instance = new SoundHub();
            instance.effectSource = new GameObject("SoundHub").AddComponent<AudioSource>();
        }
        return instance;
    }

    public void PlaySoundEffects(int index)
    {
        currentEffect = index;
        effectSource.Play();
    }
}
