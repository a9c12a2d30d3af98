/*
 * Holds shared static settings: reference resolution, scale factors, collider and model name
 * strings, application paths and build flags.
 */
using UnityEngine;

public class Constants
{
    public static float CONTENT_SCALE = 2f;
    public static float COORDINATE_SCALE = 100.0f;
    public static float SecondToMs = 1000.0f;
    public static string ArtSceneName = "Art01";
    public static string ShooterCameraName = "ShootCamera";
    public static bool LocalTest = false;

    // 背影宽高
    public static float RefResolutionWidth = 960;
    public static float RefResolutinHeight = 640;

    // 球的模型名字
    public static string BallModelName = "ball";

    public static bool DebugMode = false;

    // 手的碰撞器名字
    public static string ColHandName = "Col_Hand";
    // 右上臂(肩膀)
    public static string Col_RupperArmName = "Col_RupperArm";
    // 左上臂(肩膀)
    public static string Col_LUperArmName = "Col_LUperArm";
    // 右小臂(手肘/下手臂)
    public static string Col_RForearmName = "Col_RForearm";
    // 左小臂(手肘/下手臂)
    public static string Col_LForearmName = "Col_LForearm"; 
    // 身体
    public static string Col_BodyName = "Col_Body";
    // 右大腿
    public static string Col_RThighName = "Col_RThigh";
    // 左大腿
    public static string Col_LThighName = "Col_LThigh";
    // 右小腿
    public static string Col_RCalfName = "Col_RCalf";
    // 左小腿
    public static string Col_LCalfName = "Col_LCalf";

    public static string Col_RFootName = "Col_RFoot";

    public static string Col_LFootName = "Col_LFoot";

    public static string FrameworkRoot {
        get
        {
            // Built on every read from the data path and AppName, for example dataPath + "/" +
            // product name.
            return Application.dataPath + "/" + AppName;
        }
    }

    /// <summary>
    /// Static initializers run in the order they are written, so AppName is set before AppPrefix
    /// reads it.
    /// </summary>
    public static string AppName = Application.productName;        //应用程序名称
    public static string AppPrefix = AppName + "_";               //应用程序前缀
    public static string UserId = string.Empty;                   //用户ID
    public static int SocketPort = 0;                             //Socket服务器端口
    public static string SocketAddress = string.Empty;            //Socket服务器地址

    /// <summary>
    /// 是否使用更新模式
    /// </summary>
    public const bool UpdateMode = true;
    /// <summary>
    /// 是否使用Lua字节文件
    /// </summary>
    public const bool LuaByteMode = false;
    /// <summary>
    /// 是否编译成Lua字节并打成AB来更新
    /// </summary>
    public const bool LuaBundleMode = false;
    /// <summary>
    /// 是否测试Lua目录更新
    /// </summary>
    public const bool LocalUpdateTest = false; 
    /// <summary>
    /// 临时目录，用来处理Lua语言文件
    /// </summary>
    public const string LuaTempDir = "Lua/";

    /// <summary>
    /// 打包资源类型
    /// </summary>
    public const string ExtName = ".unity3d";
    /// <summary>
    /// 打包目录地址
    /// </summary>
    public const string AssetDir = "StreamingAssets";

    /// <summary>
    /// 本地测试资源服务器地址
    /// </summary>
    public const string WebUrl = "http://localhost:8080/";
}
