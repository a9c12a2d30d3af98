/*
 * Loads frame textures for each image type and animation type from resource folders and caches
 * them in a two-level array, indexed first by image type and then by animation type. The single
 * instance is created on first access to Instance. Its constructor calls LoadAnimation once per
 * image type, so every list is filled before GetAnimationTexs can be reached.
 */
using System.Collections.Generic;
using UnityEngine;

public class FrameAnimationLoader
{

    private const string ANIM_PATH = "SpectatorCustomization/Animations";

    private static FrameAnimationLoader instance;
    /// <summary>
    /// Flattened folder names, looked up at imageType * AnimType.Max + animType, so ImageType.Max
    /// times AnimType.Max must not exceed these twelve entries.
    /// </summary>
    readonly string[] texspath = {
        "boy1_sit",
        "boy1_stand",
        "boy1_stand_to_sit",
        "boy2_sit",
        "boy2_stand",
        "boy2_stand_to_sit",
        "girl1_sit",
        "girl1_stand",
        "girl1_stand_to_sit",
        "girl2_sit",
        "girl2_stand",
        "girl2_stand_to_sit"
    };

    private List<Texture2D>[][] texsLists = new List<Texture2D>[(int)ImageType.Max][];



    private FrameAnimationLoader()
    {
        for (int i = 0; i < (int)ImageType.Max; ++i)
        {
            // The inner array must exist before LoadAnimation writes its lists into it.
            texsLists[i] = new List<Texture2D>[(int)AnimType.Max];
            LoadAnimation((ImageType)i);
        }
    }

    public void LoadAnimation(ImageType imageType)
    {
        for (int i = 0; i < (int)AnimType.Max; ++i)
        {
            string path = string.Concat(ANIM_PATH, "/", texspath[((int)imageType) * (int)AnimType.Max + i]);
            // A fresh list replaces any earlier one, so calling LoadAnimation again reloads that
            // image type instead of appending to it.
            texsLists[(int)imageType][i] = new List<Texture2D>();
            texsLists[(int)imageType][i].AddRange(ResourceManager.Instance.LoadAll<Texture2D>(path));
        }
    }

    public List<Texture2D> GetAnimationTexs(ImageType imageType, AnimType animType)
    {
        // Returns the cached list itself, so a caller that changes it changes what every later
        // caller gets.
        return texsLists[(int)imageType][(int)animType];
    }

    public static FrameAnimationLoader Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new FrameAnimationLoader();
            }
            return instance;
        }
    }

}
