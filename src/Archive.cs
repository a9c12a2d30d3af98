using UnityEngine;

/// <summary>
/// The player's saved flags, kept in PlayerPrefs. The registration flag is the device token that
/// the login reply gave (Tool's "deviceToken" key), so a registered device logs in as the same
/// player; an empty token means not registered. The guide flags are "1" once a guide is done.
/// </summary>
public static class Archive
{
    private const string EquipGuidedKey = "EquipGuided";
    private const string ChestGuidedKey = "ChestGuided";
    // VC_League, VC_WeekLeagueRexultView3 and VC_MainMenu write these two keys themselves: "false"
    // once the intro has been shown, empty again for a new user.
    private const string FirstEnterLeagueKey = "isFirstEnterLeague";
    private const string FirstEnterLeagueGroupKey = "isFirstEnterLeagueGroup";

    public static bool IsRegistered()
    {
        return !string.IsNullOrEmpty(Tool.GetDeviceID());
    }

    public static void SetRegisteredFlag(string deviceToken)
    {
        Tool.SetDeviceToken(deviceToken);
    }

    public static void ClearRegisterInfo()
    {
        SetRegisteredFlag(string.Empty);
    }

    public static bool GetEquipGuided()
    {
        return PlayerPrefs.GetString(EquipGuidedKey, "0") == "1";
    }

    public static void SetEquipGuided(int guided)
    {
        PlayerPrefs.SetString(EquipGuidedKey, guided.ToString());
    }

    public static bool GetChestGuided()
    {
        return PlayerPrefs.GetString(ChestGuidedKey, "0") == "1";
    }

    public static void SetChestGuided(int guided)
    {
        PlayerPrefs.SetString(ChestGuidedKey, guided.ToString());
    }

    public static bool IsFirstEnterLeague()
    {
        return PlayerPrefs.GetString(FirstEnterLeagueKey, string.Empty) != "false";
    }

    public static bool IsFirstEnterLeagueGroup()
    {
        return PlayerPrefs.GetString(FirstEnterLeagueGroupKey, string.Empty) != "false";
    }
}
