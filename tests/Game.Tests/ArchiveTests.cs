/*
 * Checks that the registration flag and device ID that Archive writes can still be read after
 * PlayerPrefs reloads from its file, and that clearing the registration info also persists.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

[Collection("PlayerLoop")]
public class ArchiveTests
{
    // Drops the loaded values, so the next read loads PlayerPrefs from its file again.
    static void ReloadPlayerPrefs()
    {
        typeof(PlayerPrefs).GetField("values", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    [Fact]
    public void RegistrationFlagSurvivesANewPlayerPrefsLoad()
    {
        string before = Tool.GetDeviceID();
        try
        {
            Archive.SetRegisteredFlag("device-token-1");
            ReloadPlayerPrefs();
            Assert.True(Archive.IsRegistered());
            Assert.Equal("device-token-1", Tool.GetDeviceID());

            Archive.ClearRegisterInfo();
            ReloadPlayerPrefs();
            Assert.False(Archive.IsRegistered());
        }
        finally
        {
            // This runs even when an assert fails, and writes back the device ID found at the
            // start, so later tests read the same ID.
            Archive.SetRegisteredFlag(before);
        }
    }
}
