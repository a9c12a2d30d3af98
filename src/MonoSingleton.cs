/*
 * Gives a MonoBehaviour type one globally reachable instance: Instance returns the cached object,
 * else one found in the scene, else a new GameObject with the component added.
 */
using UnityEngine;

public abstract class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{
    /// <summary>
    /// 单例对象
    /// </summary>
    private static T ms_instance;

    /// <summary>
    /// 构造方法
    /// </summary>
    protected MonoSingleton() { }

    /// <summary>
    /// 单例属性
    /// </summary>
    public static T Instance
    {
        get
        {
            if (MonoSingleton<T>.ms_instance == null)
            {
                MonoSingleton<T>.ms_instance = MonoSingleton<T>.Instantiate();
            }
            return MonoSingleton<T>.ms_instance;
        }
    }

    /// <summary>
    /// 实例化方法
    /// </summary>
    protected static T Instantiate()
    {
        if (MonoSingleton<T>.ms_instance == null)
        {
            MonoSingleton<T>.ms_instance = (T)GameObject.FindObjectOfType(typeof(T));

            // With more than one in the scene, the first found is returned and Initial is not
            // called.
            if (GameObject.FindObjectsOfType(typeof(T)).Length > 1)
            {
                return MonoSingleton<T>.ms_instance;
            }

            if (MonoSingleton<T>.ms_instance == null)
            {
                GameObject instance = new GameObject("[Singleton]" + typeof(T).Name);
                if (instance != null)
                {
                    MonoSingleton<T>.ms_instance = instance.AddComponent<T>();
                    // Initial runs only for objects created here, not for ones already in the
                    // scene.
                    MonoSingleton<T>.ms_instance.Initial();
                }
            }
        }
        return MonoSingleton<T>.ms_instance;
    }


    /// <summary>
    /// 初始化方法
    /// </summary>
    protected virtual void Initial() { }

    /// <summary>
    /// 触发事件（Awake）
    /// </summary>
    private void Awake()
    {
        if (ms_instance == null)
        {
            // A scene object that wakes first claims the slot; later copies leave it unchanged.
            ms_instance = this as T;
        }
    }

    /// <summary>
    /// 当应用程序退出时
    /// </summary>
    public void OnApplicationQuit()
    {
        // After quit, the next Instance access searches or creates again.
        ms_instance = null;
    }
}
