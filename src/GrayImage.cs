/*
 * Switches the attached Image between a gray material and a normal material, both loaded once into
 * static fields shared by every instance. Init applies gray, so each image starts gray, and
 * FadeGray2Color raises the shader's _Fade value from 0 to 1 over a given time.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class GrayImage : MonoBehaviour
{

    static Material grayMaterial = null;

    static Material normalMaterial;

    private Image image;

    private void Awake()
    {
        if (image == null)
        {
            Init();
        }
    }

    private void Init()
    {
        image = transform.GetComponent<Image>();

        if (grayMaterial == null)
        {
            grayMaterial = ResourceManager.Instance.Load<Material>("UI/SpriteMat/Mat_GraySprite");

            normalMaterial = ResourceManager.Instance.Load<Material>("UI/SpriteMat/Mat_NormalSprite");
        }
        // Init always applies gray, even when it is reached from SetGrayEnable(false), which then
        // replaces it.
        image.material = grayMaterial;
    }

    public void SetGrayEnable(bool enabled = true)
    {
        if (image == null)
        {
            Init();
        }
        if (enabled)
        {
            image.material = grayMaterial;
            // Resetting _Fade to 0 shows the image fully gray before any fade starts.
            image.material.SetFloat("_Fade", 0.0f);
        }
        else
        {
            image.material = normalMaterial;
        }
    }

    public void FadeGray2Color(float time)
    {
        SetGrayEnable();

        Timer.Register(time, onProgress: (t) => {

            // The progress is the elapsed time t over the total; for example, time 2 and t 1 give
            // a _Fade of 0.5.
            image.material.SetFloat("_Fade", Mathf.Lerp(0.0f, 1.0f, t / time));

        });
    }
}
