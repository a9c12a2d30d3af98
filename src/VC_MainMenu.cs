/*
 * Drives the main menu: Intial resets the ball, cameras and both player models, shows alerts
 * chosen by the first parameter, wires the menu buttons, fills the labels from DataCenter's player
 * data and sends requests for league, player data and skills. ReciveMessage then handles the
 * replies and change notices, refreshing the counters and opening the stadium view once the
 * stadium list returns after a match click. OnFixedUpdate formats the energy countdown that
 * ReciveMessage copies into DataCenter, and OnRenderUpdate polls debug key combinations and
 * DataCenter flags that open league result views. A rewarded video started by WatchVideo is paid
 * out in OnApplicationFocus through the static haveWatchVideo flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SelveNo;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Google.Protobuf;
using DG.Tweening;
using Heyzap;

public class VC_MainMenu : ViewComponetBase
{
    private Button StoreButton;
    private Button matchButton;
    private Button abilityButton;
    private Button equipButton;
    private Text playerName;
    private Text fansCount;
    private GameObject healthPointAni;
    private Button watchVideo;
    /// <summary>
    /// Its text also serves as the last shown energy value, which ReciveMessage parses to detect an
    /// increase before overwriting it.
    /// </summary>
    public Text healthPoint;
    private Text countdown;
    private Button rankingButton ;
    private Dictionary<int, int> skillsInfo;
    private Button watchVideoBtn;
    public GameObject Hint;
    public Text coinCount;          //道具
    public Text diamondCount;       //钻石
    public Button plusCoinBtn;
    public Button plusDiamonBtn;
    private Image redTipImage;
    private Button Accespoint_01;
    private Text AccesPoint_01text;
    private Button Accespoint_02;
    private Text AccesPoint_02text;
    /// <summary>
    /// Static, so it is shared by every instance; set when an incentivized ad is shown and cleared
    /// once OnApplicationFocus pays the reward.
    /// </summary>
    private static bool haveWatchVideo = false;
    private ADOverPanel adOverPanel;
    private Transform notification;
    /// <summary>
    /// Held in a field so the timer callback in ReturnMainGuide can cancel itself.
    /// </summary>
    private Timer timer;

    //手感滑动条
    Slider slider;

    /// <summary>
    /// Original local pose of the back 3D camera, captured on the first Intial and static so later
    /// instances keep it; null means it has not been captured yet.
    /// </summary>
    private static Vector3? back3DCameraLocalPos;
    private static Quaternion back3DCameraLocalRoatation;
    /// <summary>
    /// Set by OnMatchButton and cleared when the stadium list reply arrives, so only a reply that
    /// follows a click switches the view.
    /// </summary>
    public bool isOnClick;
    public override void Intial(params object[] paras)
    {
        base.Intial();
        // The ball is reset here and again further down, after the camera switch.
        ball.ResetBallState();
        
        Transform arrow = ball.transform.Find("Arrows");
        if (arrow != null)
            arrow.gameObject.SetActive(false);
        // For a new user whose DataCenter flag is set, the stored isFirstEnterLeague preference is
        // overwritten with null.
        if (Singleton<DataCenter>.Instance.MyLoginMsg.IsNewUser == true && Singleton<DataCenter>.Instance.isFirstEnterLeague == true)
        {
            PlayerPrefs.SetString("isFirstEnterLeague", null);
        }

        if (Singleton<DataCenter>.Instance.MyLoginMsg.IsNewUser == true && Singleton<DataCenter>.Instance.isFIrstEnterLeagueGroup == true)
        {
            PlayerPrefs.SetString("isFirstEnterLeagueGroup", null);
        }

        // The league group request is sent once; the DataCenter flag stops later Intial calls from
        // repeating it.
        if (!Singleton<DataCenter>.Instance.isRequestLeagueMsg)
        {
            LeagueGroupMsg leagueMsg = new LeagueGroupMsg();
            Game.Instance.SendExternalMsg(leagueMsg);
            Singleton<DataCenter>.Instance.isRequestLeagueMsg = true;
        }

        var back3DCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.Back3DCamera);
        // Only the first capture is kept, so a camera moved by an animation on a later visit does
        // not replace the baseline restored below.
        if (back3DCameraLocalPos == null)
        {
            back3DCameraLocalPos = back3DCamera.transform.localPosition;
            back3DCameraLocalRoatation = back3DCamera.transform.localRotation;
        }

        CameraManager.Instance.OpenCamera(CameraManager.CameraType.UICamera);

        if (Game.Instance.needWaitNextTurn)
        {
            MessageBox.ShowAlertBox(TextManager.Instance["TXT_00036"], TextManager.Instance["TXT_00037"], false, null);
        }

        // The first parameter selects which alert or reset runs; an empty paras array skips every
        // one of these branches.
        if (paras.Length > 0 && paras[0] is ChallengeCanceledMsg)
        {
            ChallengeCanceledMsg msg = paras[0] as ChallengeCanceledMsg;
            if (msg.IsOppOffline)
            {
                MessageBox.ShowAlertBox(TextManager.Instance["TXT_00038"], TextManager.Instance["TXT_00037"], true, null);
            }
        }

        //如果当前玩家无法发送挑战消息，且没有其他错误消息
        if (paras.Length > 0 && paras[0] is ChallengeFailMsg)
        {
            MessageBox.ShowAlertBox(TextManager.Instance["TXT_00285"], TextManager.Instance["TXT_00037"], true, null);
        }

        if (paras.Length > 0 && paras[0] is string && paras[0].ToString().Equals("Disconnect"))
        {
            // After a disconnect the camera animator goes back to Default and the pose captured
            // above is restored; Value cannot be null here because the capture ran earlier in this
            // call.
            back3DCamera.GetComponent<Animator>().Play("Default");
            back3DCamera.transform.localPosition = back3DCameraLocalPos.Value;
            back3DCamera.transform.localRotation = back3DCameraLocalRoatation;
            Singleton<DataCenter>.Instance.OppPlayerMsg = null;
        }

        if (paras.Length > 0 && paras[0] is string && paras[0].ToString().Equals("OppCancelGame"))
        {
            // Same camera restore as for a disconnect, plus an alert, but the opponent message is
            // kept.
            back3DCamera.GetComponent<Animator>().Play("Default");
            back3DCamera.transform.localPosition = back3DCameraLocalPos.Value;
            back3DCamera.transform.localRotation = back3DCameraLocalRoatation;
            MessageBox.ShowAlertBox(TextManager.Instance["TXT_00038"], TextManager.Instance["TXT_00037"], true, null);
        }

        Transform slider_Trans = base.transform.FindChildRecursive("Slider");
        if (slider_Trans != null)
        {
            // The slider is optional; when present it drives the player model's transparency
            // through OnSliderValChanged.
            slider_Trans.GetComponent<Slider>().onValueChanged.AddListener(OnSliderValChanged);
        }

        Singleton<ViewManager>.Instance.CloseGlobalWidget(GlobalWidgetID.GW_Emotion);

        uint[] playerIDs = { Singleton<DataCenter>.Instance.MyLoginMsg.Id };
        // Asks for fresh diamond, coin and fans values; the answer arrives later as
        // MsgMyPlayerDateChanged in ReciveMessage.
        Singleton<ProfilerManager>.Instance.RequestMyPlayerData(new PLAYER_DATA[] { PLAYER_DATA.PpDiamond, PLAYER_DATA.PpCoin, PLAYER_DATA.PpFans });

        var myDummy2 = Singleton<Dummys>.Instance.GetDummyTransform(Dummys.DummyType.ChallengePlayer);
        // The local player stands at the ChallengePlayer dummy facing identity rotation, and the
        // opponent model is placed as goalkeeper at its keeper dummy.
        myPlayer.SetPosition(myDummy2.GetPosition());
        myPlayer.SetRotation(Quaternion.identity);

        oppPlayer.IsKeeper = true;
        oppPlayer.DummyType = Dummys.DummyType.DummyGK;
        oppPlayer.ResetPosAndRotation();

        //球员动作初始化
        if (Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Gender == "male")
            myPlayer.SetAnimationClip(AnimationId.IdelMale1, true, -1f);
        else
            myPlayer.SetAnimationClip(AnimationId.IdelFemal1, true, -1f);

        Game.Instance.AleradyEnterGame = true;
        Singleton<SoundsManger>.Instance.Play(SoundID.Bg_Menu, true, true);

        skillsInfo = new Dictionary<int, int>();

        // The switch to the back 3D camera is skipped only when the first parameter is the string
        // "Back3DCamera"; any other or missing parameter triggers it.
        if (paras.Length <= 0 || !(paras[0] is string) || (string)paras[0] != "Back3DCamera")
            CameraManager.Instance.SwitchCamera(CameraManager.CameraType.Back3DCamera);

        ball.ResetBallState();
        healthPointAni = base.transform.FindChildRecursive("HealthPointAni").gameObject;
        healthPointAni.SetActive(false);
        playerName = base.transform.FindChildRecursive("PlayerNameText").GetComponent<Text>();
        playerName.text = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Nickname;
        fansCount = base.transform.FindChildRecursive("FansCount").GetComponent<Text>();
        fansCount.text = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Fans.ToString();
        healthPoint = base.transform.FindChildRecursive("HealthPoint").GetComponent<Text>();
        healthPoint.text = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Energy.ToString();
        countdown = base.transform.FindChildRecursive("Countdown").GetComponent<Text>();

        notification = base.transform.FindChildRecursive("NotificationTip");
        // The notification tip is shown once: the DataCenter flag is cleared as soon as it is
        // displayed.
        if (Singleton<DataCenter>.Instance.isShowNotification == true)
        {
            notification.gameObject.SetActive(true);
            Singleton<DataCenter>.Instance.isShowNotification = false;
        }
        else
            notification.gameObject.SetActive(false);
        

        Hint = base.transform.FindChildRecursive("Hint").gameObject;
        Hint.SetActive(false);
        coinCount = base.transform.FindChildRecursive("CoinCount").GetComponent<Text>();
        coinCount.text = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.CoinCount.ToString();
        diamondCount = base.transform.FindChildRecursive("DiamondCount").GetComponent<Text>();
        diamondCount.text = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Diamond.ToString();
        watchVideo = base.transform.FindChildRecursive("WatchVideo").GetComponent<Button>();
        watchVideo.onClick.AddListener(WatchVideo);

        equipButton = base.transform.FindChildRecursive("EquipButton").GetComponent<Button>();
        redTipImage = equipButton.transform.FindChildRecursive("RedTipImage").GetComponent<Image>();
        // The red dot on the equip button starts from EquipRedTip and is later only ever turned
        // on, by MsgRedTipUpdate.
        redTipImage.gameObject.SetActive(EquipRedTip.Instance.HaveNewEquip());
        equipButton.onClick.AddListener(() =>
            {
                Singleton<SoundsManger>.Instance.Play(SoundID.Button_In);
                // Until EquipManager.inited is true a click only plays the sound and does not open
                // the equip view.
                if (EquipManager.inited)
                {
                    ClientInnerMsg innerMsg = new ClientInnerMsg(OPCODE_GAME.MsgOpenEquipView);
                    Singleton<MessageDispatcher>.Instance.DispatchMessage(innerMsg);
                    Singleton<ViewManager>.Instance.SwitchView(ViewID.PlayerShowView);
                }
            }
        );

        matchButton = base.transform.FindChildRecursive("MatchButton").GetComponent<Button>();
        matchButton.onClick.AddListener(OnMatchButton);

        abilityButton = base.transform.FindChildRecursive("AbilitesButton").GetComponent<Button>();
        abilityButton.onClick.AddListener(OnAbilitesButton);

        rankingButton = base.transform.FindChildRecursive("RankingButton").GetComponent<Button>();
        rankingButton.onClick.AddListener(OnRankingButtonClick);

        Transform store = base.transform.FindChildRecursive("StoreButton");
        if (store != null)
        {
            StoreButton = store.GetComponent<Button>();
            StoreButton.onClick.AddListener(OnStoreButton);
        }

        plusCoinBtn = base.transform.FindChildRecursive("PlusCoin").GetComponent<Button>();
        plusDiamonBtn = base.transform.FindChildRecursive("PlusDiamond").GetComponent<Button>();
        plusCoinBtn.gameObject.SetActive(false);
        plusDiamonBtn.gameObject.SetActive(false);
        plusCoinBtn.onClick.AddListener(() =>
        {
            
        });
        plusDiamonBtn.onClick.AddListener(() =>
        {
            
        });
        MatchButtonAddListener();
        // The reply, OpLoadSkills, is stored in DataCenter by ReciveMessage.
        RequestLoadSkillMsg();

        Button email = base.transform.FindChildRecursive("Email").GetComponent<Button>();
        email.onClick.AddListener(GoToEmailView);

        // Starts the player model half transparent; the slider, if present, overrides this value.
        myPlayer.SetTransparent(0.5f);
    }

    private void OnSliderValChanged(float arg0)
    {
        myPlayer.SetTransparent(arg0);
    }

    void GoToEmailView()
    {
        Singleton<ViewManager>.Instance.SwitchView(ViewID.EmailView);
    }

    void GoToHeadBgView()
    {
        Singleton<ViewManager>.Instance.SwitchView(ViewID.HeadBgView);
    }

    void OnUpdate()
    {
        Debug.Log( Time.time );
    }

    void WatchVideo()
    {
        Debug.Log("watcd video");
        // In the editor no ad is shown: 10000 coins are requested straight away and the reward
        // panel opens with that amount.
        if (Application.isEditor)
        {
            CoinCountChangedMsg msg = new CoinCountChangedMsg();
            msg.ChangeType = SelveNo.ChangeType.Increase;
            msg.ChangeValue = 10000;
            Game.Instance.SendExternalMsg(msg);
            //打开ad over panel
            if(adOverPanel == null)
            {
                 // Reuses an ADOverPanel already under the parent, including inactive ones, and
                 // instantiates the prefab only when none exists.
                 adOverPanel = base.transform.parent.GetComponentInChildren<ADOverPanel>(true);
                if(adOverPanel == null)
                {
                    GameObject go = GameObject.Instantiate(ResourceManager.Instance.Load<GameObject>("UIPrefab/ViewComponet/ADOverPanel"),base.transform.parent);
                    adOverPanel = go.GetComponent<ADOverPanel>();
                }
            }
            adOverPanel.Show(10000);
            return;
        }
        // The display listener only logs each state; no state changes any game data.
        var cbShow = new HZInterstitialAd.AdDisplayListener((string adState, string adTag) =>
        {
   
            if (adState.Equals("show"))
            {
            }
            if (adState.Equals("hide"))
            {
            }
            if (adState.Equals("click"))
            {
            }
            if(adState.Equals("failed"))
            {
            }
            
            if (adState.Equals("available"))
            {
            }
            if (adState.Equals("fetch_failed"))
            {
            }

            if (adState.Equals("audio_starting"))
            {
            }
            if (adState.Equals("audio_finished"))
            {
            }

            Debug.Log("adstate:" + adState);
        });
        HZInterstitialAd.SetDisplayListener(cbShow);
        // When an ad is available it is shown and the static flag is set, and the 500-coin reward
        // is granted later in OnApplicationFocus; Fetch runs in both cases to load the next ad.
        if(HZIncentivizedAd.IsAvailable())
        {
            HZIncentivizedAd.Show();
            haveWatchVideo = true;
        }
        else
        {
            Debug.Log("no ad");
        }
        HZIncentivizedAd.Fetch();
    }

    

    void OnApplicationFocus(bool focus)
    {
        // Regaining focus after an ad was shown sends a 500-coin increase and opens the reward
        // panel; clearing the flag afterwards limits this to one payout per shown ad.
        if(focus && haveWatchVideo)
        {
            Debug.Log("广告完毕,加金币");
            CoinCountChangedMsg msg = new CoinCountChangedMsg();
            msg.ChangeType = SelveNo.ChangeType.Increase;
            msg.ChangeValue = 500;
            Game.Instance.SendExternalMsg(msg);

            //打开ad over panel
            if(adOverPanel == null)
            {
                 adOverPanel = base.transform.parent.GetComponentInChildren<ADOverPanel>(true);
                if(adOverPanel == null)
                {
                    GameObject go = GameObject.Instantiate(ResourceManager.Instance.Load<GameObject>("UIPrefab/ViewComponet/ADOverPanel"),base.transform.parent);
                    adOverPanel = go.GetComponent<ADOverPanel>();
                }
            }
            adOverPanel.Show(500);
            haveWatchVideo = false;
        }
    }

    void OnRankingButtonClick()
    {
        //朝菜单视图发送打开排名的消息
        ClientInnerMsg innerMsg = new ClientInnerMsg(OPCODE_GAME.MsgOpenRankingView);
        Singleton<MessageDispatcher>.Instance.DispatchMessage(innerMsg);
        Singleton<SoundsManger>.Instance.Play(SoundID.Button_In);
        // Opening the ranking re-requests league group data and sets the DataCenter flags so the
        // league group is shown, not the league, before the view switches.
        LeagueGroupMsg leagueMsg = new LeagueGroupMsg();
        Game.Instance.SendExternalMsg(leagueMsg);
        Singleton<DataCenter>.Instance.isShowLeague = false;
        Singleton<DataCenter>.Instance.isSHowLeagueGroup = true;
        Singleton<ViewManager>.Instance.SwitchView(ViewID.RankingView1);
        
    }

    void OnAbilitesButton()
    {
        Singleton<SoundsManger>.Instance.Play(SoundID.Button_In);
        Singleton<ViewManager>.Instance.SwitchView(ViewID.AbilitiesView);
    }

    void OnMatchButton()
    {
        // The view does not switch here; it waits for the OpLoadstadiums reply handled in
        // ReciveMessage.
        isOnClick = true;
        LoadStadiumsMsg stadiumMsg = new LoadStadiumsMsg();
        Game.Instance.SendExternalMsg(stadiumMsg);
 
        Singleton<SoundsManger>.Instance.Play(SoundID.Staminadown);
    }

    void OnStoreButton()
    {
        Singleton<ViewManager>.Instance.SwitchView(ViewID.StoreView);
    }

    void RequestLoadSkillMsg()
    {
        var sendMsg = new LoadSkillMsg();
        sendMsg.UserId = Singleton<DataCenter>.Instance.MyLoginMsg.Id;
        Debug.Log("send LoadSkillMsg");
        Game.Instance.SendExternalMsg(sendMsg);
    }
    
    //首次装备创建术完毕之后，显示返回首页引导
    public void ReturnMainGuide()
    {
        // Records the tutorial event, then on confirming the prompt attaches a click hint to the
        // match button that a timer stops after 3 seconds.
        Singleton<DataCenter>.Instance.RecordEvent(RecordEventType.EquipmentTutorialOver);
        PromptBox.Show(TextManager.Instance["TXT_00001"][0], TextManager.Instance["TXT_00144"], () =>
        {
            Effects.Instance.AttachParticle(EffectID.UIClickHint, matchButton.gameObject, true, 1.5f);
            // The callback stops the hint effect and cancels the timer it belongs to, read from
            // the field.
            timer = Timer.Register(3, () =>
            {
                Effects.Instance.Stop(EffectID.UIClickHint);
                timer.Cancel();

            });
        });
    }

    public override void ReciveMessage(Google.Protobuf.IMessage message)
    {
        base.ReciveMessage(message);
        // Dispatch is by opcode; unlisted opcodes are handled only by the base class.
        switch (message.OpCode())
        {
            case OPCODE_GAME.OpLoadSkills:
                LoadSkillMsg innerMsg = message as LoadSkillMsg;
                // Stores the skill reply requested by RequestLoadSkillMsg.
                Singleton<DataCenter>.Instance.MyLoadSkillMsg = innerMsg;
                Debug.Log("recieve loadskillMsg");
                break;
            case OPCODE_GAME.MsgMyPlayerDateChanged:
                fansCount.text = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Fans.ToString();
                // Copies the remaining energy time into DataCenter.countdown, which OnFixedUpdate
                // formats every tick.
                Singleton<DataCenter>.Instance.countdown = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.EnergyRemainTime;
                coinCount.text = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.CoinCount.ToString();
                diamondCount.text = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Diamond.ToString();
                ClientInnerMsg iMsg = message as ClientInnerMsg;
                var updatePropties = iMsg.Get<List<PLAYER_DATA>>("propties");
                // The old value is read from the label before it is overwritten below, so the
                // stamina sound plays only on a rise; for example label "3" and new energy 4 plays
                // Staminaup, while 4 to 4 does not.
                if (updatePropties.Contains(PLAYER_DATA.PpEnergy))
                {
                    var newHealthPoint = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Energy;
                    var oldHealthPointStr = uint.Parse(healthPoint.text);
                    if (newHealthPoint > oldHealthPointStr)
                    {
                        Singleton<SoundsManger>.Instance.Play(SoundID.Staminaup);
                    }
                }

                healthPoint.text = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Energy.ToString();
                MatchButtonAddListener();
                break;
            case OPCODE_GAME.MsgRedTipUpdate:
                redTipImage.gameObject.SetActive(true);
                break;
            case OPCODE_GAME.MsgClosedEquipPanel:
                ClientInnerMsg closedEquipMsg = message as ClientInnerMsg;
                // The closing message carries an isGuiding flag; only during the equipment
                // tutorial does it trigger the return-to-menu guide.
                bool isGuiding = closedEquipMsg.Get<bool>("isGuiding");
                //出现装备穿戴完毕返回首页提示
                if(isGuiding)
                {
                    ReturnMainGuide();
                }
                break;
            case OPCODE_GAME.OpLoadstadiums:
                // Replies without a prior match click are ignored; after a click the stadium view
                // opens with "stadium", the match view open message is dispatched and the flag is
                // cleared.
                if(isOnClick)
                {
                    Singleton<ViewManager>.Instance.SwitchView(ViewID.StadiumsView,new object[]{"stadium"});
                    ClientInnerMsg enterSuccess = new ClientInnerMsg(OPCODE_GAME.MsgOpenMatchView);
                    Singleton<MessageDispatcher>.Instance.DispatchMessage(enterSuccess);
                    isOnClick = false;
                }
                break;
            case OPCODE_GAME.OpDailyStore:
                var dailyMsg = message as DailyStore;
                Debug.Log("recieve DailyStore");
                break;
                
        }
    }

    private void MatchButtonAddListener()
    {
    }

    public override void OnFixedUpdate(uint deltaTime)
    {
        base.OnFixedUpdate(deltaTime);
        if (Singleton<DataCenter>.Instance.countdown > 0)
        {
            // Minutes and seconds are truncated to int and padded to two digits, so a countdown of
            // 125 gives 2 and 5 and shows "02:05"; values of 6000 or more show three minute
            // digits.
            float min = Singleton<DataCenter>.Instance.countdown / 60;
            float sec = Singleton<DataCenter>.Instance.countdown % 60;
            countdown.text = ((int)min).ToString().PadLeft(2, '0') + ":" + ((int)sec).ToString().PadLeft(2, '0');
        }
        else
        {
            // At zero or below the label shows two spaces instead of a time.
            countdown.text = "  ";
        }
    }

    public void HealthPointIsNotEnough()
    {
        // The hint stays visible for 2 seconds, after which the HideHint coroutine hides it.
        Hint.SetActive(true);
        StartCoroutine(HideHint());
    }

    IEnumerator HideHint()
    {
        yield return new WaitForSeconds(2.0f);
        Hint.SetActive(false);
    }

    public override void OnRenderUpdate()
    {
        base.OnRenderUpdate();
        // Holding A, B or F while pressing Up or Down sends a coin, diamond or fans change
        // message; the Up variants require a debug build.
        if (Debug.isDebugBuild && Input.GetKey(KeyCode.A) && Input.GetKeyDown(KeyCode.UpArrow))
        {
            CoinCountChangedMsg msg = new CoinCountChangedMsg();
            msg.ChangeType = SelveNo.ChangeType.Increase;
            msg.ChangeValue = 10000;
            Game.Instance.SendExternalMsg(msg);
        }
        if (Input.GetKey(KeyCode.A) && Input.GetKeyDown(KeyCode.DownArrow))
        {
            CoinCountChangedMsg msg = new CoinCountChangedMsg();
            msg.ChangeType = SelveNo.ChangeType.Decrease;
            msg.ChangeValue = 1000;
            Game.Instance.SendExternalMsg(msg);
        }
        if (Debug.isDebugBuild && Input.GetKey(KeyCode.B) && Input.GetKeyDown(KeyCode.UpArrow))
        {
            DiamondCountChangedMsg msg = new DiamondCountChangedMsg();
            msg.ChangeDiamondType = ChangeDiamondType.IncreasDiamond;
            msg.ChangeDiamondValue = 10000;
            Game.Instance.SendExternalMsg(msg);
        }
        if (Input.GetKey(KeyCode.B) && Input.GetKeyDown(KeyCode.DownArrow))
        {
            DiamondCountChangedMsg msg = new DiamondCountChangedMsg();
            msg.ChangeDiamondType = ChangeDiamondType.DecreasDiamond;
            msg.ChangeDiamondValue = 10000;
            Game.Instance.SendExternalMsg(msg);
        }
        if (Debug.isDebugBuild && Input.GetKey(KeyCode.F) && Input.GetKeyDown(KeyCode.UpArrow))
        {
            FansCountChangedMsg msg = new FansCountChangedMsg();
            msg.ChangeFansType = ChangeFansType.IncreasFans;
            msg.ChangeFansValue = 10000;
            Game.Instance.SendExternalMsg(msg);
        }
        if (Input.GetKey(KeyCode.F) && Input.GetKeyDown(KeyCode.DownArrow))
        {
            FansCountChangedMsg msg = new FansCountChangedMsg();
            msg.ChangeFansType = ChangeFansType.DecreasFans;
            msg.ChangeFansValue = 10000;
            Game.Instance.SendExternalMsg(msg);
        }
        if (Input.GetKeyDown(KeyCode.P))
        {
        }

        // These DataCenter flags are polled every render frame and cleared right after switching,
        // so each result view opens once per flag set.
        if (Singleton<DataCenter>.Instance.isRecieveLeagueSettled == true)
        {
            Singleton<ViewManager>.Instance.SwitchView(ViewID.WeekLeagueResultView1);
            Singleton<DataCenter>.Instance.isRecieveLeagueSettled = false;
        }

        if (Singleton<DataCenter>.Instance.isRankPlaced == true)
        {
            Singleton<ViewManager>.Instance.SwitchView(ViewID.LeagueResultView,new object[]{ 0.01 });
            Singleton<DataCenter>.Instance.isRankPlaced = false;
        }

        // When the league time runs out, league data is requested again and the time is reset to
        // 60*60*24*7 = 604800, which stops the request from repeating every frame.
        if(Singleton<DataCenter>.Instance.leagueRemainTime <= 0)
        {
            LeagueGroupMsg leagueMsg = new LeagueGroupMsg();
            Game.Instance.SendExternalMsg(leagueMsg);
            Singleton<DataCenter>.Instance.leagueRemainTime = 60 * 60 * 24 * 7;
        }

        // Pressing L sends a league settled message.
        if (Input.GetKeyDown(KeyCode.L))
        {
            LeagueSettledMsg settledMsg = new LeagueSettledMsg();
            Game.Instance.SendExternalMsg(settledMsg);
        }
    }

  
}
