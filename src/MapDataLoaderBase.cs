/*
 * Provides the load hooks: OnLoadComplete notifies the SceneLoader singleton, and
 * OnDataLoadComplete fires the global scene's data-loaded trigger.
 */
using UnityEngine;

public class MapDataLoaderBase : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{
	
	}
	
	protected virtual void OnLoadComplete()
	{
		Singleton<SceneLoader>.Instance.onDataLoadingComplete();
	}
	
	protected virtual void OnDataLoadComplete()
	{
		SceneLoader.globalScene.TriggerServerDataLoaded (null);
	}
}
