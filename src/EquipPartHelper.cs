/*
 * Maps a FacadePart to its tab icon paths and to its localized slot name. Both lookups index
 * arrays of COUNT (7) entries by the enum's integer value, so only parts 0 to 6 are valid. The
 * name array is filled from TextManager on the first GetString call and reused afterwards.
 */
using UnityEngine;

public class EquipPartHelper
{
    static string[] strs = null;
    static string[] unClickedTexPath = new string[COUNT]
    {
        "UI/Equipments/typeicon_jersey01",
        "UI/Equipments/typeicon_shorts01",
        "UI/Equipments/typeicon_boots01",
        "UI/Equipments/typeicon_armband01",
        "UI/Equipments/typeicon_gloves01",
        "UI/Equipments/typeicon_ball01",
        "UI/Equipments/typeicon_costume01"
    };
    static string[] clickedTexPath = new string[COUNT]
    {
        "UI/Equipments/typeicon_jersey02",
        "UI/Equipments/typeicon_shorts02",
        "UI/Equipments/typeicon_boots02",
        "UI/Equipments/typeicon_armband02",
        "UI/Equipments/typeicon_gloves02",
        "UI/Equipments/typeicon_ball02",
        "UI/Equipments/typeicon_costume02"
    };
    public const int COUNT = 7;
    /// <summary>
    /// When clicked is true, the second icon set is returned, which is used for the selected tab
    /// state.
    /// </summary>
    public static string GetTexPath(FacadePart part, bool clicked)
    {
        if (clicked)
        {
            return clickedTexPath[(int)part];
        }
        return unClickedTexPath[(int)part];
    }
    public static string GetString(FacadePart equipPart)
    {
        // Names are fetched once, and later calls reuse strs without asking TextManager again.
        if (strs == null)
        {
            strs = new string[COUNT] {
                Singleton<TextManager>.Instance["TXT_00072"],
                Singleton<TextManager>.Instance["TXT_00073"],
                Singleton<TextManager>.Instance["TXT_00074"],
                Singleton<TextManager>.Instance["TXT_00075"],
                Singleton<TextManager>.Instance["TXT_00076"],
                Singleton<TextManager>.Instance["TXT_00077"],
                Singleton<TextManager>.Instance["TXT_00078"],
            };
        }
        return strs[(int)equipPart];
    }
}
