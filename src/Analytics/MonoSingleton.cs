using UnityEngine;

namespace Analytics
{
	/// <summary>
	/// Each T gets its own static fields, so every subclass has a separate instance.
	/// </summary>
	public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour {
		static T s_Instance        = null;
		static bool s_IsDestroyed  = false;  // need to keep track when the singleton has been physically destroyed or app is quitting so we don't create a new instance
		
		public static T Instance {
			get {
				// if we've been destroyed already then bail out - don't create one.
				if(s_IsDestroyed) {
					// Once the live instance is destroyed this flag stays true, so Instance returns
					// null for the rest of the run.
					return null;
				}
				if(s_Instance == null) {
					s_Instance = FindObjectOfType(typeof(T)) as T;
					// if no singleton exists on the scene, create one
					if(s_Instance == null) {
						// Created only when none is found in the scene, and kept across scene
						// loads.
						var goInstance = new GameObject(typeof(T).Name);
						DontDestroyOnLoad(goInstance);
						s_Instance = goInstance.AddComponent(typeof(T)) as T;
					}
				}
				return s_Instance;
			}
		}
		
		/*
   * 		unity calls OnDestroy on MonoBehaviours even if they haven't been attached to a physical Unity object -
	 * 		we make use of this below to clean up an Instance if one is created while the app is shutting or has been shut down.
	 * 		http://docs.unity3d.com/ScriptReference/MonoBehaviour.OnDestroy.html
		 * */
		protected virtual void OnDestroy()
		{
			// Only the live instance's end clears the singleton; a duplicate's leaves it alone.
			if(s_Instance != this) {
				return;
			}
			if(s_Instance) { 
				Destroy(s_Instance);
			}
			s_Instance = null;    // do this after the Destroy() above - the function checks for == null
			s_IsDestroyed = true; // we've been through the begining of the shutdown - an object using this shouldn't expect it to even exist. This is a traditional approach to singletons and unity.
		}
	}
}
