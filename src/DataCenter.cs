/*
 * Keeps the client's global state: the login and profile messages for both players, per-match
 * passion and tiredness, league groups and configuration, and the Adjust analytics setup.
 * ReciveMessage updates these fields from server and client messages, and the setters and notify
 * methods send updates to the server and broadcast MsgPassionChanged or MsgTiredValueChanged
 * through MessageDispatcher. During a match, points collect in the pending-increase properties and
 * are turned into passion and tiredness when OpRoundFinished arrives. Initial must run before
 * RecordEvent, and MyLoginMsg and MyPlayerMsg must be set before the tiredness setter or
 * SyncPassion are used.
 */
using System;
using SelveNo;
using System.Collections.Generic;
using UnityEngine;
using com.adjust.sdk;
using Google.Protobuf;
using Google.Protobuf.Collections;

/// <summary>
/// Each value gets an Adjust event token in Initial; RecordEvent looks it up, so an unregistered
/// value throws KeyNotFoundException.
/// </summary>
public enum RecordEventType
{
    GameTutorialOver,
    RegisterOver,
    EquipmentTutorialOver
}

public enum ChangeType
{
    Position,
    Image,
    Passion
}

/// <summary>
/// 存储全局数据 
/// </summary>
public class DataCenter : Singleton<DataCenter>, IGameMessageReceiver, IFixedUpdate
{
    /// <summary>
    /// One-based: OpRoundFinished reads AllStadiumsData.Stadiums[stadiumId - 1], so 1 selects the
    /// first stadium.
    /// </summary>
    public int stadiumId = 1;

    public LoginMsg MyLoginMsg;
    private LoadProfileMsg myPlayerMsg;
    public LoadSkillMsg MyLoadSkillMsg;
    public LearnSkillMsg MyLearnSkillMsg;
    public LoadProfileMsg OppPlayerMsg;

    public bool IsHome = true;
    public bool isShowNotification = true; //是否需要更新通知界面

    /// <summary>
    /// Backing fields for MyPassion and OppPassion; the match start and end handlers assign them
    /// directly, which skips clamping, server sync and change messages.
    /// </summary>
    private int myPassion;
    private int oppPassion;

    /// <summary>
    /// The preTurn fields hold each side's tiredness at the end of the previous round, so
    /// OpRoundFinished can measure how much was gained during the current one.
    /// </summary>
    private float preTurnMyTiredValue;
    private float myTiredValue;
    private float preTurnOppTiredValue;
    private float oppTiredValue;

    public bool isShowLeague; //是否显示联赛邀请界面
    public bool isSHowLeagueGroup; //是否显示联赛分组界面
    public int enterFee;  //进场费用
    public int MaxStaNum;//   最大球场号
    public int CurrentStaFansGained;
    public int preStadium; //上个场地
    public bool isOpenEmotion; //是否打开emotion界面
    public int playerLeagueLevel;//玩家联赛等级
    public int playerRank;//玩家排名
    public int playerLaterRank;//结算后玩家排名
    public int playerLaterFans;//结算后玩家球迷数

    public bool isRankPlaced;//是否在场景里面放置Rank，显示在lastGroup界面
    public bool isPlayRankPlacedAni;//是否需要播放放置Rank动画

    public bool isRequestLeagueMsg;//是否请求了联赛分组数据
    public bool isShowLeagueRankMsg;//是否显示联赛分组数据

    public bool isFirstEnterLeague = true;//是否是第一次进入联赛
    public bool isFIrstEnterLeagueGroup = true;//是否第一次进入联赛分组

    public int currentLeagueLv;
    public int lastLeagueLv;
    public int lastRank;
    public bool isRecieveLeagueSettled;

    /// <summary>
    /// Filled only by Initial; a second Initial call throws ArgumentException, because
    /// Dictionary.Add rejects duplicate keys.
    /// </summary>
    private Dictionary<RecordEventType, string> recordEventType2Token = new Dictionary<RecordEventType, string>();

    public DayOfWeek dayOfWeek;

    /// <summary>
    /// Seconds until the league settles, set from OpLeagueGroup and lowered in OnFixedUpdate; the
    /// last tick can leave it slightly below zero, since it subtracts a whole step while the value
    /// is still positive.
    /// </summary>
    public float leagueRemainTime;

    /// <summary>
    /// Returned by MyAttributes while no profile attributes are loaded.
    /// </summary>
    private FinalAttrAndAbility defaultAttribility = new FinalAttrAndAbility
    {
        Power = 10,
        LeftCurl = 10,
        RightCurl = 10,
        Accuracy = 10,
        BallHolding = 10,
        Diving = 10,
        Elevation = 10,
        Endurance = 10,
        InitialPassion = 10,
        PassionIncrease = 10
    };

    public AllStadiums AllStadiumsData = new AllStadiums();

    public List<LeagueGroupData> leagueGroupDataList = new List<LeagueGroupData>();

    /// <summary>
    /// Snapshot of leagueGroupDataList taken just before OpLeaguePlaceChanged rebuilds it, so the
    /// previous standings stay available next to the new ones.
    /// </summary>
    public List<LeagueGroupData> oldLeagueGroupDataList = new List<LeagueGroupData>();

    public List<LeagueInfo> leagueInfoList = new List<LeagueInfo>();

    public List<RewardInfo> rewardInfoList = new List<RewardInfo>();


    public LoadProfileMsg MyPlayerMsg
    {
        get { return myPlayerMsg; }
        set { myPlayerMsg = value; }
    }

    public bool male
    {
        // Throws if MyPlayerMsg or its BasicData is null; the comparison is exact and
        // case-sensitive, so any Gender other than "male" counts as false.
        get { return MyPlayerMsg.BasicData.Gender == "male"; }
    }
    /// <summary>
    /// Registers the event tokens, loads and instantiates the Adjust prefab, sets manual start,
    /// production environment and no buffering on the Adjust component, then starts the SDK with a
    /// production config that logs verbosely and routes event success and failure to the two
    /// logging callbacks.
    /// </summary>
    public void Initial()
    {
        recordEventType2Token.Add(RecordEventType.GameTutorialOver, "ADJUST_EVENT_TOKEN_GAME_TUTORIAL_OVER");
        recordEventType2Token.Add(RecordEventType.RegisterOver, "ADJUST_EVENT_TOKEN_REGISTER_OVER");
        recordEventType2Token.Add(RecordEventType.EquipmentTutorialOver, "ADJUST_EVENT_TOKEN_EQUIPMENT_TUTORIAL_OVER");

        GameObject original = ResourceManager.Instance.Load<GameObject>("SDKS/Ajust/Adjust");
        GameObject ajust = UnityEngine.Object.Instantiate(original);
        Adjust adjust = original.GetComponent<Adjust>();
        adjust.startManually = true;
        adjust.environment = AdjustEnvironment.Production;
        adjust.eventBuffering = false;

        AdjustConfig adjustConfig = new AdjustConfig("ADJUST_APP_TOKEN", AdjustEnvironment.Production);
        adjustConfig.setLogLevel(AdjustLogLevel.Verbose);
        adjustConfig.setEventSuccessDelegate(EventSuccessCallback, "Adjust");
        adjustConfig.setEventFailureDelegate(EventFailureCallback, "Adjust");

        Adjust.start(adjustConfig);
    }

    /// <summary>
    /// Nothing is sent from the Unity editor; on devices the token registered by Initial is wrapped
    /// in an AdjustEvent and tracked.
    /// </summary>
    public void RecordEvent(RecordEventType type)
    {
        if (Application.isEditor)
            return;
        string token = recordEventType2Token[type];
        AdjustEvent adjustEvent = new AdjustEvent(token);
        Adjust.trackEvent(adjustEvent);
    }
    private void EventFailureCallback(AdjustEventFailure obj)
    {
        Debug.Log("ajust event failure callback:" + obj.Message);
    }

    private void EventSuccessCallback(AdjustEventSuccess obj)
    {
        Debug.Log("ajust event sucess callback:" + obj.Message);
    }

    /// <summary>
    /// Unlike the OppPassion setter, this stores the value with no clamp, config write or change
    /// message.
    /// </summary>
    public void SetOppInitialPassion(int passion)
    {
        oppPassion = passion;
    }

    public uint MyId
    {
        get { return MyLoginMsg.Id; }
    }

    public float MyTiredValue
    {
        get { return myTiredValue; }
        // Clamps to [0, Global_TiredValueMax], sends the clamped value to the server and
        // broadcasts the real change with "me" true. Example: max 100, current 90, assigning 120
        // stores 100 with offset 10. MyId reads MyLoginMsg, so login must have finished; even
        // assigning the same value sends both messages.
        set
        {
            float preValue = myTiredValue;
            myTiredValue = Mathf.Clamp(value, 0, GameConfigurations.Instance.GetMyConfig<float>("Global_TiredValueMax"));
            UpdateTiredValueMsg msg = new UpdateTiredValueMsg();
            msg.UserId = MyId;
            msg.TiredValue = myTiredValue;
            Game.Instance.SendExternalMsg(msg);

            ClientInnerMsg clientInnerMsg = new ClientInnerMsg(OPCODE_GAME.MsgTiredValueChanged);
            clientInnerMsg.Put("me", true);
            clientInnerMsg.Put("offset", myTiredValue - preValue);
            MessageDispatcher.Instance.DispatchMessage(clientInnerMsg);
        }
    }

    public float OppTiredValue
    {
        get { return oppTiredValue; }
        // Same clamp as MyTiredValue, but the value goes to the opponent's "TiredValueMatch"
        // config instead of the server, and the broadcast carries "me" false.
        set
        {
            float preValue = oppTiredValue;
            oppTiredValue = Mathf.Clamp(value, 0, GameConfigurations.Instance.GetMyConfig<float>("Global_TiredValueMax"));
            GameConfigurations.Instance.SetOppConfig("TiredValueMatch", oppTiredValue);

            ClientInnerMsg msg = new ClientInnerMsg(OPCODE_GAME.MsgTiredValueChanged);
            msg.Put("me", false);
            msg.Put("offset", oppTiredValue - preValue);
            MessageDispatcher.Instance.DispatchMessage(msg);
        }
    }


    /// <summary>
    /// Seconds left on the energy timer, set by OpPushPlayerData and counted down in OnFixedUpdate.
    /// </summary>
    public float countdown { get; set; }

    public FinalAttrAndAbility MyAttributes
    {
        get
        {
            if (myPlayerMsg == null || myPlayerMsg.BasicData == null || myPlayerMsg.BasicData.Attributes == null)
            {
                return defaultAttribility;
            }
            else
            {
                return myPlayerMsg.BasicData.Attributes;
            }
        }
    }

    /// <summary>
    /// Returns null while no opponent profile with attributes is loaded; OpRoundFinished reads it
    /// for robot opponents, so a robot's profile must be present before a round ends.
    /// </summary>
    public FinalAttrAndAbility OppAttributes
    {
        get
        {
            if (OppPlayerMsg == null || OppPlayerMsg.BasicData == null || OppPlayerMsg.BasicData.Attributes == null)
            {
                return null;
            }
            else
            {
                return OppPlayerMsg.BasicData.Attributes;
            }
        }
    }

    /// <summary>
    /// Raw passion points collected during a round from technical areas and CalPasssion;
    /// OpRoundFinished scales them into passion and sets them back to 0.
    /// </summary>
    public float MyPassionNeedIncrease { get; set; }
    public float OppRobotPassionNeedIncrease { get; set; }

    public int MyPassion
    {
        get { return myPassion; }
        // The value is clamped to [0, Stat_MaxPassion] before the offset is taken, so the
        // broadcast carries the real change. Example: max 100, current 95, adding 20 stores 100
        // and sends offset 5. SyncPassion reads MyPassion, so it has to run after the field is
        // stored.
        set
        {
            int max_passion = GameConfigurations.Instance.GetMyConfig<int>("Stat_MaxPassion");
            value = Mathf.Clamp(value, 0, max_passion);
            int offset = value - myPassion;
            myPassion = value;
            Player.SetMyConfig("PassionValue", myPassion);

            SyncPassion();
            NotifyMyPassionChnaged(offset);
        }
    }

    public int OppPassion
    {
        get { return oppPassion; }
        // Uses a fixed range of 0 to 100 instead of a config maximum, and sends nothing to the
        // server. Example: current 80, assigning 130 stores 100 and sends offset 20.
        set
        {
            int offset = 0;
            if (value > 100)
            {
                offset = 100 - oppPassion;
                oppPassion = 100;
            }
            else if (value < 0)
            {
                offset = 0 - oppPassion;
                oppPassion = 0;
            }
            else
            {
                offset = value - oppPassion;
                oppPassion = value;
            }
            Player.SetOppConfig("PassionValue", oppPassion);

            NotifyOppPassionChanged(offset);
        }
    }

    /// <summary>
    /// Needs MyPlayerMsg.BasicData loaded; sends the current clamped passion under the player's
    /// profile id.
    /// </summary>
    public void SyncPassion()
    {
        UpdatePassionMsg msg = new UpdatePassionMsg();
        msg.UserId = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Id;
        msg.Passion = (uint)Singleton<DataCenter>.Instance.MyPassion;
        Game.Instance.SendExternalMsg(msg);
        UnityEngine.Debug.Log("send updatepassion");
    }

    /// <summary>
    /// Uses the first LeagueInfo whose level equals playerLeagueLevel and returns 0 when none
    /// matches, which includes before OpLeagueConfig arrives.
    /// </summary>
    public float GetLeagueRewardBenefit()
    {
        LeagueInfo leagueInfo = leagueInfoList.Find((o) => { return o.leagueLevel == playerLeagueLevel; });
        if (leagueInfo != null)
            return leagueInfo.rewardBenefit;
        return 0;
    }
    /// <summary>
    /// Returns the raw configured name, or an empty string when nothing matches; the overload
    /// taking a level localizes the name through TextManager and returns null instead.
    /// </summary>
    public string GetLeagueName()
    {
        LeagueInfo leagueInfo = leagueInfoList.Find((o) => { return o.leagueLevel == playerLeagueLevel; });
        if (leagueInfo != null)
            return leagueInfo.leagueName;
        return String.Empty;
    }

    public void NotifyMyPassionChnaged(int passionOffset)
    {
        ClientInnerMsg msg = new ClientInnerMsg(OPCODE_GAME.MsgPassionChanged);
        msg.Put("MyPassion", passionOffset);

        MessageDispatcher.Instance.DispatchMessage(msg);
    }

    public void NotifyOppPassionChanged(int passionOffset)
    {
        ClientInnerMsg msg = new ClientInnerMsg(OPCODE_GAME.MsgPassionChanged);
        msg.Put("OppPassion", passionOffset);

        MessageDispatcher.Instance.DispatchMessage(msg);
    }

    /// <summary>
    /// Each case reads the message by casting it to the type that goes with its opcode.
    /// </summary>
    public void ReciveMessage(IMessage message)
    {
        switch (message.OpCode())
        {
            case OPCODE_GAME.OpPushPlayerData:
                {
                    PushPlayerDataMsg msg = message as PushPlayerDataMsg;

                    // A pushed profile whose id matches ours updates our profile; any other id is
                    // treated as the opponent's. The Key and Value that SetPlayerData returns are
                    // forwarded as "propties" and "prePlayerData".
                    if (MyPlayerMsg.BasicData.Id == msg.Data.Id)
                    {
                        var propties = Player.GetMyPlayer().Profile.SetPlayerData(msg.Data, msg.PushMask);
                        MyPlayerMsg = Player.GetMyPlayer().Profile;

                        // When the pushed Energy is 8 the countdown stops at 0; otherwise it
                        // restarts from EnergyRemainTime, cut to a whole number by the int cast.
                        if (msg.Data.Energy == 8)
                        {
                            countdown = 0;
                        }
                        else
                        {
                            countdown = (int)MyPlayerMsg.BasicData.EnergyRemainTime;
                        }
                        ClientInnerMsg clientMsg = new ClientInnerMsg(OPCODE_GAME.MsgMyPlayerDateChanged);
                        clientMsg.Put("propties", propties.Key);
                        clientMsg.Put("prePlayerData", propties.Value);
                        MessageDispatcher.Instance.DispatchMessage(clientMsg);
                    }
                    else
                    {
                        // Creates the opponent profile on the first push so that SetPlayerData has
                        // an object to fill.
                        if (Player.GetOppPlayer().Profile == null)
                        {
                            Player.GetOppPlayer().Profile = new LoadProfileMsg();
                        }
                        var propties = Player.GetOppPlayer().Profile.SetPlayerData(msg.Data, msg.PushMask);
                        OppPlayerMsg = Player.GetOppPlayer().Profile;
                    }
                }
                break;
            case OPCODE_GAME.OpUpdatePassion:
                {
                    UpdatePassionMsg msg = message as UpdatePassionMsg;
                    // The server's value for the opponent goes through the OppPassion setter, so
                    // it is clamped to 0..100 and broadcast.
                    OppPassion = (int)msg.Passion;
                    Debug.Log("recieve update passsion");
                }
                break;
            case OPCODE_GAME.OpLoadProfile:
                {
                    Debug.Log(" recieve LoadProfileMsg");
                    LoadProfileMsg msg = message as LoadProfileMsg;

                    // A missing message or State 1 leaves the profile untouched and ends
                    // ReciveMessage right here.
                    if (msg == null || msg.State == 1)
                    {
                        return;
                    }
                    var propties = Player.GetMyPlayer().Profile.SetPlayerData(msg.BasicData, msg.DataMask);
                    Singleton<DataCenter>.Instance.MyPlayerMsg = Player.GetMyPlayer().Profile;

                    ClientInnerMsg msg2 = new ClientInnerMsg(OPCODE_GAME.MsgMyPlayerDateChanged);
                    msg2.Put("propties", propties.Key);
                    msg2.Put("prePlayerData", propties.Value);
                    MessageDispatcher.Instance.DispatchMessage(msg2);
                }
                break;
            case OPCODE_GAME.OpLoadstadiums:
                {
                    LoadStadiumsMsg msg = message as LoadStadiumsMsg;
                    MaxStaNum = (int)msg.MaxStaNum;
                    preStadium = (int)msg.PreStaNum;
                    CurrentStaFansGained = (int)msg.CurrentStaFansGained;
                    // Keeps the previous stadium list when the message carries none, so stadiumId
                    // lookups at round end keep working.
                    if (msg.AllStadiumData != null)
                    {
                        AllStadiumsData = msg.AllStadiumData;
                    }
                }
                break;
            case OPCODE_GAME.MsgSkillUsed:
                {
                    ClientInnerMsg msg = message as ClientInnerMsg;
                    int skillId = msg.Get<int>("SkillId");
                    // Item skills cost no passion; for other skills the cost goes through the
                    // MyPassion setter, which stops at 0 and syncs with the server.
                    if (Singleton<SkillManager>.Instance[skillId].IsItemSKill)
                    {
                        return;
                    }
                    Singleton<DataCenter>.Instance.MyPassion -= Singleton<SkillManager>.Instance[skillId].PassionCost;
                }
                break;
            case OPCODE_GAME.OpRoundFinished:
                {
                    // CalPasssion must run first so this round's result points are included before
                    // scaling.
                    CalPasssion();

                    int passionIncreaseMax = GameConfigurations.Instance.GetMyBaseConfig<int>("Global_PassionIncreaseMax");
                    float baseConfigStatMaxPassionIncrease = GameConfigurations.Instance.GetMyBaseConfig<float>("Stat_MaxPassionIncrease");
                    int myConfigStatPassionIncrease = GameConfigurations.Instance.GetMyConfig<int>("Stat_PassionIncrease");
                    // Scaling is (1 + stat / maxStat * increaseMax) * points, with the float cast
                    // avoiding integer division. Example: stat 50, maxStat 100, increaseMax 1, 15
                    // points gives 1.5 * 15 = 22.5, and the int cast adds 22.
                    float passionIncrease = (1 + (float)myConfigStatPassionIncrease / baseConfigStatMaxPassionIncrease * passionIncreaseMax) * MyPassionNeedIncrease;
                    MyPassion += (int)passionIncrease;
                    MyPassionNeedIncrease = 0;
                    if (Player.GetOppPlayer().IsRobot)
                    {
                        // A robot opponent uses the same formula with its profile's
                        // PassionIncrease; human opponents' passion arrives through
                        // OpUpdatePassion instead.
                        float oppPassionIncrease = (1 + OppAttributes.PassionIncrease / baseConfigStatMaxPassionIncrease * passionIncreaseMax) * OppRobotPassionNeedIncrease;
                        OppRobotPassionNeedIncrease = 0;
                        OppPassion += (int)oppPassionIncrease;
                    }

                    uint staEn = AllStadiumsData.Stadiums[stadiumId - 1].EnduranceNeeded;
                    float baseStaMnx = GameConfigurations.Instance.GetMyBaseConfig<float>("Stat_MaxEndurance");
                    int myStaEn = GameConfigurations.Instance.GetMyConfig<int>("Stat_Endurance");
                    float myTiredOffset = MyTiredValue - preTurnMyTiredValue;
                    // The tiredness gained since the last round end is added again, scaled by 1 -
                    // (endurance - required) / maxEndurance. Example: previous 20, current 30,
                    // endurance 60, stadium needs 40, max 100: the factor is 0.8, so 8 is added
                    // and the value becomes 38, subject to the setter's clamp.
                    MyTiredValue += myTiredOffset * (1 - (myStaEn - staEn) / baseStaMnx);
                    GameConfigurations.Instance.SetMyConfig("TiredValueMatch", myTiredValue);
                    // Saving the new value makes the next round measure only the tiredness gained
                    // after this point.
                    preTurnMyTiredValue = MyTiredValue;

                    if (Player.GetOppPlayer().IsRobot)
                    {

                        float oppTiredOffset = OppTiredValue - preTurnOppTiredValue;
                        OppTiredValue += oppTiredOffset * (1 - (OppAttributes.Endurance - staEn) / baseStaMnx);
                        preTurnOppTiredValue = OppTiredValue;
                    }

                }
                break;
            case OPCODE_GAME.OpYouWin:
            case OPCODE_GAME.OpYouLost:
            case OPCODE_GAME.OpStartGame:
                {
                    // Runs at match start and again after a win or loss. The tiredness setters
                    // send to the server and broadcast, while the passion fields are zeroed
                    // directly, so no passion sync or message goes out.
                    MyPassionNeedIncrease = 0;
                    OppRobotPassionNeedIncrease = 0;
                    preTurnMyTiredValue = 0;
                    preTurnOppTiredValue = 0;
                    MyTiredValue = 0;
                    OppTiredValue = 0;
                    myPassion = 0;
                    oppPassion = 0;

                }
                break;
            case OPCODE_GAME.MsgBallTriggerTecArea:
                {
                    ClientInnerMsg msg = message as ClientInnerMsg;
                    TecArea area = msg.Get<TecArea>("triggerArea");
                    // Points wait in the pending totals until OpRoundFinished: 9 for a top corner,
                    // 7 for the top and 5 for a side. They count for us only when our player is
                    // shooting, and for the opponent only when it is a robot that is shooting.
                    switch (area)
                    {
                        case TecArea.LeftTop:
                        case TecArea.RightTop:
                            if (Player.GetMyPlayer().IsShooter)
                            {
                                MyPassionNeedIncrease += 9;
                                Debug.Log("TecArea RightTop or LeftTop+9");
                            }
                            if (Player.GetOppPlayer().IsRobot && Player.GetOppPlayer().IsShooter)
                            {
                                OppRobotPassionNeedIncrease += 9;
                                Debug.Log("robot kick TecArea RightTop or LeftTop+9");
                            }
                            break;
                        case TecArea.Left:
                        case TecArea.Right:
                            if (Player.GetMyPlayer().IsShooter)
                            {
                                MyPassionNeedIncrease += 5;
                                Debug.Log("TecArea Right or Left+5");
                            }
                            if (Player.GetOppPlayer().IsRobot && Player.GetOppPlayer().IsShooter)
                            {
                                OppRobotPassionNeedIncrease += 5;
                                Debug.Log("TecArea Right  or Left+5");
                            }
                            break;
                        case TecArea.Top:
                            if (Player.GetMyPlayer().IsShooter)
                            {
                                MyPassionNeedIncrease += 7;
                                Debug.Log("TecArea Top+7");
                            }

                            if (Player.GetOppPlayer().IsRobot && Player.GetOppPlayer().IsShooter)
                            {
                                OppRobotPassionNeedIncrease += 7;
                                Debug.Log("TecArea Top+7%");
                            }
                            break;
                    }
                }
                break;
            // 联赛
            case OPCODE_GAME.OpLeagueGroup:
                {
                    LeagueGroupMsg leagueGroupMsg = message as LeagueGroupMsg;
                    leagueRemainTime = leagueGroupMsg.RemainSettleTime;

                    // The group list is rebuilt from scratch, one entry per player in the message,
                    // in message order.
                    if (leagueGroupDataList.Count != 0)
                    {
                        leagueGroupDataList.Clear();
                    }

                    playerLeagueLevel = (int)leagueGroupMsg.LeagueLv;
                    playerRank = leagueGroupMsg.CurrentPlace;

                    lastLeagueLv = (int)leagueGroupMsg.LastLeagueLv;
                    lastRank = leagueGroupMsg.LastPlace;

                    for (int i = 0; i < leagueGroupMsg.Players.Count; i++)
                    {
                        LeagueGroupData data = new LeagueGroupData();
                        data.rank = leagueGroupMsg.Players[i].Place;
                        data.fans = leagueGroupMsg.Players[i].Fans;
                        data.head_icon = leagueGroupMsg.Players[i].HeadIcon;
                        data.nickname = leagueGroupMsg.Players[i].Nickname;
                        data.club = leagueGroupMsg.Players[i].Club;
                        data.nation = leagueGroupMsg.Players[i].Nation;
                        leagueGroupDataList.Add(data);
                    }
                    break;
                }
            case OPCODE_GAME.OpLeagueConfig:
                {
                    // Both lists are rebuilt together; every reward row copies its league's level
                    // so GetRewardId can filter on it.
                    if (rewardInfoList.Count != 0)
                    {
                        rewardInfoList.Clear();
                    }
                    if (leagueInfoList.Count != 0)
                    {
                        leagueInfoList.Clear();
                    }

                    LeagueConfigsMsg leagueConfigsMsg = message as LeagueConfigsMsg;
                    for (int i = 0; i < leagueConfigsMsg.Configs.Count; i++)
                    {
                        LeagueInfo leagueInfo = new LeagueInfo();
                        leagueInfo.leagueLevel = (int)leagueConfigsMsg.Configs[i].LeagueLv;
                        leagueInfo.perGroupMaxCount = (int)leagueConfigsMsg.Configs[i].PerGroupMaxCount;
                        leagueInfo.upPos = (int)leagueConfigsMsg.Configs[i].PerGroupUpPos;
                        leagueInfo.downPos = (int)leagueConfigsMsg.Configs[i].PerGroupDownPos;
                        leagueInfo.rewardBenefit = (float)leagueConfigsMsg.Configs[i].ChestRewardBuff;
                        leagueInfo.leagueName = leagueConfigsMsg.Configs[i].Name;
                        leagueInfo.settleTime = (int)leagueConfigsMsg.Configs[i].SettleTime;
                        leagueInfoList.Add(leagueInfo);              
                        for (int j = 0; j < leagueConfigsMsg.Configs[i].Rewards.Count; j++)
                        {
                            RewardInfo rewardInfo = new RewardInfo();
                            rewardInfo.leagueLevel = leagueInfo.leagueLevel;
                            rewardInfo.startPos = (int)leagueConfigsMsg.Configs[i].Rewards[j].StartPos;
                            rewardInfo.endPos = (int)leagueConfigsMsg.Configs[i].Rewards[j].EndPos;
                            rewardInfo.rewardLvId = (int)leagueConfigsMsg.Configs[i].Rewards[j].ChestLvId;
                            rewardInfo.rewardId = leagueConfigsMsg.Configs[i].Rewards[j].ChestId;
                            rewardInfo.rewardLv = leagueConfigsMsg.Configs[i].Rewards[j].ChestLv;
                            rewardInfoList.Add(rewardInfo);
                        }
                    }
                    break;
                }
            case OPCODE_GAME.OpLeaguePlaceChanged:
                {
                    LeagueGroupChangedMsg playerPlaceChanged = message as LeagueGroupChangedMsg;
                    playerLaterRank = playerPlaceChanged.Group.CurrentPlace;
                    playerLeagueLevel = (int)playerPlaceChanged.Group.LeagueLv;
                    oldLeagueGroupDataList.Clear();
                    // Copies the current group into the old list before rebuilding, so views can
                    // compare the two standings.
                    oldLeagueGroupDataList.AddRange(leagueGroupDataList);
                    if (leagueGroupDataList.Count != 0)
                    {
                        leagueGroupDataList.Clear();
                    }
                    for (int i = 0; i < playerPlaceChanged.Group.Players.Count; i++)
                    {
                        LeagueGroupData data = new LeagueGroupData();
                        data.rank = playerPlaceChanged.Group.Players[i].Place;
                        data.fans = playerPlaceChanged.Group.Players[i].Fans;
                        data.head_icon = playerPlaceChanged.Group.Players[i].HeadIcon;
                        data.nickname = playerPlaceChanged.Group.Players[i].Nickname;
                        data.club = playerPlaceChanged.Group.Players[i].Club;
                        data.nation = playerPlaceChanged.Group.Players[i].Nation;
                        leagueGroupDataList.Add(data);
                    }
                    // playerRank is left unchanged here, so the flags compare the new place
                    // against the rank last set by OpLeagueGroup or OpLeagueSettled.
                    if (playerRank != playerLaterRank)
                    {
                        isRankPlaced = true;
                        isPlayRankPlacedAni = true;
                    }
                    break;
                }
            case OPCODE_GAME.OpLeagueSettled:
                {
                    LeagueSettledMsg leagueSettledState = message as LeagueSettledMsg;
                    currentLeagueLv = (int)leagueSettledState.Group.LeagueLv;
                    lastLeagueLv = (int)leagueSettledState.Group.LastLeagueLv;
                    lastRank = leagueSettledState.Group.LastPlace;
                    playerLaterFans = leagueSettledState.Group.LastFans;

                    // After settlement the final place of the finished league becomes the current
                    // rank, and the level becomes the new one.
                    playerRank = lastRank;
                    playerLeagueLevel = currentLeagueLv;
                    isRecieveLeagueSettled = true;
                    break;
                }

        }
    }

    /// <summary>
    /// Adds this round's result points to the pending totals. A shooter gets 10 for a goal and 5
    /// otherwise; a defender gets 10 for no goal and 5 for a goal, plus 9 when the ball ends held.
    /// Example: defending, ball held, no goal gives 19. A robot opponent gets the same points for
    /// its role.
    /// </summary>
    private void CalPasssion()
    {
        Ball ball = Ball.GetBall();
        if (Player.GetMyPlayer().IsShooter)  //我方射门
        {
            if (ball.BallResult == BallResult.Goal)
            {
                MyPassionNeedIncrease += 10;
            }
            else
            {
                MyPassionNeedIncrease += 5;
            }
        }
        else//我方防守
        {
            if (ball.BallResult != BallResult.Goal)
            {
                MyPassionNeedIncrease += 10;//未进球
            }
            else
            {
                MyPassionNeedIncrease += 5;//进球
            }
            if (ball.BallState == BallState.BeHold)
            {
                MyPassionNeedIncrease += 9;//受控球
            }

        }
        if (Player.GetOppPlayer().IsRobot && Player.GetOppPlayer().IsShooter)//机器人射门
        {
            if (ball.BallResult == BallResult.Goal)
            {
                OppRobotPassionNeedIncrease += 10;//进球
            }
            else
            {
                OppRobotPassionNeedIncrease += 5;//未进球
            }
        }
        if (Player.GetOppPlayer().IsRobot && Player.GetOppPlayer().IsKeeper)//机器人防守
        {
            if (ball.BallState == BallState.BeHold)
            {
                OppRobotPassionNeedIncrease += 9;//受控球
            }
            if (ball.BallResult != BallResult.Goal)
            {
                OppRobotPassionNeedIncrease += 10;//未进球
            }
            else
            {
                OppRobotPassionNeedIncrease += 5;//进球
            }
        }
    }

    /// <summary>
    /// deltaTime is in milliseconds, and dividing by Constants.SecondToMs turns it into seconds;
    /// each timer only ticks while it is above zero.
    /// </summary>
    public void OnFixedUpdate(uint deltaTime)
    {
        if (countdown > 0)
        {
            countdown -= deltaTime * 1.0f / Constants.SecondToMs;
        }

        if (leagueRemainTime > 0)
        {
            leagueRemainTime -= deltaTime * 1.0f / Constants.SecondToMs;
        }
    }

    /// <summary>
    /// 获取联赛结算的目标名次奖励ID
    /// </summary>
    public uint GetRewardId(int leagueLevel, int rank)
    {
        // Scans every reward row, and a later match overwrites an earlier one, so the last row
        // whose level matches and whose position range includes the rank wins; returns 0 when none
        // does. Example: rows 1-3 and 4-10 with rank 5 selects the 4-10 row.
        uint id = 0;
        for (int i = 0; i < Singleton<DataCenter>.Instance.rewardInfoList.Count; i++)
        {
            if (leagueLevel == Singleton<DataCenter>.Instance.rewardInfoList[i].leagueLevel && rank >= Singleton<DataCenter>.Instance.rewardInfoList[i].startPos && rank <= Singleton<DataCenter>.Instance.rewardInfoList[i].endPos)
            {
                id = Singleton<DataCenter>.Instance.rewardInfoList[i].rewardId;
            }
        }
        return id;
    }

    public string GetLastLeagueName()
    {
        return GetLeagueName(lastLeagueLv);
    }
    /// <summary>
    /// The first matching level's name is localized through TextManager; returns null when the
    /// level is not configured.
    /// </summary>
    public string GetLeagueName(int leagueLv)
    {
        for (int i = 0; i < Singleton<DataCenter>.Instance.leagueInfoList.Count; i++)
        {
            if (leagueLv == Singleton<DataCenter>.Instance.leagueInfoList[i].leagueLevel)
            {
                return (string)Singleton<TextManager>.Instance[Singleton<DataCenter>.Instance.leagueInfoList[i].leagueName];
            }
        }
        return null;
    }

    /// <summary>
    /// The last matching level wins; returns 0 when the level is not configured.
    /// </summary>
    public int GetTime(int leagueLevel)
    {
        int time = 0;
        for (int i = 0; i < leagueInfoList.Count; i++)
        {
            if (leagueInfoList[i].leagueLevel == leagueLevel)
            {
                time = leagueInfoList[i].settleTime;
            }
        }
        return time;
    }
}
