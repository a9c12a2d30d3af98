/*
 * Caches Sprite references taken from the SpriteRenderer of prefab GameObjects. Initail preloads
 * two match sprites and every prefab in the equipment folders; GetSprite serves from the cache and
 * otherwise loads one prefab through Resources.Load and caches its sprite.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class SpritePool : Singleton<SpritePool> {
    private Dictionary<string, Sprite> cachedSprites = new Dictionary<string, Sprite>();
    private int needCachedCount = 100;

    public void Initail()
    {
        Singleton<SpritePool>.Instance.GetSprite("UI/Match/powerfill");
        Singleton<SpritePool>.Instance.GetSprite("UI/Match/powerfill_exceed");
        InternalPrepare("UI/Equipments/Armband");
        InternalPrepare("UI/Equipments/Ball");
        InternalPrepare("UI/Equipments/Boots");
        InternalPrepare("UI/Equipments/Costume");
        InternalPrepare("UI/Equipments/Eyes");
        InternalPrepare("UI/Equipments/FacialHair");
        InternalPrepare("UI/Equipments/Glasses");
        InternalPrepare("UI/Equipments/Gloves");
        InternalPrepare("UI/Equipments/Hair");
        InternalPrepare("UI/Equipments/Jersey");
        InternalPrepare("UI/Equipments/Mouth");
        InternalPrepare("UI/Equipments/Skin");
        InternalPrepare("UI/Equipments/Tatoo");
    }

    void InternalPrepare(string dir)
    {
        var gos = ResourceManager.Instance.LoadAll<GameObject>(dir);
        foreach (var go in gos)
        {
            if (go != null)
            {
                var sprite = go.GetComponent<SpriteRenderer>().sprite;
                if (sprite != null)
                {
                    // The key joins dir and the prefab name with the platform separator, so
                    // GetSprite hits it only with the same spelling. Dictionary.Add throws if the
                    // key is already cached, e.g. when Initail runs twice.
                    cachedSprites.Add(Path.Combine(dir, go.name), sprite);
                }
            }
        }
    }

    public Sprite GetSprite(string path)
    {
        if (cachedSprites.ContainsKey(path))
        {
            return cachedSprites[path];
        }

        // A missing prefab or sprite is not cached, so each later call tries the load again.
        var go = Resources.Load<GameObject>(path);
        if (go == null)
        {
            return null;
        }

        var sprite = go.GetComponent<SpriteRenderer>().sprite;

        if (sprite == null)
        {
            return null;
        }

        cachedSprites.Add(path, sprite);

        return cachedSprites[path];
    }

    void CheckThreadHold()
    {
        if (cachedSprites.Count > needCachedCount)
        {
        }
    }
}
