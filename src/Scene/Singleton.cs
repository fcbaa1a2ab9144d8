using UnityEngine;

/// <summary>
/// One component of type T in the scene, reachable through Instance from its Awake until it is
/// destroyed.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    public static T Instance { get; private set; }

    public virtual void Awake()
    {
        Instance = this as T;
    }

    public virtual void Start()
    {
    }

    public virtual void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public virtual void SceneLoaded(CurrentScene newScene)
    {
    }
}
