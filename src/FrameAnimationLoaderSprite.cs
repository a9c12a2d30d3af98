/*
 * Builds per-image, per-animation sprite lists by loading every sprite under one resource folder
 * and sorting them by name. A sprite goes into a list when its name contains that list's entry in
 * texspath. The layout and index rule match the texture loader: the constructor fills every image
 * type, and GetAnimationTexs returns the cached list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FrameAnimationLoaderSprite
{

    private const string ANIM_PATH = "SpectatorCustomization/Animations";

    private static FrameAnimationLoaderSprite instance;
    /// <summary>
    /// Matched as substrings of sprite names at imageType * AnimType.Max + animType, not as folder
    /// paths.
    /// </summary>
    private readonly string[] texspath = {
        "boy1_sit",
        "boy1_stand",
        "boy1_s2s",
        "boy2_sit",
        "boy2_stand",
        "boy2_s2",
        "girl1_sit",
        "girl1_stand",
        "girl1_s2s",
        "girl2_sit",
        "girl2_stand",
        "girl2_s2s"
    };

    private List<Sprite>[][] texsLists = new List<Sprite>[(int)ImageType.Max][];

    private FrameAnimationLoaderSprite()
    {
        for (int i = 0; i < (int)ImageType.Max; ++i)
        {
            texsLists[i] = new List<Sprite>[(int)AnimType.Max];
            LoadAnimation((ImageType)i);
        }
    }

    public void LoadAnimation(ImageType imageType)
    {
        string parentPath = ANIM_PATH;
        List<Sprite> allSprites = new List<Sprite>();
        // The whole folder is loaded again on every LoadAnimation call, once for each image type
        // during construction.
        allSprites.AddRange(ResourceManager.Instance.LoadAll<Sprite>(parentPath));
        for (int i = 0; i < (int)AnimType.Max; ++i)
        {
            texsLists[(int)imageType][i] = new List<Sprite>();
            // FindAll runs immediately inside this loop iteration, so the captured i is still the
            // current animation index. A sprite whose name contains more than one pattern is
            // placed in each matching list, keeping the order LoadAll returned.
            texsLists[(int)imageType][i].AddRange(allSprites.FindAll(delegate (Sprite o)
            {
                return o.name.IndexOf(texspath[((int)imageType) * (int)AnimType.Max + i]) != -1;
            }));
        }
    }

    public List<Sprite> GetAnimationTexs(ImageType imageType, AnimType animType)
    {
        // Returns the cached list itself, not a copy.
        return texsLists[(int)imageType][(int)animType];
    }

    public static FrameAnimationLoaderSprite Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new FrameAnimationLoaderSprite();
            }
            return instance;
        }
    }

}
