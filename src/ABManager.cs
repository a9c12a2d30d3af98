using System;
using UnityEngine;

/// <summary>
/// Loads prefabs named by an asset bundle and asset names. The bundles' contents ship under
/// Resources, at &lt;abName&gt;/&lt;assetName&gt;; func receives the loaded objects in the order of the
/// names, null where one is missing.
/// </summary>
public class ABManager
{
    static ABManager instance;

    public static ABManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ABManager();
            }
            return instance;
        }
    }

    public void LoadPrefab(string abName, string assetName, Action<UnityEngine.Object[]> func)
    {
        LoadPrefab(abName, new string[] { assetName }, func);
    }

    public void LoadPrefab(string abName, string[] assetNames, Action<UnityEngine.Object[]> func)
    {
        UnityEngine.Object[] assets = new UnityEngine.Object[assetNames.Length];
        for (int i = 0; i < assetNames.Length; i++)
        {
            assets[i] = Resources.Load<GameObject>(abName + "/" + assetNames[i]);
        }
        if (func != null)
        {
            func(assets);
        }
    }
}
