/*
 * Runs the matchmaking screen. On entry it sends a challenge request, binds the UI, and splits the
 * screen between two player cameras that render into textures. While it waits, it shuffles random
 * avatars for the opponent. The first start-game message from the server launches Complete, which
 * shows the real opponent and runs the VS slide-in. Complete also flashes the home/visit badges,
 * then after three seconds fixes the roles, rebuilds the models and flies coins into the pot. The
 * VS tween's completion leads to the show-up animations and then a switch to the court preview.
 * Cancel and fail replies return to the main view. OnLeave stops the stored coroutines and cancels
 * the timers kept in allTimers.
 */
using DG.Tweening;
using SelveNo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class VC_Match : ViewComponetBase
{
    /// <summary>
    /// Holds nine coin images, MyCoinIcon1 to MyCoinIcon9, filled in StartIntial and flown along a
    /// path by StartCoinAnimation.
    /// </summary>
    List<Image> myCoinIconList = new List<Image>();
    List<Image> myCoinIconList2 = new List<Image>();
    /// <summary>
    /// Holds the opponent's nine coin images, OppCoinIcon1 to OppCoinIcon9, filled the same way as
    /// myCoinIconList.
    /// </summary>
    List<Image> oppCoinIconList = new List<Image>();
    List<Image> oppCoinIconList2 = new List<Image>();

    private Transform player1;
    private Transform player2;
    private Transform matchView;
    private Transform backButton;

    private RectTransform leftImage;
    private RectTransform rightImage;
    /// <summary>
    /// Static, so both render textures outlive this view instance and are created only on the first
    /// Layout, sized from the screen at that moment.
    /// </summary>
    private static RenderTexture leftRd = null;
    private static RenderTexture rightRd = null;

    private Camera player1Camera;
    private Camera player2Camera;

    private Transform vs;

    private Text player1Fans;
    private Text player2Fans;

    private RectTransform vImage;
    private RectTransform sImage;
    private Transform VPos;
    private Transform SPos;
    private Image backBtnBG;
    private Text backBtnText;

    private GameObject myCoinCount;
    private GameObject oppCoinCount;
    private GameObject totalCoinCount;
    private Image myCoinIcon;
    private Image myCoinIcon1;
    private Image myCoinIcon2;
    private Image oppCoinIcon;
    private Image oppCoinIcon1;
    private Image oppCoinIcon2;
    private Image totalCoinIcon;
    private Text myCoinText;
    private Text oppCoinText;
    private Text totalCoinText;
    private Image myHeadBg;
    private Image oppHeagBg;

    private Image myHome;
    private Image oppHome;
    private Image myVisit;
    private Image oppVisit;
    private Text myText;
    private Text oppText;
    /// <summary>
    /// Keeps the ChangeHVImage loop running: Complete sets it true and the three-second timer sets
    /// it false.
    /// </summary>
    private bool changeHVImage = false;

    /// <summary>
    /// Chooses which of the two badge layouts HVChanged shows next; it flips on every call.
    /// </summary>
    bool flag = true;

    private VC_HeadSculpture myHeadScupture;
    private VC_HeadSculpture oppHeadScupture;

    UsingBaseFacade usingBaseFacade;

    Coroutine changeHVImageCroutine = null;
    /// <summary>
    /// Set true when the badge flashing stops and the final roles are shown; nothing in this class
    /// sets it back to false.
    /// </summary>
    public static bool isHVaniEnd = false;

    /// <summary>
    /// Order matters: the challenge request goes out first, StartIntial must bind every UI
    /// reference before Layout and MyTween use them, and MyTween starts the avatar shuffle that
    /// writes to oppHeadScupture.
    /// </summary>
    public override void Intial(params object[] paras)
    {
        base.Intial();
        SendChallenge();
        StartIntial();
        Layout();
        MyTween();
    }

    // 开始Intial
    void StartIntial()
    {
        // Puts the local player at the challenge dummy's spot and stops background music for the
        // wait.
        Transform challengeDummy = Singleton<Dummys>.Instance.GetDummyTransform(Dummys.DummyType.ChallengePlayer);
        myPlayer.SetPosition(challengeDummy.GetPosition());

        Singleton<SoundsManger>.Instance.StopBgSound();

        VC_HeadSculpture[] sculptures = GetComponetsInView<VC_HeadSculpture>();
        // First throws if the view has no sculpture of the requested type, so the view needs one
        // of each.
        myHeadScupture = sculptures.First(s => s.headSculptureType == VC_HeadSculpture.HeadSculptureTye.MySculpture);
        oppHeadScupture = sculptures.First(s => s.headSculptureType == VC_HeadSculpture.HeadSculptureTye.OppSculpture);
        backBtnBG = transform.FindChildRecursive("ChallengeBackButton").GetComponent<Image>();
        backBtnText = transform.FindChildRecursive("BackBtnText").GetComponent<Text>();    
        VPos = transform.FindChildRecursive("VPos");
        SPos = transform.FindChildRecursive("SPos");        
        vs = transform.FindChildRecursive("VS");
        vs.gameObject.SetActive(false);
        vImage = vs.Find("V").GetComponent<RectTransform>();
        sImage = vs.Find("S").GetComponent<RectTransform>();
         
        backButton = transform.FindChildRecursive("ChallengeBackButton");
        backButton.gameObject.SetActive(true);
        // Shows my fan count at once; the opponent's stays blank until StartVsAnimation fills it
        // in.
        player1Fans = transform.FindChildRecursive("Player1Cup").gameObject.GetComponentInChildren<Text>();

        player1Fans.text = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Fans.ToString();
        player2Fans = transform.FindChildRecursive("Player2Cup").gameObject.GetComponentInChildren<Text>();
        player2Fans.text = "";
        player2Fans.gameObject.GetComponentInChildren<Text>().text = string.Empty;

        myCoinCount = transform.FindChildRecursive("MyCoinCount").gameObject;
        oppCoinCount = transform.FindChildRecursive("OppCoinCount").gameObject;
        totalCoinCount = transform.FindChildRecursive("TotalCoinCount").gameObject;
        myCoinIcon = transform.FindChildRecursive("MyCoinIcon").GetComponent<Image>();
        // The range 1 to 9 collects exactly nine icons per side, so nine numbered children must
        // exist under this view.
        for (int i = 1; i < 10; i++)
        {
            Image img = transform.FindChildRecursive("MyCoinIcon" + i).GetComponent<Image>();
            myCoinIconList.Add(img);
        }
        oppCoinIcon = transform.FindChildRecursive("OppCoinIcon").GetComponent<Image>();
        for (int i = 1; i < 10; i++)
        {
            Image img = transform.FindChildRecursive("OppCoinIcon" + i).GetComponent<Image>();
            oppCoinIconList.Add(img);
        }

        totalCoinIcon = transform.FindChildRecursive("TotalCoinIcon").GetComponent<Image>();

        myCoinText = transform.FindChildRecursive("MyCoinText").GetComponent<Text>();
        oppCoinText = transform.FindChildRecursive("OppCoinText").GetComponent<Text>();
        totalCoinText = transform.FindChildRecursive("TotalCoinText").GetComponent<Text>();
        // Only my entry fee is visible while waiting; the opponent's counter and the pot counter
        // appear in Complete.
        oppCoinCount.SetActive(false);
        totalCoinCount.SetActive(false);
        myCoinText.text = Singleton<DataCenter>.Instance.enterFee.ToString();
        myHome = transform.FindChildRecursive("MyHome").GetComponent<Image>();
        oppHome = transform.FindChildRecursive("OppHome").GetComponent<Image>();
        myVisit = transform.FindChildRecursive("MyVisit").GetComponent<Image>();
        oppVisit = transform.FindChildRecursive("OppVisit").GetComponent<Image>();
        myText = transform.FindChildRecursive("MyText").GetComponent<Text>();
        oppText = transform.FindChildRecursive("OppText").GetComponent<Text>();
        // The home/visit badges and their texts stay hidden until HVChanged or the timer in
        // Complete shows them.
        myHome.gameObject.SetActive(false);
        oppHome.gameObject.SetActive(false);
        myVisit.gameObject.SetActive(false);
        oppVisit.gameObject.SetActive(false);
        myText.gameObject.SetActive(false);
        oppText.gameObject.SetActive(false);
        player1 = myPlayer.GetModel();
        // Moves the ball to the DummyBall3 dummy and resets its state for this screen.
        ball.DummyType = Dummys.DummyType.DummyBall3;
        ball.ResetPosAndState(false);

        Transform oppdummy = Singleton<Dummys>.Instance.GetDummyTransform(Dummys.DummyType.Player2Pos);
        oppPlayer.SetPosition(oppdummy.GetPosition());
        oppPlayer.SetRotation(Quaternion.identity);
        // Offsets the opponent's model 3.2 units along local z from the Player2Pos dummy.
        oppPlayer.GetModel().transform.localPosition = new Vector3(0, 0, 3.2f);
        // The back button cancels the challenge; Complete hides it again once a match is found.
        backButton.GetComponent<Button>().onClick.AddListener(OnBackButton);
    }
    
    void HomeAndVisit()
    {
        changeHVImageCroutine = StartCoroutine(ChangeHVImage());
    }

    /// <summary>
    /// Flips the badges every 0.1 s while changeHVImage is true. The check after each wait ends the
    /// loop without one extra flip if the flag is cleared during the wait.
    /// </summary>
    IEnumerator ChangeHVImage()
    {
        while (changeHVImage)
        {
            yield return new WaitForSeconds(0.1f);
            if (changeHVImage == false)
            {
                yield break;
            }
            HVChanged();
        }
    }

    /// <summary>
    /// Alternates between two states. In one, my home image shows beside TXT_00124 and the
    /// opponent's visit image beside TXT_00125; in the other, the images and texts swap sides. Both
    /// texts stay active in either state.
    /// </summary>
    void HVChanged()
    {
        if (flag)
        {
            myHome.gameObject.SetActive(true);
            oppVisit.gameObject.SetActive(true);
            myText.gameObject.SetActive(true);
              myText.text = (string)Singleton<TextManager>.Instance["TXT_00124"];
            myVisit.gameObject.SetActive(false);
            oppHome.gameObject.SetActive(false);
            oppText.gameObject.SetActive(true);
           oppText.text = (string)Singleton<TextManager>.Instance["TXT_00125"];
            flag = false;
        }
        else
        {
            myHome.gameObject.SetActive(false);
            oppVisit.gameObject.SetActive(false);
            myText.gameObject.SetActive(true);
            myText.text = (string)Singleton<TextManager>.Instance["TXT_00125"];
            myVisit.gameObject.SetActive(true);
            oppHome.gameObject.SetActive(true);
            oppText.gameObject.SetActive(true);
             oppText.text = (string)Singleton<TextManager>.Instance["TXT_00124"];
            flag = true;
        }
    }
    // 布局
    void Layout()
    {
        // Each player camera renders into its own texture, shown by the RawImage on LeftImage or
        // RightImage, which gives a side-by-side view of the two players.
        player1Camera = CameraManager.Instance.GetCamera(CameraManager.CameraType.MyPlayerCamera);
        player2Camera = CameraManager.Instance.GetCamera(CameraManager.CameraType.OppPlayerCamera);

        leftImage = ((RectTransform)transform.Find("LeftImage"));
        rightImage = ((RectTransform)transform.Find("RightImage"));
        if (leftRd == null)
        {
            // Integer halving of the width: a 1920x1080 screen gives 960x1080 per side, and an odd
            // width such as 1921 also gives 960.
            leftRd = new RenderTexture(Screen.width / 2, Screen.height, 1);
        }
        if (rightRd == null)
        {
            rightRd = new RenderTexture(Screen.width / 2, Screen.height, 1);
        }
        CameraManager.Instance.SwitchCamera(CameraManager.CameraType.MyPlayerCamera, CameraManager.CameraType.OppPlayerCamera);
        player1Camera.targetTexture = leftRd;
        player2Camera.targetTexture = rightRd;
        leftImage.GetComponent<RawImage>().texture = leftRd;
        rightImage.GetComponent<RawImage>().texture = rightRd;

        
    }
    // 发送挑战消息
    static void SendChallenge()
    {
        ChallengeMsg message = new ChallengeMsg();
        Singleton<Game>.Instance.SendExternalMsg(message);
        Debug.Log("send start challenge msg");
    }
    
    void MyTween()
    {
        // The flag must be set before the coroutine starts, because ChangeHeadImage checks it
        // before its first wait.
        changeHeadImage = true;
        
        StartCoroutine(ChangeHeadImage());
    }
    bool changeHeadImage = false;
    int lastRandomIndex = 0;
    /// <summary>
    /// Six avatar names, indexed 0 to 5 by Random.Range(0, 6) in StepComplete.
    /// </summary>
    List<string> randomHeadImages = new List<string>() {
        "Icon_AvatarFemale1",
        "Icon_AvatarFemale2",
        "Icon_AvatarFemale3",
        "Icon_AvatarMale1",
        "Icon_AvatarMale2",
        "Icon_AvatarMale3",
    };

    /// <summary>
    /// Swaps in a random avatar every 0.3 s. When Complete clears changeHeadImage, the loop ends
    /// only after its current wait, so one more swap can happen before Complete sets the real
    /// avatar a second later.
    /// </summary>
    IEnumerator ChangeHeadImage()
    {
        while (changeHeadImage)
        {
            yield return new WaitForSeconds(0.3f);
            StepComplete();
        }
    }

    void StepComplete()
    {
        Singleton<SoundsManger>.Instance.Play(SoundID.Matching);
        // The integer Range excludes 6. Redrawing until the index differs from lastRandomIndex
        // means two consecutive avatars never match, and since lastRandomIndex starts at 0, the
        // first pick is never index 0.
        int index = UnityEngine.Random.Range(0, 6);
        while (index == lastRandomIndex)
        {
            index = UnityEngine.Random.Range(0, 6);
        }
        oppHeadScupture.SetHeadSculpture(ResourceManager.Instance.Load<Sprite>("UI/Icons/" + randomHeadImages[index]));
        lastRandomIndex = index;
    }

    /// <summary>
    /// Started at most once, from ReciveMessage, on the start-game message. It stops the shuffle,
    /// waits 1 s, and returns early if the view was disposed during the wait.
    /// </summary>
    IEnumerator Complete()
    {
        changeHeadImage = false;
        yield return new WaitForSeconds(1);
        if(disposed == true)
        {
            yield break;
        }
        Singleton<SoundsManger>.Instance.Play(SoundID.Matched);
        // Replaces the last random avatar with the opponent's own head icon from DataCenter.
        oppHeadScupture.SetHeadSculpture(ResourceManager.Instance.Load<Sprite>("UI/Icons/" + Singleton<DataCenter>.Instance.OppPlayerMsg.BasicData.HeadIcon));

        oppCoinCount.SetActive(true);
        totalCoinCount.SetActive(true);
        // Each side shows the entry fee, and the pot reads 0 until the coin animation finishes.
        oppCoinText.text = Singleton<DataCenter>.Instance.enterFee.ToString();
        totalCoinText.text = "0";
        StartVsAnimation();
        backButton.gameObject.SetActive(false);
        changeHVImage = true;
        HomeAndVisit();
        if (disposed == true)
        {
            yield break;
        }
        // After 3 s of flashing, stops it and shows the final roles using DataCenter.IsHome, which
        // ReciveMessage sets. The timer goes into allTimers so OnLeave can cancel it, and the
        // callback also checks disposed.
        Timer hvTimer = Timer.Register(3, delegate () {
            if (disposed == true)
            {
                return;
            }
            changeHVImage = false;
            isHVaniEnd = true;
            // If IsHome is true, my side keeps the home image; otherwise it shows the swapped
            // layout.
            if (Singleton<DataCenter>.Instance.IsHome == true)
            {
                myHome.gameObject.SetActive(true);
                oppVisit.gameObject.SetActive(true);
                myText.gameObject.SetActive(true);
                myText.text = (string)Singleton<TextManager>.Instance["TXT_00124"];
                myVisit.gameObject.SetActive(false);
                oppHome.gameObject.SetActive(false);
                oppText.gameObject.SetActive(true);
                oppText.text = (string)Singleton<TextManager>.Instance["TXT_00125"];
            }
            else
            {
                Singleton<DataCenter>.Instance.IsHome = false;
                myHome.gameObject.SetActive(false);
                oppVisit.gameObject.SetActive(false);
                myText.gameObject.SetActive(true);
                myText.text = (string)Singleton<TextManager>.Instance["TXT_00125"];
                myVisit.gameObject.SetActive(true);
                oppHome.gameObject.SetActive(true);
                oppText.gameObject.SetActive(true);
                oppText.text = (string)Singleton<TextManager>.Instance["TXT_00124"];
            }

            // StartVsAnimation normally fills opp already; this refills it only when it is empty.
            if(opp.Count <= 0)
            {
                var list = Singleton<DataCenter>.Instance.OppPlayerMsg.BasicData.EquipDatas;
                for(int i = 0; i < list.Count; i ++)
                {
                    opp.Add(new EquipingData() { id = list[i].Id, rank = list[i].Rank });
                }
            }

            // StartVsAnimation already rebuilt usingBaseFacade, so the opponent's appearance is
            // read again only when that left it null, and an error is logged if the data is still
            // missing.
            if (usingBaseFacade == null)
            {
                var msg = Singleton<DataCenter>.Instance.OppPlayerMsg.BasicData.BaseFacade;
                if(msg != null)
                {
                    usingBaseFacade = new UsingBaseFacade()
                    {
                        beard_num = msg.Beard,
                        eyesDecorate_num = msg.EyesDecorate,
                        eyes_num = msg.Eyes,
                        face_tattoo_num = msg.FaceTattoo,
                        hair_num = msg.HairDecorate,
                        mouth_num = msg.Mouth,
                        skinColor_num = msg.SkinColor
                    };
                }
                else
                {
                    Debug.LogError("no appearence data, match 241");
                }
            }            
            var isRobot = Singleton<DataCenter>.Instance.OppPlayerMsg.BasicData.IsRobot;

            if(!Singleton<DataCenter>.Instance.IsHome)
            {
                var oppModel = EntityGenerator.Instance.OppPlayer(opp, usingBaseFacade, HomeType.Home, Singleton<DataCenter>.Instance.OppPlayerMsg.BasicData.Gender == "male", isRobot);
                oppModel.name = "oppPlayerModel";
                oppPlayer.ChangeModel(oppModel);
            }

            if(!Singleton<DataCenter>.Instance.IsHome)
            {
                EntityGenerator.Instance.MyPlayer(HomeType.Visit, Singleton<DataCenter>.Instance.male, true);
            }

            // Coins fly only after the roles are fixed; then MsgGetHomeOrVisit is sent to internal
            // listeners.
            StartCoinAnimation();

            var msg1 = new ClientInnerMsg(OPCODE_GAME.MsgGetHomeOrVisit);
            Singleton<MessageDispatcher>.Instance.DispatchMessage(msg1);
        });
        allTimers.Add(hvTimer);
    }
    /// <summary>
    /// Holds the Complete coroutine; a non-null value means a start-game message was already
    /// handled, and OnLeave uses it to stop the coroutine.
    /// </summary>
    Coroutine StartGame;

    /// <summary>
    /// Sends the cancel request and swaps the button to its inactive sprite and text; the view
    /// leaves only when OpChallengeCanceled arrives.
    /// </summary>
    void OnBackButton()
    {
        CancelChallengeMsg message = new CancelChallengeMsg();
        Singleton<Game>.Instance.SendExternalMsg(message);
        Debug.Log("send CancelChallenge msg");
        backBtnBG.sprite = ResourceManager.Instance.Load<Sprite>("UI/Common/Button02_inactive");
        backBtnText.text = "Canceling";
    }

    /// <summary>
    /// Disables both player cameras, which still render into the static textures. It then stops the
    /// stored coroutines and cancels every registered timer, so delayed callbacks do not run
    /// against a view that has been left.
    /// </summary>
    public override void OnLeave()
    {
        base.OnLeave();
        player1Camera.enabled = false;
        player2Camera.enabled = false;
        if (StartGame != null)
        {
            StopCoroutine(StartGame);
        }

        if(changeHVImageCroutine != null)
        {
            StopCoroutine(changeHVImageCroutine);
        }

        if(allTimers.Any())
        {
            allTimers.ForEach(Timer.Cancel);
        }
    }
    List<Timer> allTimers = new List<Timer>();

    public override void ReciveMessage(Google.Protobuf.IMessage message)
    {
        base.ReciveMessage(message);
        switch (message.OpCode())
        {

            case OPCODE_GAME.OpStartGame:
                StartGameMsg startGameMsg = message as StartGameMsg;
                // Records home or visit from the server; the three-second timer in Complete reads
                // it later.
                if (startGameMsg.HomeType == SelveNo.HomeType.Home)
                {
                    Singleton<DataCenter>.Instance.IsHome = true;
                }
                else
                {
                    Singleton<DataCenter>.Instance.IsHome = false;
                }
                Debug.Log("Recieve StartGameMessage");
                // The guard keeps a repeated start message from running Complete twice. Because
                // the coroutine is started by its string name, renaming Complete would leave this
                // call without a target.
                if (StartGame == null)
                {
                    StartGame = StartCoroutine("Complete");
                }

                break;
            case OPCODE_GAME.OpChallengeCanceled:
                Debug.Log("Recieve ChallengeCanceled");
                ChallengeCanceledMsg challengeCanceledMsg = message as ChallengeCanceledMsg;
                // Cancel and fail are handled the same way: switch to MainView with the server
                // message, then dispatch MsgClosedMatchView internally.
                Singleton<ViewManager>.Instance.SwitchView(ViewID.MainView, challengeCanceledMsg);
                ClientInnerMsg clientInnerMsg2 = new ClientInnerMsg(OPCODE_GAME.MsgClosedMatchView);
                Singleton<MessageDispatcher>.Instance.DispatchMessage(clientInnerMsg2);
                break;
            case OPCODE_GAME.OpChallengeFail:
                ChallengeFailMsg challengeFailMsg = message as ChallengeFailMsg;
                Singleton<ViewManager>.Instance.SwitchView(ViewID.MainView, challengeFailMsg);
                ClientInnerMsg clientInnerMsg1 = new ClientInnerMsg(OPCODE_GAME.MsgClosedMatchView);
                Singleton<MessageDispatcher>.Instance.DispatchMessage(clientInnerMsg1);
                break;

        }

    }

    /// <summary>
    /// Icon i starts after i × 0.06 s, so the ninth (i = 8) starts at 0.48 s. Each icon follows a
    /// one-second Catmull-Rom path through eight points, MyPathPoint1 to MyPathPoint8 or
    /// OppPathPoint1 to OppPathPoint8, which transform.Find looks up among direct children.
    /// </summary>
    void StartCoinAnimation()
    {
        for (int i = 0; i < myCoinIconList.Count; i++)
        {
            Image img = myCoinIconList[i];
            Vector3[] v = new Vector3[8];
            for (int j = 0; j < v.Length; j++)
            {
                string pointName = "MyPathPoint" + (j + 1);
                v[j] = transform.Find(pointName).transform.position;
            }
            // The lambda captures img and v, which are declared inside the loop, so each timer
            // moves its own icon along its own copy of the points.
            Timer t = Timer.Register((i) * 0.06f,delegate() {
                img.transform.DOPath(v, 1f, PathType.CatmullRom);
            });
            allTimers.Add(t);
        }
        for (int i = 0; i < oppCoinIconList.Count; i++)
        {
            Image img = oppCoinIconList[i];
            Vector3[] v = new Vector3[8];
            for (int j = 0; j < v.Length; j++)
            {
                string pointName = "OppPathPoint" + (j + 1);
                v[j] = transform.Find(pointName).transform.position;
            }
            Timer t = Timer.Register(i * 0.06f, delegate()
            {
                // Each opponent icon's completion writes the same values: both counters become 0
                // and the pot becomes twice the entry fee, so a fee of 100 shows 200.
                img.transform.DOPath(v, 1f, PathType.CatmullRom).OnComplete(() => { myCoinText.text = "0"; oppCoinText.text = "0"; totalCoinText.text = (Singleton<DataCenter>.Instance.enterFee * 2).ToString();
                });
            });
            allTimers.Add(t);
        }
    }

    /// <summary>
    /// The opponent's equipment as id and rank pairs, used to build its model. StartVsAnimation
    /// fills it, and the Complete timer reads it.
    /// </summary>
    List<EquipingData> opp = new List<EquipingData>();

    /// <summary>
    /// Announces the profile, builds the opponent's walk-in model and starts the VS tween.
    /// </summary>
    void StartVsAnimation()
    {
        RecievePlayerprofile msg = new RecievePlayerprofile();
        Singleton<MessageDispatcher>.Instance.DispatchMessage(msg);
        Singleton<SoundsManger>.Instance.Play(SoundID.Matched);

        var list = Singleton<DataCenter>.Instance.OppPlayerMsg.BasicData.EquipDatas;
        for (int i = 0; i < list.Count; i++)
        {
            opp.Add(new EquipingData() { id = list[i].Id, rank = list[i].Rank });
        }

        var m = Singleton<DataCenter>.Instance.OppPlayerMsg.BasicData.BaseFacade;
        usingBaseFacade = null;
        if (m != null)
        {
            usingBaseFacade = new UsingBaseFacade()
            {
                beard_num = m.Beard,
                eyesDecorate_num = m.EyesDecorate,
                eyes_num = m.Eyes,
                face_tattoo_num = m.FaceTattoo,
                hair_num = m.HairDecorate,
                mouth_num = m.Mouth,
                skinColor_num = m.SkinColor
            };
        }

        bool isRobot = Singleton<DataCenter>.Instance.OppPlayerMsg.BasicData.IsRobot;


        //显示队员
        var model = EntityGenerator.Instance.OppPlayer(opp, usingBaseFacade, HomeType.Visit, Singleton<DataCenter>.Instance.OppPlayerMsg.BasicData.Gender == "male", isRobot, false, false, true);
        model.name = "oppPlayerModel";
        oppPlayer.ChangeModel(model);
        oppPlayer.SetAnimationClip(AnimationId.WalkIntoMatch);
        vs.gameObject.SetActive(true);
        // V and S slide to their anchors in 0.5 s; only V's completion calls PlayAnimation, so the
        // rest of the intro depends on that tween.
        vImage.DOMove(VPos.position, 0.5f).OnComplete(PlayAnimation);
        sImage.DOMove(SPos.position, 0.5f);
        player2Fans.gameObject.GetComponentInChildren<Text>().text = Singleton<DataCenter>.Instance.OppPlayerMsg.BasicData.Fans.ToString();

        //更新周围人数据
        GameConfigurations.Instance.RevertMyConfigToGlobal();
        GameConfigurations.Instance.RevertOppConfigToGlobal();
        myPlayer.RecalBaseAbilities();
        oppPlayer.RecalBaseAbilities();
    }

    void PlayAnimation()
    {
        StartCoroutine(PlayerAni());
    }

    /// <summary>
    /// Waits 3.1 s after the V tween, then starts the 1.55 s countdown to the court preview. A coin
    /// flip from Range(0, 2) picks which player shows up first, and the other follows 0.2 s later.
    /// </summary>
    IEnumerator PlayerAni()
    {
        yield return new WaitForSeconds(3.1f);
        StartCoroutine(SendPlayerIntroFinished());
        int r = UnityEngine.Random.Range(0, 2);
        if(r == 0)
        {
            PlayAni1(oppPlayer);
            StartCoroutine(PlayAni2(myPlayer));
        }
        else
        {
            PlayAni1(myPlayer);
            StartCoroutine(PlayAni2(oppPlayer));
        }
    }

    IEnumerator PlayAni2(Player p)
    {
        yield return new WaitForSeconds(0.2f);
        PlayAni1(p);
    }

    /// <summary>
    /// Picks ShowUP1 or ShowUP2 with equal odds, independently for each player.
    /// </summary>
    void PlayAni1(Player p)
    {
        int r = UnityEngine.Random.Range(0, 2);
        if (r == 0)
        {
            p.SetAnimationClip(AnimationId.ShowUP1);
        }
        else
        {
            p.SetAnimationClip(AnimationId.ShowUP2);
        }
    }

    /// <summary>
    /// Switches to the court preview 1.55 s after the show-up starts, which is 3.1 + 1.55 = 4.65 s
    /// after the V tween completes.
    /// </summary>
    IEnumerator SendPlayerIntroFinished()
    {
        yield return new WaitForSeconds(1.4f + 0.15f);
        Singleton<ViewManager>.Instance.SwitchView(ViewID.CourtPreview);

    }
}
