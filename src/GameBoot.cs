/*
 * Loads the art, GameDesign and Logic scenes additively while a slider shows progress, then
 * initializes Dummys and hands over to Game through Initial and Login before removing the loading
 * UI and itself. In the editor the scenes must already be open, so loading is skipped.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using FyberPlugin;
using SelveNo;

public class GameBoot : MonoBehaviour
{
    Slider slider;
    private bool firstSceneLoadOver;
    private bool secondSceneLoadOver;
    private bool thirdSceneLoadOver;

    GameObject loadObj;//加载UI
    public static GameBoot Instance;
    /// <summary>
    /// 系统启动
    /// </summary>
    void Awake()
    {
        // Lets other code reach the boot component through the static field.
        Instance = this;
    }

    private AsyncOperation loadArtOperation;
    private AsyncOperation loadGameDesignOperation;
    private AsyncOperation loadlogicOperation;
    private bool startLoad;
    public void Boot()
    {
        // Needs a child named "Load"; Leave destroys it.
        loadObj = transform.Find("Load").gameObject;

        if (Application.isEditor)
        {
            // In the editor the scenes are expected open; the three MoveForward calls match the
            // three advances made after each load.
            if (SceneManager.sceneCount < 4)
            {
                Debug.LogError("please click menu RALVITIA/Restore first,Then to Run");
                return;
            }
            Singleton<LoadProgress>.Instance.MoveForward();
            Singleton<LoadProgress>.Instance.MoveForward();
            Singleton<LoadProgress>.Instance.MoveForward();
            Singleton<Dummys>.Instance.Initial();
            Leave();
            return;
        }

        loadObj.gameObject.SetActive(true);

        slider = CoordinateSysExt.FindChildRecursive(loadObj.transform, "MySlider").GetComponent<Slider>();

        StartCoroutine(LoadAllScenes());
    }

    float progress;
    void Update()
    {
        if (!startLoad)
        {
            return;
        }
        var thisProgress = Singleton<LoadProgress>.Instance.GetNormalizedProgress();
        // Rises by elapsed seconds but never past current progress; e.g. value 0.5, deltaTime
        // 0.02, progress 0.66 gives 0.52.
        slider.value += Time.deltaTime;
        if (slider.value > thisProgress)
        {
            slider.value = thisProgress;
        }
    }

    IEnumerator LoadAllScenes()
    {

        // All three loads start before any wait, so they run together; the waits below follow this
        // order.
        loadArtOperation = SceneManager.LoadSceneAsync(Constants.ArtSceneName, LoadSceneMode.Additive);

        loadGameDesignOperation = SceneManager.LoadSceneAsync("GameDesign", LoadSceneMode.Additive);

        loadlogicOperation = SceneManager.LoadSceneAsync("Logic", LoadSceneMode.Additive);
        startLoad = true;
        yield return loadArtOperation;
        Singleton<LoadProgress>.Instance.MoveForward();

        yield return loadGameDesignOperation;
        Singleton<LoadProgress>.Instance.MoveForward();

        yield return loadlogicOperation;
        Singleton<LoadProgress>.Instance.MoveForward();
        // Dummys needs every scene loaded because it searches tagged objects across them.
        Singleton<Dummys>.Instance.Initial();

        Leave();

    }

    void Leave()
    {
        // Initial subscribes message handling before Login connects.
        Singleton<Game>.Instance.Initial();
        Singleton<Game>.Instance.Login();
        Destroy(loadObj);

        // Removing this component also stops Update.
        Destroy(this);
    }
}
