using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a fresh engine: no objects, no saved prefs, the SDK's defaults.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        ZallalinSDK.Reset();
    }

    /// <summary>A child object with the component T, as a scene or prefab would hold it.</summary>
    protected static T Child<T>(GameObject parent, string name) where T : Component
    {
        GameObject g = new GameObject(name);
        g.transform.SetParent(parent.transform);
        return g.GetComponent<T>() ?? g.AddComponent<T>();
    }
}
