/*
 * Plays a timed four-frame sprite sequence with effects and sound when StartAnimation is called.
 * Awake caches the renderer and audio source. Frame 0 shows with fire, smoke and audio, frame 1
 * after one second with explosion and fireworks, frame 2 two seconds later, and frame 3 one second
 * after that.
 */
using UnityEngine;
using System.Collections;

public class RavanAnimationController : MonoBehaviour {
    /// <summary>
    /// Needs at least four sprites, since indices 0 to 3 are shown.
    /// </summary>
    public Sprite[] RavanaSprites;
    public GameObject fire;
    public GameObject explosion;
    public GameObject firework;
    public GameObject smoke;
    private SpriteRenderer srenderer;
    private AudioSource source;

    private void Awake ()
        {
        srenderer = GetComponent<SpriteRenderer>();
        source = GetComponent<AudioSource>();
        }

    public void StartAnimation ()
        {
        StartCoroutine(StartAnimationCO());
        }

    private IEnumerator StartAnimationCO ()
        {
        srenderer.sprite = RavanaSprites[0];
        fire.SetActive(true);
        smoke.SetActive(true);
        source.Play();
        yield return new WaitForSeconds(1f);
        explosion.SetActive(true);
        firework.SetActive(true);
        srenderer.sprite = RavanaSprites[1];
        yield return new WaitForSeconds(2f);
        srenderer.sprite = RavanaSprites[2];
        yield return new WaitForSeconds(1f);
        srenderer.sprite = RavanaSprites[3];
        }
    }
