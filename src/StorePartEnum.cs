/*
 * Holds constants for the store's tabs: a tab count of seven and the resource paths of the
 * unselected equipment type icons.
 */
using UnityEngine;

/// <summary>
/// 商城模块枚举
/// </summary>
public class StorePartEnum : MonoBehaviour
{
    /// <summary>
    /// 标签个数
    /// </summary>
    public const int COUNT_ACTIVITY = 7;

    static string[] strs = null;

    /// <summary>
    /// The seven icon paths run jersey, shorts, boots, armband, gloves, ball, costume, matching the
    /// tab count.
    /// </summary>
    static string[] unClickedTexPath = new string[]
    {
        "UI/Equipments/typeicon_jersey01",
        "UI/Equipments/typeicon_shorts01",
        "UI/Equipments/typeicon_boots01",
        "UI/Equipments/typeicon_armband01",
        "UI/Equipments/typeicon_gloves01",
        "UI/Equipments/typeicon_ball01",
        "UI/Equipments/typeicon_costume01",
    };
}
