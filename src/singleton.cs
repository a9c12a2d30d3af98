/// 适用于外部构建的C#单例模式。

public class Singleton<T> where T : Singleton<T>,new()
{
    private static T _instance;

    private static object syncRoot = new object();

    public static T Instance
    {
        get
        {
            // The lock around the null check means only one T is created even when several threads
            // read Instance together; T needs a parameterless constructor.
            lock (syncRoot)
            {
                if (_instance == null)
                {
                    _instance = new T();
                }
                return _instance;
            }
        }
    }
}
