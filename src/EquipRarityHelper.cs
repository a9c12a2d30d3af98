/*
 * Maps an equipment Rarity to a card background resource path and to a localized rarity label
 * fetched from TextManager by text key; both lookups are plain switches with no shared state.
 */
using UnityEngine;

public class EquipRarityHelper
{
    public const int RARITY_COUNT = 4;

    /// <summary>
    /// Indexed by rarity minus one: COMMON uses entry 0, RARE entry 1 and EPIC entry 2, while BASIC
    /// has no background.
    /// </summary>
    public static string[] bgPath = new string[]
    {
        "UI/Equipments/Board_Card02",
        "UI/Equipments/Board_Card03",
        "UI/Equipments/Board_Card04"
    };

    /// <summary>
    /// 获取装备稀有度背景路径
    /// </summary>
    public static string GetBGImagePath(Rarity rarity)
    {
        switch (rarity)
        {
            case Rarity.BASIC:
                // BASIC gives an empty path, the same result as any unlisted rarity at the end of
                // the method.
                return string.Empty;
            case Rarity.COMMON: 
                return bgPath[0];
            case Rarity.RARE: 
                return bgPath[1];
            case Rarity.EPIC: 
                return bgPath[2];
            default: 
                break;
        }
        return string.Empty;
    }

    /// <summary>
    /// 获取装备稀有度字符串
    /// </summary>
    public static string GetRarityStr(Rarity rarity)
    {
        switch (rarity)
        {
            case Rarity.BASIC:
                // BASIC and COMMON share one text key, so both show the same label.
                return (string)Singleton<TextManager>.Instance["TXT_00237"];
            case Rarity.COMMON:
                return (string)Singleton<TextManager>.Instance["TXT_00237"];
            case Rarity.RARE:
                return (string)Singleton<TextManager>.Instance["TXT_00054"];
            case Rarity.EPIC:
                return (string)Singleton<TextManager>.Instance["TXT_00239"];
            default:
                // Unlisted rarities give null here, whereas GetBGImagePath gives an empty string
                // for them.
                return null;
        }
    }
}
