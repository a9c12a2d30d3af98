/*
 * Holds one texture per image type and describes each animation as a frame range within that
 * texture. GetAnimationTexs pairs the texture with a start frame and a frame count taken from
 * animIndex. The single instance is created on first access to Instance, and all textures are
 * loaded in its constructor.
 */
using UnityEngine;

public class FrameAnimationLoaderEx
{

    private const string ANIM_PATH = "SpectatorCustomization/AnimationsEx";

    private static FrameAnimationLoaderEx instance;
    /// <summary>
    /// Indexed directly by image type, so ImageType.Max must not exceed these four names.
    /// </summary>
    readonly string[] texspath = {
        "boy1",
        "boy2",
        "girl1",
        "girl2"
    };

    /// <summary>
    /// Rows of {startFrameIndex, length} at AnimType.Max * imageType + animType. Within each group
    /// of three, a start equals the previous start plus its length; for example, {21,29} is
    /// followed by 21 + 29 = 50.
    /// </summary>
    readonly int[][] animIndex = {
        new int[2]{0,21},
        new int[2]{21,20},
        new int[2]{41,7},
        new int[2]{0,21},
        new int[2]{21,29},
        new int[2]{50,7},
        new int[2]{0,21},
        new int[2]{21,20},
        new int[2]{41,7},
        new int[2]{0,21},
        new int[2]{21,31},
        new int[2]{52,7}
    };
    private Texture2D[] texsLists = new Texture2D[(int)ImageType.Max];


    private FrameAnimationLoaderEx()
    {
        for (int i = 0; i < (int)ImageType.Max; ++i)
        {
            string path = ANIM_PATH + "/" + texspath[i];
            texsLists[i] = ResourceManager.Instance.Load<Texture2D>(path);
        }
    }

    public AnimEx GetAnimationTexs(ImageType imageType, AnimType animType)
    {
        // Each call builds a new AnimEx, so callers do not share the start and length they
        // receive.
        AnimEx anim = new AnimEx();
        anim.tex = texsLists[(int)imageType];
        anim.startFrameIndex = animIndex[(int)AnimType.Max * (int)imageType + (int)animType][0];
        anim.length = animIndex[(int)AnimType.Max * (int)imageType + (int)animType][1];
        return anim;
    }

    public static FrameAnimationLoaderEx Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new FrameAnimationLoaderEx();
            }
            return instance;
        }
    }

}
