/*
 * Tracks the player's four chest slots and the free, league and guide chest counters, and serves
 * chest config lookups, sending requests to the server and applying its replies. ReciveMessage
 * sends each reply to a handler that writes slot or counter state and then calls OnStateUpdate,
 * which refreshes chestPanel when one is set. Most getters return a neutral value until both the
 * config message and the player record message have arrived (Inited). After the record message,
 * Update counts down the unlocking slot every frame. Once a second, Update ticks the panel and
 * asks the server for a free-chest reset when the reset time has passed.
 */
using SelveNo;
using Google.Protobuf;
using Google.Protobuf.Collections;
using UnityEngine;

/// <summary>
/// Local copy of one chest slot. number is the slot index the server reported, and remainTime is
/// the seconds left while the slot is Unlocking.
/// </summary>
public class ChestPosRecord
{
    public int number;
    public uint id;
    public ChestState state;
    public long lastUnlockTime;
    public int lv;
    public float remainTime;
}

/// <summary>
/// Player-wide chest counters, filled from the record message and patched by later gain, open,
/// reset and league replies.
/// </summary>
public class ChestRecord
{
    public int free_opened_count;
    public long free_last_time;
    public int free_owner_count;
    public int league_goal_diff_count;
    public long league_next_time;
    public int guide_gained_count;
    public int gained_count;
    public int league_owned_count;
    public int league_today_can_gained_count;
    public long next_reset_free_time;
}

public class ChestManager : IGameMessageReceiver
{
    public const int POS_COUNT = 4;
    public const string DEFAULT_ICON = "";
    public const string ICON_PATH = "UI/Icons/";
    public const string MODEL_PATH = "";
    /// <summary>
    /// These flags are static although the instance fields they guard are not. Inited needs both
    /// load flags, and tickStarted lets Update run.
    /// </summary>
    private static bool configLoaded = false;
    private static bool playerChestDataLoaded = false;
    private static bool tickStarted = false;
    /// <summary>
    /// Seconds gathered toward the next once-a-second tick in Update.
    /// </summary>
    private float lastTime = 0;
    /// <summary>
    /// The whole config message kept for id and type lookups. It stays null until OpChestAndConfigs
    /// arrives, so lookups without an Inited guard need that message first.
    /// </summary>
    ChestAndConfigMsg configs;
    ChestRecord _chestRecord = new ChestRecord();

    public static bool Inited
    {
        get
        {
            return configLoaded && playerChestDataLoaded;
        }
    }

    public static int owner_free_max_count { get; private set; }

    public static long next_reset_free_time { get; private set; }

    public static int free_max_count { get; private set; }

    public static int league_goal_diff_cost { get; private set; }

    public static float rightaway_cost_coefficient { get; private set; }

    public bool haveFirstGuide { get; private set; }

    public ChestRecord chestRecord
    {
        get
        {
            return _chestRecord;
        }

        private set
        {
            _chestRecord = value;
        }
    }

    /// <summary>
    /// Slot entries stay null until HandleChestRecordMsg creates them. Code that reads chestPos
    /// without an Inited check relies on the record message having arrived.
    /// </summary>
    ChestPosRecord[] chestPos = new ChestPosRecord[POS_COUNT];

    private ChestPanel _chestPanel;

    public ChestPanel chestPanel
    {
        get
        {
            return _chestPanel;
        }

        set
        {
            _chestPanel = value;
        }
    }

    /// <summary>
    /// Index of the first slot that is Unlocking or CanOpen, or -1 when none is or when data is not
    /// loaded yet.
    /// </summary>
    public int unlockingPos
    {
        get
        {
            if (!Inited)
            {
                return -1;
            }
            for (int i = 0; i < chestPos.Length; i++)
            {
                if (chestPos[i].state == ChestState.Unlocking || chestPos[i].state == ChestState.CanOpen)
                {
                    return i;
                }
            }
            return -1;
        }
    }

    public OpenChestShow contentShow;

    public void GainChest(uint id)
    {
        GainChestMsg msg = new GainChestMsg();
        msg.Id = id;
        Singleton<Game>.Instance.SendExternalMsg(msg);
    }

    public void OpenChest(uint id, int pos = -1)
    {
        OpenChestMsg msg = new OpenChestMsg();
        // A slot position wins over the id.
        // Pos -1 marks chests outside the slots, such as free or league.
        if (pos != -1)
        {
            msg.Id = getPosId(pos);
        }
        else
        {
            msg.Id = id;
        }
        msg.Pos = pos;
        Singleton<Game>.Instance.SendExternalMsg(msg);
    }

    public void UnlockChest(int pos)
    {
        UnlockChestMsg msg = new UnlockChestMsg();
        msg.Pos = pos;
        Singleton<Game>.Instance.SendExternalMsg(msg);
    }

    /// <summary>
    /// Tells the server that a slot's countdown has finished. Indexes outside 0..3 are dropped
    /// before anything is sent.
    /// </summary>
    public void UnlockedChest(int pos)
    {
        if (pos < POS_COUNT && pos >= 0)
        {
            UnlockedChestMsg msg = new UnlockedChestMsg();
            msg.Pos = pos;
            Singleton<Game>.Instance.SendExternalMsg(msg);
        }
    }

    public void RightAwayUnlockChest(int pos)
    {
        RightAwayUnlockMsg msg = new RightAwayUnlockMsg();
        msg.Pos = pos;
        Singleton<Game>.Instance.SendExternalMsg(msg);
    }

    /// <summary>
    /// Each load flag is set before its handler runs. For the record message, the slots are filled
    /// before tickStarted lets Update read them. The first-guide check needs the config message to
    /// have come first, because GetChestType returns Normal while Inited is false.
    /// </summary>
    public void ReciveMessage(IMessage message)
    {
        OPCODE_GAME opcode = message.OpCode();
        switch (opcode)
        {
            case OPCODE_GAME.OpChestAndConfigs:
                configLoaded = true;
                HandleChestAndConfigsMsg(message);
                break;
            case OPCODE_GAME.OpChestRecord:
                playerChestDataLoaded = true;
                HandleChestRecordMsg(message);

                tickStarted = true;
                // A first guide chest counts only when exactly one guide chest has been gained and
                // slot 0 holds it, still unopened.
                if (chestRecord.guide_gained_count == 1 &&
                    GetChestType(chestPos[0].id) == ChestType.Guide &&
                    chestPos[0].state != ChestState.No)
                {
                    haveFirstGuide = true;
                    ClientInnerMsg msg = new ClientInnerMsg(OPCODE_GAME.MsgGainedFirstGuideChest);
                    Singleton<MessageDispatcher>.Instance.DispatchMessage(msg);
                }
                else
                {
                    haveFirstGuide = false;
                }

                // Sent on every record message, whether or not the first-guide message went out.
                ClientInnerMsg msg2 = new ClientInnerMsg(OPCODE_GAME.MsgChestInited);
                Singleton<MessageDispatcher>.Instance.DispatchMessage(msg2);
                break;
            case OPCODE_GAME.OpChestGain:
                HandleChestGainMsg(message);
                break;
            case OPCODE_GAME.OpChestOpen:
                HandleChestOpenMsg(message);
                break;
            case OPCODE_GAME.OpChestUnlock:
                HandleChestUnlock(message);
                break;
            case OPCODE_GAME.OpResetMsg:
                HandleResetMsg(message);
                break;
            case OPCODE_GAME.OpRightAwayUnlock:
                HandleRightAwayUnlock(message);
                break;
            case OPCODE_GAME.OpGainLeagueBall:
                HandleGainLeagueBall(message);
                break;
            case OPCODE_GAME.OpChestUnlocked:
                HandleUnlocked(message);
                break;
        }
    }

    /// <summary>
    /// Copies the server's chest into the slot but leaves remainTime alone. The first-guide
    /// unlocked message fires only for a guide chest in slot 0 while guide_gained_count is 1.
    /// </summary>
    void HandleUnlocked(IMessage message)
    {
        UnlockedChestMsg msg = message as UnlockedChestMsg;
        if (msg.Succeeded && msg.Pos < POS_COUNT && msg.Pos >= 0)
        {
            chestPos[msg.Pos].id = msg.Chest.Id;
            chestPos[msg.Pos].state = msg.Chest.State;
            chestPos[msg.Pos].lastUnlockTime = msg.Chest.LastUnlockTime;
            chestPos[msg.Pos].lv = msg.Chest.Lv;
            OnStateUpdate(chestPos[msg.Pos].id);

            if (GetChestType(msg.Chest.Id) == ChestType.Guide && msg.Pos == 0 && chestRecord.guide_gained_count == 1)
            {
                ClientInnerMsg m = new ClientInnerMsg(OPCODE_GAME.MsgUnlockedFirstGuideChest);
                Singleton<MessageDispatcher>.Instance.DispatchMessage(m);
            }
        }
    }

    void HandleGainLeagueBall(IMessage message)
    {
        GainLeagueBallMsg rsp = message as GainLeagueBallMsg;
        chestRecord.league_goal_diff_count = rsp.LeagueGoalDiffCount;
        chestRecord.league_next_time = rsp.LeagueNextTime;
        chestRecord.league_owned_count = rsp.LeagueOwnedCount;
        chestRecord.league_today_can_gained_count = rsp.LeagueTodayCanGainedCount;
        // The league chest has no slot, so the panel is refreshed by the league chest's config id.
        OnStateUpdate(getLeagueId());
    }

    /// <summary>
    /// On success the slot is marked CanOpen directly, without reading chest data from the reply.
    /// </summary>
    void HandleRightAwayUnlock(IMessage message)
    {
        RightAwayUnlockMsg msg = message as RightAwayUnlockMsg;
        if (msg.Succeeded)
        {
            chestPos[msg.Pos].state = ChestState.CanOpen;
            OnStateUpdate(chestPos[msg.Pos].id);
        }
    }

    /// <summary>
    /// Only FreeChest resets are handled. The reset time is stored both in the static property that
    /// Update compares against and in chestRecord.
    /// </summary>
    void HandleResetMsg(IMessage message)
    {
        ResetMsg msg = message as ResetMsg;
        if (msg.Type == ResetMsg.Types.Type.FreeChest)
        {
            chestRecord.free_opened_count = 0;
            next_reset_free_time = msg.ResetTime;
            chestRecord.next_reset_free_time = msg.ResetTime;
            if (chestPanel != null)
            {
                // Refreshes the free chest on the panel directly instead of through OnStateUpdate.
                chestPanel.onStateUpdate(getFreeId(), DateTimeHelper.utcNow);
            }
        }
    }

    void HandleChestUnlock(IMessage message)
    {
        UnlockChestMsg msg = message as UnlockChestMsg;
        if (msg.Succeeded)
        {
            // remainTime from the server is the value Update then counts down each frame.
            chestPos[msg.Pos].state = msg.Chest.State;
            chestPos[msg.Pos].lastUnlockTime = msg.Chest.LastUnlockTime;
            chestPos[msg.Pos].remainTime = msg.Chest.RemainTime;
            OnStateUpdate(chestPos[msg.Pos].id);
        }
    }

    /// <summary>
    /// A slot position takes priority. Otherwise the id is matched against the league and free
    /// config ids in turn. A free open moves one chest from owned to opened, so opening 1 of 2
    /// owned gives owner 1 and opened +1.
    /// </summary>
    void HandleChestOpenMsg(IMessage message)
    {
        string warnStr = string.Empty;
        OpenChestMsg msg = message as OpenChestMsg;
        if (msg.Succeeded)
        {
            if (msg.Pos < POS_COUNT && msg.Pos >= 0)
            {
                chestPos[msg.Pos].state = ChestState.No;
            }
            else if (msg.Id == getLeagueId())
            {
                _chestRecord.league_owned_count--;
            }
            else if (msg.Id == getFreeId())
            {
                _chestRecord.free_opened_count++;
                _chestRecord.free_owner_count--;
            }
            else if (msg.Id == GetIdByType(ChestType.Guide))
            {
            }

            OnStateUpdate(msg.Id);

            // The opened contents are shown only when a display has been attached.
            if (contentShow != null)
            {
                contentShow.Show(msg.Id, msg.Content);
            }
        }
    }

    /// <summary>
    /// Returns the id of the first config entry of that type, or 0 when none exists. There is no
    /// Inited guard, so configs must already be loaded.
    /// </summary>
    uint GetIdByType(ChestType type)
    {
        for (int i = 0; i < configs.Chest.Count; i++)
        {
            if (configs.Chest[i].Type == type)
            {
                return configs.Chest[i].Id;
            }
        }
        return 0;
    }

    /// <summary>
    /// The chest type is looked up from the reply id before the branches. Slot gains write the
    /// whole slot, free gains copy the three free counters, and league gains only refresh the
    /// panel.
    /// </summary>
    void HandleChestGainMsg(IMessage message)
    {
        GainChestMsg rsp = message as GainChestMsg;
        if (rsp.Succeeded)
        {
            ChestType type = GetChestType(rsp.Id);
            if (rsp.Pos >= 0 && rsp.Pos < POS_COUNT)
            {
                chestPos[rsp.Pos].number = rsp.Pos;
                chestPos[rsp.Pos].state = rsp.Chest.State;
                chestPos[rsp.Pos].lastUnlockTime = rsp.Chest.LastUnlockTime;
                chestPos[rsp.Pos].id = rsp.Chest.Id;
                chestPos[rsp.Pos].lv = rsp.Chest.Lv;
                OnStateUpdate(chestPos[rsp.Pos].id);
            }
            else if (type == ChestType.Free)
            {
                chestRecord.free_last_time = rsp.FreeLastTime;
                chestRecord.free_owner_count = rsp.FreeOwnerCount;
                chestRecord.free_opened_count = rsp.FreeOpenedCount;
                OnStateUpdate(getFreeId());
            }
            else if (type == ChestType.League)
            {
                OnStateUpdate(rsp.Id);
            }
        }
    }

    /// <summary>
    /// The server's GuideOpenedCount becomes guide_gained_count, which the first-guide checks
    /// compare with 1.
    /// </summary>
    void HandleChestRecordMsg(IMessage message)
    {
        ChestRecordMsg msg = message as ChestRecordMsg;
        chestRecord.free_last_time = msg.FreeLastTime;
        chestRecord.free_opened_count = msg.FreeOpenedCount;
        chestRecord.free_owner_count = msg.FreeOwnerCount;
        chestRecord.guide_gained_count = msg.GuideOpenedCount;
        chestRecord.league_goal_diff_count = msg.LeagueGoalDiffCount;
        chestRecord.league_next_time = msg.LeagueNextTime;
        chestRecord.league_owned_count = msg.LeagueOwnedCount;
        chestRecord.league_today_can_gained_count = msg.LeagueTodayCanGainedCount;
        chestRecord.gained_count = msg.GainedCount;
        chestRecord.next_reset_free_time = msg.NextResetFreeTime;

        next_reset_free_time = chestRecord.next_reset_free_time;

        // Each entry is stored at the slot given by its own Number, not at i. All four slots are
        // created only when those numbers cover 0..3.
        for (int i = 0; i < chestPos.Length; i++)
        {
            int number = msg.ChestPos4[i].Number;
            chestPos[number] = new ChestPosRecord();
            chestPos[number].number = number;
            chestPos[number].id = msg.ChestPos4[i].Id;
            chestPos[number].state = msg.ChestPos4[i].State;
            chestPos[number].lv = msg.ChestPos4[i].Lv;
            chestPos[number].lastUnlockTime = msg.ChestPos4[i].LastUnlockTime;
            chestPos[number].remainTime = msg.ChestPos4[i].RemainTime;
        }
    }

    /// <summary>
    /// The four limits are static copies. The message itself is kept for the per-chest lookups
    /// below.
    /// </summary>
    void HandleChestAndConfigsMsg(IMessage message)
    {
        configs = message as ChestAndConfigMsg;
        free_max_count = configs.Config.FreeMaxCount;
        owner_free_max_count = configs.Config.OwnerFreeMaxCount;
        league_goal_diff_cost = configs.Config.LeagueGoalDiffCost;
        rightaway_cost_coefficient = configs.Config.RightawayCostCoefficient;
    }

    /// <summary>
    /// Returns 0 for an index outside 0..3.
    /// </summary>
    public float GetRemainTime(int pos)
    {
        if (pos >= 0 && pos < POS_COUNT)
        {
            return chestPos[pos].remainTime;
        }
        return 0;
    }

    public long getLastUnlockTime(int pos)
    {
        if (!Inited)
        {
            return 0;
        }
        return chestPos[pos].lastUnlockTime;
    }

    /// <summary>
    /// Cost of skipping a given number of seconds. Whole minutes are taken with integer division,
    /// and the cost is the ceiling of minutes divided by the coefficient. For example, 150 s gives
    /// 2 min, and with a coefficient of 10 that is ceil(0.2) = 1.
    /// </summary>
    public uint getRightAwayCost(long time)
    {
        if (!Inited)
        {
            return 0;
        }
        long minute = time / 60;
        return (uint)Mathf.Ceil(minute / rightaway_cost_coefficient);
    }

    /// <summary>
    /// Unlocking slots pay for the time left, which is the unlock time minus the time since
    /// lastUnlockTime. CanUnlock slots pay for the full unlock time. Any other state, including
    /// data not loaded yet, costs 0. For example, unlock time 3600 s started 600 s ago leaves 3000
    /// s = 50 min, which is 5 with a coefficient of 10.
    /// </summary>
    public uint getRightAwayCost(int pos)
    {
        ChestState state = getState(pos);
        float minute = 0;
        if (state == ChestState.Unlocking)
        {
            minute = (getUnlockTime(getPosId(pos)) - (DateTimeHelper.utcNow - getLastUnlockTime(pos))) / 60f;
        }
        else if (state == ChestState.CanUnlock)
        {
            minute = getUnlockTime(pos) / 60f;
        }
        return (uint)Mathf.Ceil(minute / rightaway_cost_coefficient);
    }

    /// <summary>
    /// An unknown id logs an error and falls back to Normal, the same value returned before init.
    /// </summary>
    public ChestType GetChestType(uint id)
    {
        if (!Inited)
        {
            return ChestType.Normal;
        }
        for (int i = 0; i < configs.Chest.Count; i++)
        {
            if (id == configs.Chest[i].Id)
            {
                return configs.Chest[i].Type;
            }
        }

        Debug.LogError("get chest type error, because not find id");
        return ChestType.Normal;
    }

    public ChestQuality GetChestQuality(uint id)
    {
        if (!Inited)
        {
            return ChestQuality.Green;
        }
        for (int i = 0; i < configs.Chest.Count; i++)
        {
            if (id == configs.Chest[i].Id)
            {
                return configs.Chest[i].Quality;
            }
        }

        Debug.LogError("get chest quality error, because not find id");
        return ChestQuality.Green;
    }

    

    public long getUnlockTime(uint id)
    {
        if (!Inited)
        {
            return 0;
        }
        for (int i = 0; i < configs.Chest.Count; i++)
        {
            if (id == configs.Chest[i].Id)
            {
                return configs.Chest[i].UnlockTime;
            }
        }
        return 0;
    }

    /// <summary>
    /// The config Name is used as a text key. An unknown id passes an empty key to TextManager.
    /// </summary>
    public string getChestName(uint id)
    {
        if (!Inited)
        {
            return string.Empty;
        }
        string name = string.Empty;
        for (int i = 0; i < configs.Chest.Count; i++)
        {
            if (id == configs.Chest[i].Id)
            {
                name = configs.Chest[i].Name;
                break;
            }
        }
        return Singleton<TextManager>.Instance[name];
    }

    public uint getFreeId()
    {
        if (!Inited)
        {
            return 0;
        }
        uint id = 0;
        for (int i = 0; i < configs.Chest.Count; i++)
        {
            if (configs.Chest[i].Type == ChestType.Free)
            {
                id = configs.Chest[i].Id;
                break;
            }
        }
        return id;
    }

    public uint getLeagueId()
    {
        if (!Inited)
        {
            return 0;
        }
        uint id = 0;
        for (int i = 0; i < configs.Chest.Count; i++)
        {
            if (configs.Chest[i].Type == ChestType.League)
            {
                id = configs.Chest[i].Id;
                break;
            }
        }
        return id;
    }

    /// <summary>
    /// The result is ICON_PATH plus the config icon, ready for a resource load. An unknown id
    /// returns ICON_PATH alone.
    /// </summary>
    public string getIcon(uint id)
    {
        if (!Inited)
        {
            return string.Empty;
        }
        string icon = ICON_PATH;
        for (int i = 0; i < configs.Chest.Count; i++)
        {
            if (configs.Chest[i].Id == id)
            {
                icon += configs.Chest[i].Icon;
                break;
            }
        }
        return icon;
    }

    /// <summary>
    /// A negative lv means the player's MaxStaNum from DataCenter. The card count comes from the
    /// drop whose Level equals lv, for example getCardNum(id) with MaxStaNum 3 reads the Level 3
    /// drop. It returns 0 when nothing matches.
    /// </summary>
    public int getCardNum(uint id, int lv = -1)
    {
        if (!Inited)
        {
            return 0;
        }
        if (lv < 0)
        {
            lv = Singleton<DataCenter>.Instance.MaxStaNum;
        }
        for (int i = 0; i < configs.Chest.Count; i++)
        {
            if (configs.Chest[i].Id == id)
            {
                RepeatedField<ChestDrop> drops = configs.Chest[i].Drops;
                for (int index = 0; index < drops.Count; index++)
                {
                    if (drops[index].Level == lv)
                    {
                        return drops[index].CardCount;
                    }
                }
            }
        }

        return 0;
    }

    /// <summary>
    /// Empty slots return an empty string instead of a path.
    /// </summary>
    public string getIcon(int pos)
    {
        if (!Inited)
        {
            return string.Empty;
        }
        if (chestPos[pos].state != ChestState.No)
        {
            return getIcon(chestPos[pos].id);
        }
        return string.Empty;
    }

    /// <summary>
    /// Same id and level lookup as getCardNum, but with no default level. It returns 0 when the
    /// chest or level has no drop.
    /// </summary>
    public int getRareGarenteeNum(uint id, int lv)
    {
        if (!Inited)
        {
            return 0;
        }
        for (int i = 0; i < configs.Chest.Count; i++)
        {
            if (id == configs.Chest[i].Id)
            {
                RepeatedField<ChestDrop> drops = configs.Chest[i].Drops;
                for (int index = 0; index < drops.Count; index++)
                {
                    if (lv == drops[index].Level)
                    {
                        return drops[index].RareGarentee;
                    }
                }
            }
        }
        return 0;
    }

    public int getEpicGarenteeNum(uint id, int lv)
    {
        if (!Inited)
        {
            return 0;
        }
        for (int i = 0; i < configs.Chest.Count; i++)
        {
            if (id == configs.Chest[i].Id)
            {
                RepeatedField<ChestDrop> drops = configs.Chest[i].Drops;
                for (int index = 0; index < drops.Count; index++)
                {
                    if (lv == drops[index].Level)
                    {
                        return drops[index].EpicGarentee;
                    }
                }
            }
        }
        return 0;
    }
    #region singleton
    static ChestManager instance;
    /// <summary>
    /// The first read of Instance builds the manager, and that sends the player chest record
    /// request.
    /// </summary>
    private ChestManager()
    {
        ChestRecordMsg msg = new ChestRecordMsg();
        Singleton<Game>.Instance.SendExternalMsg(msg);

        chestRecord = new ChestRecord();
    }

    public static ChestManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ChestManager();
            }
            return instance;
        }
    }

    public void Init()
    {
    }

    /// <summary>
    /// Does nothing until the record message has filled the slots.
    /// </summary>
    public void Update(float delteTime)
    {
        if (!tickStarted)
        {
            return;
        }
        lastTime += delteTime;

        for (int i = 0; i < chestPos.Length; i++)
        {
            // Each Unlocking slot loses the frame time. When it reaches zero it is clamped and the
            // server is told the chest has finished unlocking.
            if (chestPos[i].state == ChestState.Unlocking)
            {
                chestPos[i].remainTime -= delteTime;
                if (chestPos[i].remainTime <= 0)
                {
                    chestPos[i].remainTime = 0;
                    UnlockedChest(i);
                }
            }
        }

        // The counter is reset to 0 rather than reduced by 1, so the time past one second is
        // dropped.
        if (lastTime >= 1.0f)
        {
            lastTime = 0;
            long now = DateTimeHelper.utcNow;
            if (chestPanel != null)
            {
                chestPanel.OnSecondTick(now);
            }
            // The local reset time moves ahead by 86400 before the request goes out, so the next
            // tick does not send again. The server's ResetMsg reply then sets the time to the
            // server's value.
            if (now > next_reset_free_time)
            {
                next_reset_free_time += 86400;
                ResetMsg msg = new ResetMsg();
                msg.Type = ResetMsg.Types.Type.FreeChest;
                Singleton<Game>.Instance.SendExternalMsg(msg);
            }
        }
    }

    /// <summary>
    /// The current time is passed so the panel can work out countdowns from it.
    /// </summary>
    void OnStateUpdate(uint id)
    {
        long now = DateTimeHelper.utcNow;
        if (chestPanel != null)
        {
            chestPanel.onStateUpdate(id, now);
        }
    }

    public ChestState getState(int pos)
    {
        if (!Inited)
        {
            return ChestState.No;
        }
        return chestPos[pos].state;
    }

    /// <summary>
    /// Looks up the config unlock time of the chest in the slot. An empty slot returns 0.
    /// </summary>
    public long getUnlockTime(int pos)
    {
        if (!Inited)
        {
            return 0;
        }
        if (chestPos[pos].state == ChestState.No)
        {
            return 0;
        }
        return getUnlockTime(chestPos[pos].id);
    }

    public uint getPosId(int pos)
    {
        if (!Inited)
        {
            return 0;
        }
        return chestPos[pos].id;
    }

    /// <summary>
    /// Searches by each entry's stored number instead of indexing. It returns 0 when no slot has
    /// that number.
    /// </summary>
    public int getPosLv(int pos)
    {
        for (int i = 0; i < chestPos.Length; i++)
        {
            if (chestPos[i].number == pos)
            {
                return chestPos[i].lv;
            }
        }
        return 0;
    }

    /// <summary>
    /// Remaining seconds of the first Unlocking slot, or -1 when none is unlocking or data is not
    /// loaded.
    /// </summary>
    public float GetRemainTime()
    {
        if (!Inited)
        {
            return -1;
        }
        for (int i = 0; i < POS_COUNT; i++)
        {
            if (chestPos[i].state == ChestState.Unlocking)
            {
                return chestPos[i].remainTime;
            }
        }
        return -1;
    }

    /// <summary>
    /// Only CanUnlock and Unlocking slots can be skipped, and only when the player's diamonds cover
    /// getRightAwayCost for that slot.
    /// </summary>
    public bool canRightAway(int pos)
    {
        uint diamond = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Diamond;
        if (chestPos[pos].state == ChestState.CanUnlock || chestPos[pos].state == ChestState.Unlocking)
        {
            if (diamond >= getRightAwayCost(pos))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        return false;
    }

    /// <summary>
    /// Random.Range(0, 100) gives 0..99. That maps 0..74 to Blue (75%), 75..95 to Green (21%),
    /// 96..97 to Purple (2%) and 98..99 to Gold (2%). The first Normal chest config with that
    /// quality is returned, or 0 when none has it.
    /// </summary>
    public uint getNormalChestIdRandom()
    {
        ChestQuality quality = ChestQuality.NoQuality;
        int random = Random.Range(0, 100);
        if (random < 75)
        {
            quality = ChestQuality.Blue;
        }
        else if (random < 96)
        {
            quality = ChestQuality.Green;
        }
        else if (random < 98)
        {
            quality = ChestQuality.Purple;
        }
        else
        {
            quality = ChestQuality.Gold;
        }

        uint id = 0;
        for (int i = 0; i < configs.Chest.Count; i++)
        {
            if (configs.Chest[i].Type == ChestType.Normal && configs.Chest[i].Quality == quality)
            {
                id = configs.Chest[i].Id;
                break;
            }
        }
        return id;
    }
    #endregion
}
