/*
 * Lazily created singleton that routes asset loads. Sprites come from SpritePool and other assets
 * from Resources; view components are instantiated from prefabs named after their class and
 * initialized; asset-bundle requests are forwarded to ABManager with the caller's callback.
 */
using UnityEngine;
using System.IO;
using System;

public class ResourceManager
{
    static ResourceManager instance;

    public static ResourceManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ResourceManager();
            }
            return instance;
        }
    }
    private int index;


    const string vcBasePath = "UIPrefab/ViewComponet";

    /// <summary>
    /// A null or empty name returns null without touching either source; only the exact type Sprite
    /// takes the pool path.
    /// </summary>
    public T Load<T>(string name) where T : UnityEngine.Object
    {
        if (String.IsNullOrEmpty(name))
        {
            return null;
        }
        if (typeof(T) == typeof(Sprite))
        {
            return Singleton<SpritePool>.Instance.GetSprite(name) as T;
        }
        else
        {
            return Resources.Load<T>(name);
        }
    }

    public T[] LoadAll<T>(string path) where T : UnityEngine.Object
    {
        return Resources.LoadAll<T>(path);
    }
    /// <summary>
    /// The prefab must be named exactly like the component class under vcBasePath; Intial runs
    /// before the component is returned.
    /// </summary>
    public T LoadViewCompont<T>() where T : ViewComponetBase
    {
        var prefab = Resources.Load<GameObject>(Path.Combine(vcBasePath, typeof(T).Name));
        GameObject gameObject = UnityEngine.Object.Instantiate(prefab);
        var vcbase = gameObject.GetComponent<T>();
        vcbase.Intial();
        return vcbase;
    }

    public void LoadPrefab(string abName, string assetName, Action<UnityEngine.Object[]> func)
    {
        ABManager.Instance.LoadPrefab(abName, assetName, func);
    }

    public void LoadPrefab(string abName, string[] assetNames, Action<UnityEngine.Object[]> func)
    {
        ABManager.Instance.LoadPrefab(abName, assetNames, func);
    }
}
