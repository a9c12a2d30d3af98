using System.Linq;
using SelveNo;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The chest rules as ChestManager and the main menu's chest slots keep them, fed the server's messages through the
// dispatcher as the program does.
[Collection("PlayerLoop")]
public class ChestTests : System.IDisposable
{
    const uint Silver = 2, Free = 5;
    readonly GameObject canvas = new GameObject("Canvas");
    // The dispatcher hands ChestManager's messages to the camera manager too.
    readonly CameraManager cameras;
    readonly LoadProfileMsg profile = Singleton<DataCenter>.Instance.MyPlayerMsg;

    public ChestTests()
    {
        canvas.AddComponent<Canvas>();
        if (CameraManager.Instance == null)
        {
            cameras = CameraManager.Instance = new GameObject("CameraManager").AddComponent<CameraManager>();
        }
    }

    public void Dispose()
    {
        Singleton<DataCenter>.Instance.MyPlayerMsg = profile;
        Object.Destroy(canvas);
        if (cameras != null)
        {
            Object.Destroy(cameras.gameObject);
            CameraManager.Instance = null;
        }
        PlayerLoop.RunFrame();
    }

    // A new player: the guide chest unlocks in ten seconds on Updater's time and opens to its contents; while it unlocks,
    // losing the focus schedules the reminder and coming back cancels it.
    // The slots tick once a second (41 frames): "Tap to unlock" blinks, shown one tick and hidden the next, so three
    // screens 30 frames apart catch it; the pop-up takes each new state at the tick after the server's reply, so it is
    // read two seconds after Unlock and Open is tapped well after the unlock ends.
    [Fact]
    public void ANewPlayerUnlocksAndOpensTheGuideChestAndIsRemindedWhenAway()
    {
        using (var session = new AppSession(true))
        {
            session.SetConfig("SkipBeginerTutorial", "true");
            string output = session.Run("wait 5", "type NameFiled Leo", "click EnsureButton", "wait 3", "screen",
                "wait 0.75", "screen", "wait 0.75", "screen",
                "click VC_ChestPos0/ChestIcon", "click ChestPosInfoShow/OperateButton", "wait 2", "screen",
                "focus off", "focus on", "wait 10", "click ChestPosInfoShow/OperateButton", "wait 1", "screen");
            Assert.Contains("VC_ChestPos0/BGImage/RemainTimeText  \"Tap to unlock\"", output);
            Assert.Contains("PromptBox(Clone)/ContentText  \"You won a chest!\"", output);
            Assert.Matches("ChestPosInfoShow/DescriptionText  \"Unlocking: [789]s left\"", output);
            Assert.Contains("ChestPosInfoShow/ChestNameText  \"Guide Chest\"", output);
            Assert.Contains("OpenChestShow/TipText  \"Tap to open\"", output);
            Assert.Matches("LocalNotification: 1 in 00:00:0[789].*: Your chest is ready!", output);
            Assert.Contains("LocalNotification: cancel 1", output.Substring(output.IndexOf("Your chest is ready!")));
        }
    }

    static void Load(params ChestPos[] slots)
    {
        var configs = new ChestAndConfigMsg { Config = new chest_config { RightawayCostCoefficient = 10, FreeMaxCount = 3, OwnerFreeMaxCount = 2, LeagueGoalDiffCost = 5 } };
        configs.Chest.Add(new Chest { Id = Free, Name = "TXT_CHEST_FREE", Type = ChestType.Free, Quality = ChestQuality.Blue, UnlockTime = 900, Icon = "Icon_ChestFree" });
        configs.Chest.Add(new Chest { Id = Silver, Name = "TXT_00105", Type = ChestType.Normal, Quality = ChestQuality.Green, UnlockTime = 3600, Icon = "Icon_Chest02" });
        var record = new ChestRecordMsg { NextResetFreeTime = DateTimeHelper.utcNow + 3600, LeagueNextTime = DateTimeHelper.utcNow + 3600 };
        for (int i = 0; i < ChestManager.POS_COUNT; i++)
        {
            record.ChestPos4.Add(slots.FirstOrDefault(s => s.Number == i) ?? new ChestPos { Number = i, State = ChestState.No });
        }
        MessageDispatcher.Instance.DispatchMessage(configs);
        MessageDispatcher.Instance.DispatchMessage(record);
    }

    static void Diamonds(uint diamonds)
    {
        Singleton<DataCenter>.Instance.MyPlayerMsg = new LoadProfileMsg { BasicData = new PlayerData { Diamond = diamonds } };
    }

    static ChestPos Unlocking(int pos, long startedAgo)
    {
        return new ChestPos { Number = pos, Id = Silver, Lv = 1, State = ChestState.Unlocking, LastUnlockTime = DateTimeHelper.utcNow - startedAgo, RemainTime = 3600 - startedAgo };
    }

    // A one-hour chest; a diamond for each started ten minutes left opens it at once.
    [Fact]
    public void OpeningAtOnceCostsADiamondForEachStartedTenMinutesLeftAndNeedsThatMany()
    {
        Load(new ChestPos { Number = 0, Id = Silver, Lv = 1, State = ChestState.CanUnlock }, Unlocking(1, 1200));
        Diamonds(5);

        Assert.Equal(6u, ChestManager.Instance.getRightAwayCost(0));
        Assert.Equal(4u, ChestManager.Instance.getRightAwayCost(1));
        Assert.False(ChestManager.Instance.canRightAway(0));
        Assert.True(ChestManager.Instance.canRightAway(1));
    }

    [Fact]
    public void TheUnlockTimerCountsDownOnUpdaterTimeAndTheChestOpensOnlyWhenTheServerSaysSo()
    {
        Load(Unlocking(0, 3598));
        var updater = new GameObject("Updater").AddComponent<Updater>();
        try
        {
            PlayerLoop.RunSeconds(3);
            Assert.Equal(0f, ChestManager.Instance.GetRemainTime(0));
            Assert.Equal(ChestState.Unlocking, ChestManager.Instance.getState(0));

            MessageDispatcher.Instance.DispatchMessage(new UnlockedChestMsg { Pos = 0, Succeeded = true, Chest = new ChestPos { Number = 0, Id = Silver, Lv = 1, State = ChestState.CanOpen } });
            Assert.Equal(ChestState.CanOpen, ChestManager.Instance.getState(0));
        }
        finally
        {
            Object.Destroy(updater.gameObject);
            PlayerLoop.RunFrame();
        }
    }

    // The daily reset of the free chests: once due, ChestManager asks for it and moves its own time a day on so as not
    // to ask again each second; the server's reply sets the time and starts the day's count again.
    [Fact]
    public void TheDueFreeChestResetIsAskedOnceAndTheServersTimeIsTaken()
    {
        Load();
        long due = ChestManager.next_reset_free_time;
        MessageDispatcher.Instance.DispatchMessage(new ResetMsg { Type = ResetMsg.Types.Type.FreeChest, ResetTime = due - 7200 });
        MessageDispatcher.Instance.DispatchMessage(new GainChestMsg { Id = Free, Pos = -1, Succeeded = true, FreeOpenedCount = 2, FreeOwnerCount = 0 });
        Assert.Equal(2, ChestManager.Instance.chestRecord.free_opened_count);

        ChestManager.Instance.Update(1.1f);
        Assert.Equal(due - 7200 + 86400, ChestManager.next_reset_free_time);

        MessageDispatcher.Instance.DispatchMessage(new ResetMsg { Type = ResetMsg.Types.Type.FreeChest, ResetTime = due + 86400 });
        Assert.Equal(due + 86400, ChestManager.next_reset_free_time);
        Assert.Equal(0, ChestManager.Instance.chestRecord.free_opened_count);
    }

    // The result view's chest: a won chest shows with its image, to fly to its slot.
    [Fact]
    public void TheResultViewShowsTheChestWon()
    {
        Load();
        var result = Object.Instantiate(Resources.Load<GameObject>("UIPrefab/Views/ResultView"), canvas.transform);
        try
        {
            var chest = result.GetComponentInChildren<VC_FightChest>(true);
            chest.Show(true, Silver);
            Assert.True(chest.transform.Find("ChestImage").gameObject.activeInHierarchy);
        }
        finally
        {
            Object.Destroy(result);
        }
    }

    // The harmless mistake: the pop-up of an unlocking chest refuses to open it at once without enough diamonds, and
    // stays open; with enough it asks the server and closes.
    [Fact]
    public void ThePopUpRefusesToOpenAnUnlockingChestAtOnceWithoutEnoughDiamonds()
    {
        Load(Unlocking(1, 1200));
        var main = Object.Instantiate(Resources.Load<GameObject>("UIPrefab/Views/MainView"), canvas.transform);
        try
        {
            main.GetComponentInChildren<ChestPanel>().Intial();
            var slot = main.GetComponentsInChildren<VC_ChestPos>().Single(c => c.name == "VC_ChestPos1");
            var overlay = main.transform.Find("ChestsInfoShow").gameObject;
            var operate = main.transform.Find("ChestPosInfoShow").FindChildRecursive("OperateButton").GetComponent<Button>();

            Diamonds(3);
            slot.transform.FindChildRecursive("ChestIcon").GetComponent<Button>().onClick.Invoke();
            Assert.True(overlay.activeSelf);
            operate.onClick.Invoke();
            Assert.True(overlay.activeSelf);
            Assert.Equal(ChestState.Unlocking, ChestManager.Instance.getState(1));

            Diamonds(4);
            operate.onClick.Invoke();
            Assert.False(overlay.activeSelf);
        }
        finally
        {
            Object.Destroy(main);
        }
    }
}
