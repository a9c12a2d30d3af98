/*
 * Keeps inactive instances of prefabs in one stack per resource path so callers can reuse them
 * instead of instantiating each time. Initial creates the root object that Push reparents
 * instances under and then pre-fills two paths, so it has to run before any Push, including the
 * ones Prepare makes. Pop hands out a stored instance or a fresh one, and callers give instances
 * back with Push, which deactivates them.
 */
using SGF;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class ObjectPool : Singleton<ObjectPool>
{
    GameObject rootObject;
    Dictionary<string, Stack<GameObject>> pool = new Dictionary<string, Stack<GameObject>>();

    public void Prepare(string prefabPath, int count)
    {
        if (pool.ContainsKey(prefabPath) == false)
        {
            pool.Add(prefabPath, new Stack<GameObject>());
        }
        if (pool[prefabPath].Count >= count)
        {
            return;
        }

        // Tops the stack up to count. With 40 stored and count 100, i is 60 and 60 new instances
        // are pushed. A stack already at or above count is left as it is and never trimmed.
        for (int i = count - pool[prefabPath].Count, j = 0; j < i; j++ )
        {
            GameObject prefab = ResourceManager.Instance.Load<GameObject>(prefabPath);
            GameObject obj = UnityEngine.Object.Instantiate(prefab);
            Push(prefabPath, obj);
        }
    }

    public void Initial()
    {
        rootObject = new GameObject("ObjectPool");
        Prepare("UIPrefab/ViewComponet/VC_PlayerInfo", 100);
        Prepare("UIPrefab/ViewComponet/VC_stadium", 3 * 4);
    }

    /// <summary>
    /// A stacked instance comes back inactive and parented under the pool root, while a freshly
    /// instantiated one keeps the prefab's active state and has no parent, so the caller sets both.
    /// </summary>
    public GameObject Pop(string prefabPath)
    {
        if (pool.ContainsKey(prefabPath) == true)
        {
            if (pool[prefabPath].Count > 0)
            {
                return pool[prefabPath].Pop();
            }
            else
            {
                GameObject prefab = ResourceManager.Instance.Load<GameObject>(prefabPath);
                GameObject temp1 = UnityEngine.Object.Instantiate(prefab);
                return temp1;
            }
        }
        else
        {
            pool.Add(prefabPath, new Stack<GameObject>());
            GameObject prefab = ResourceManager.Instance.Load<GameObject>(prefabPath);
            GameObject temp = UnityEngine.Object.Instantiate(prefab);
            return temp;
        }
    }

    public void Push(string prefabPath , GameObject gameObject)
    {
        gameObject.SetActive(false);
        gameObject.transform.SetParent(rootObject.transform);
        if (pool.ContainsKey(prefabPath) == false)
        {
            pool.Add(prefabPath, new Stack<GameObject>());
        }
        pool[prefabPath].Push(gameObject);
    }
}
