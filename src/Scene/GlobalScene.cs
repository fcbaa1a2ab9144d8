using System;

/// <summary>
/// Game-wide announcements that outlive a scene.
/// </summary>
public class GlobalScene
{
    public event Action<object> ServerDataLoaded;

    public void TriggerServerDataLoaded(object data)
    {
        if (ServerDataLoaded != null)
        {
            ServerDataLoaded(data);
        }
    }
}
