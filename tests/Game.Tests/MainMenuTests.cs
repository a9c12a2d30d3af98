using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The main menu's other buttons and keys, the profile views, quitting, and the practice views of LocalTest.
[Collection("PlayerLoop")]
public class MainMenuTests
{
    // The debug keys change coins, diamonds and fans through the server; the head button opens the profile, where a
    // new nickname and avatar are picked; the video (no ad) pays 500 coins when the game regains the focus; C shows the
    // settings; Escape asks to quit and yes schedules the unlocking chest's notification and quits. Logged in again with LocalTest, the practice views shoot and S swaps to keeping.
    [Fact]
    public void KeysProfileQuitAndPracticeViews()
    {
        using (var session = new AppSession(true))
        {
            session.SetConfig("SkipBeginerTutorial", "true");
            string menu = session.Run("wait 5", "type NameFiled Leo", "click EnsureButton", "wait 4",
                "key A UpArrow", "key B UpArrow", "key F UpArrow", "wait 1", "key A DownArrow", "wait 1", "screen",
                "click HeadButton", "click UpdateInfoBtn", "click HeadImg2", "click RedigerBtn", "type InputNameField Kay",
                "click CheckBtn", "click EnsureBtn", "click ConfirmBtn", "screen", "click BackBtn", "wait 1",
                "click WatchVideo", "focus off", "wait 1", "screen", "focus on", "wait 1", "key C", "screen",
                "click PromptBox(Clone)/ConfirmButton", "click VC_ChestPos0/ChestIcon", "click ChestPosInfoShow/OperateButton",
                "wait 1", "key Escape", "screen", "click MessageBox(Clone)/ConfirmButton", "screen");
            Assert.Contains("VC_MainMenu/CoinCount  \"14000\"", menu);
            Assert.Contains("VC_MainMenu/DiamondCount  \"10100\"", menu);
            Assert.Contains("VC_MainMenu/FansCount  \"10000\"", menu);
            // While the ad holds the focus, nothing is paid yet.
            Assert.Contains("VC_MainMenu/CoinCount  \"14000\"", menu.Substring(menu.IndexOf("NickNameText  \"Kay\"")));
            Assert.Contains("\"You earned 500 coins!\"", menu);
            Assert.Contains("VC_MainMenu/CoinCount  \"14500\"", menu);
            Assert.Contains("VC_PlayerInfoView/NickNameText  \"Kay\"", menu);
            Assert.Contains("\nIcon_AvatarMale2\n", menu.Replace("\r", ""));
            Assert.Matches("GW_ParasArea\\(Clone\\)/ParasText  \".*ShootVersion = 1", menu);
            Assert.Contains("MessageBox(Clone)/Content  \"confirm exit?\"", menu);
            Assert.Contains("LocalNotification: 1 in ", menu);
            // Nothing after the quit: the last screen is the question's.
            Assert.DoesNotContain("VC_MainMenu/", menu.Substring(menu.LastIndexOf("MessageBox(Clone)/CloseButton")));

            session.SetConfig("LocalTest", "true");
            string practice = session.Run("wait 6", "screen", "drag TouchArea 960 200 960 600", "wait 3", "key S", "wait 2", "screen");
            Assert.Contains("LocalLoopGameView/LocalLoopShooting4/IsReplay", practice);
            Assert.Matches("is goal:(True|False)", practice);
            Assert.Contains("i am keeper", practice);
            Assert.Contains("LocalLoopGameView/VC_Keeping/LeftArrow", practice);

            // ShootVersion 3: Kick stops the aim and shows the power bar, Kick again shoots; R resets, S swaps.
            session.SetConfig("ShootVersion", "3");
            string third = session.Run("wait 6", "click Kick", "wait 0.5", "click Kick", "wait 4", "key R", "key S", "wait 2", "screen");
            Assert.Matches("is goal:(True|False)", third);
            Assert.Contains("LocalLoopGameView3/VC_Keeping/LeftArrow", third);
            Assert.DoesNotContain("Error: System.NullReferenceException", third);
        }
    }
}
