using System.Collections;
using UnityEngine;

/// <summary>
/// Plays the effects of the map: an effect object shows for effectTime seconds.
/// </summary>
public class ParticleEffects : Singleton<ParticleEffects>
{
    public float effectTime = 1f;

    /// <summary>
    /// The resources flying into a building, when it took some of what it was given.
    /// </summary>
    public void PlayResourceCollectionEffect(BuildingController building, int remainingAmount, int givenAmount)
    {
        if (givenAmount > remainingAmount)
        {
            GameObject effect = new GameObject("ResourceCollectionEffect");
            effect.transform.SetParent(building.transform);
            StartCoroutine(Play(effect, true));
        }
    }

    /// <summary>
    /// The building is ready again (a rearmed trap).
    /// </summary>
    public void PlayBuildingReadyEffect(BuildingController building)
    {
        GameObject effect = new GameObject("BuildingReadyEffect");
        effect.transform.SetParent(building.transform);
        StartCoroutine(Play(effect, true));
    }

    /// <summary>
    /// The town hall's effect for the resource that the attacker takes from it.
    /// </summary>
    public void PlayLootEffectForTownHall(BuildingController building, ResourceType type, int amount, TownHallMultiStorage townHall)
    {
        GameObject effect = type == ResourceType.Wood ? townHall.stoneEffect : type == ResourceType.Flour ? townHall.elixrEffect : townHall.darkElixirEffect;
        if (effect)
        {
            StartCoroutine(Play(effect, false));
        }
    }

    private IEnumerator Play(GameObject effect, bool destroyAfter)
    {
        effect.SetActive(true);
        yield return new WaitForSeconds(effectTime);
        if (destroyAfter)
        {
            Destroy(effect);
        }
        else if (effect)
        {
            effect.SetActive(false);
        }
    }
}
