/*
 * Global leaderboard screen. Intial sends a leaderboard request, labels the column headers,
 * records where the pinned top and bottom copies of the player's row sit on screen, and starts a
 * coroutine that waits for the reply. ReciveMessage stores the reply, after which the coroutine
 * fills the pinned rows and then adds one pooled row per entry each frame. While the list scrolls,
 * OnRenderUpdate pins the player's row at the top or bottom and shrinks the viewport by one row,
 * restoring it when the row is back in view. OnLeave stops the coroutine, returns the rows to the
 * pool and cancels timers.
 */
using SelveNo;
using SGF;
using SGF.Unity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class VC_GlobalRanking : ViewComponetBase
{
    Transform backButton;
    List<Coroutine> coroutineList = new List<Coroutine>();
    List<Timer> timers = new List<Timer>();
    GameObject playerInfoOrign;
    GameObject myinfoup;
    GameObject myinfobottom;
    GameObject myInfo;
    string myrank;
    Transform content;
    VC_PlayerInfo myPlayerInfo;
    RectTransform viewPort;
    Camera uiCamara;
    /// <summary>
    /// Screen positions of the pinned rows, taken once in Intial; OnRenderUpdate compares the
    /// player's row against them.
    /// </summary>
    private Vector2 viewPortLeftTop;
    private Vector2 viewPortLeftBotton;
    RectTransform viewportRect;
    
    Transform myTopInfo;
    Transform myBottomInfo;

    ScrollRect scorllRect;
    Transform maskTop;
    Mask maskTopMask;
    Transform maskBottom;
    Mask maskBottomMask;
    uint myRankIndex;
    /// <summary>
    /// -1 means not yet measured. OnRenderUpdate sets it to one row's height plus the layout
    /// spacing.
    /// </summary>
    float oneColumnHeight = -1;
    private bool stop;

    List<GameObject> allPlayerInfo = new List<GameObject>();
    Text rankText;
    Text playerText;
    Text clubText;
    Text fansText;
    Text countryText;

    RectTransform viewPortOrignRect;
    RectTransform maskTopRect;
    RectTransform maskBottomRect;

    /// <summary>
    /// Height and top inset of the viewport as laid out, kept so the viewport can be shrunk by one
    /// row and later restored.
    /// </summary>
    float viewPortHeight;
    float orginViewPortTop;
    float originViewPortBottomMargin;

    /// <summary>
    /// Set once every leaderboard row has been added.
    /// </summary>
    bool haveGenerate;

    public override void Intial(params object[] paras)
    {
        base.Intial();
        stop = false;

        playerInfoOrign = ResourceManager.Instance.Load<GameObject>("UIPrefab/ViewComponet/VC_PlayerInfo");
        content = transform.FindChildRecursive("Content", false);

        LeaderBoardMsg leaderBoardMsg = new LeaderBoardMsg();
        // The reply arrives later through ReciveMessage, and GenerateAllCells waits on it.
        Singleton<Game>.Instance.SendExternalMsg(leaderBoardMsg);
        UnityEngine.Debug.Log("request ranking data~~~");

        //UI
        rankText = transform.FindChildRecursive("RankText", false).GetComponent<Text>();
        playerText = transform.FindChildRecursive("PlayerText", false).GetComponent<Text>();
        clubText = transform.FindChildRecursive("ClubText", false).GetComponent<Text>();
        fansText = transform.FindChildRecursive("FansText", false).GetComponent<Text>();
        countryText = transform.FindChildRecursive("CountryText", false).GetComponent<Text>();
        countryText.text = Singleton<TextManager>.Instance["TXT_00318"];
        rankText.text = Singleton<TextManager>.Instance["TXT_00303"];
        playerText.text = Singleton<TextManager>.Instance["TXT_00317"];
        clubText.text = Singleton<TextManager>.Instance["TXT_00319"];
        fansText.text = Singleton<TextManager>.Instance["TXT_00320"];

        viewPort = transform.FindChildRecursive("Viewport", false).GetComponent<RectTransform>();
        uiCamara = CameraManager.Instance.GetCamera(CameraManager.CameraType.UICamera);

        viewportRect = viewPort.GetComponent<RectTransform>();


        myTopInfo = transform.FindChildRecursive("TopMyPlayer", false);
        myBottomInfo = transform.FindChildRecursive("BottomMyPlayer", false);
        // Taken while the pinned rows sit at their layout positions. These are the thresholds past
        // which the player's row counts as out of view.
        viewPortLeftTop = RectTransformUtility.WorldToScreenPoint(uiCamara,myTopInfo.transform.position);
        viewPortLeftBotton = RectTransformUtility.WorldToScreenPoint(uiCamara, myBottomInfo.transform.position);

        scorllRect = GetComponentInChildren<ScrollRect>();

        viewPortOrignRect = viewPort.GetComponent< RectTransform>();
        viewPortHeight = viewPort.rect.height;
        orginViewPortTop = Mathf.Abs(viewPort.anchoredPosition.y);

        Vector3[] viewCorners = new Vector3[4];
        viewPort.GetLocalCorners(viewCorners);

        // The view starts hidden and a 0.65-second timer shows it; the timer is stored so OnLeave
        // can cancel it.
        gameObject.SetActive(false);
        myTopInfo.gameObject.SetActive(false);
        myBottomInfo.gameObject.SetActive(false);


        Timer timer1 = Timer.Register(0.65f, () =>
        {
            
            gameObject.SetActive(true);
        });
        timers.Add(timer1);
        // Handle stored so OnLeave can stop the coroutine if the reply or row building is still
        // pending.
        Coroutine temp = MonoHelper.StartCoroutine(GenerateAllCells());
        coroutineList.Add(temp);
    }

    void OnBack()
    {
            // Switches to the main view first, then dispatches the closed-ranking message to
            // listeners.
            Singleton<ViewManager>.Instance.SwitchView(ViewID.MainView, "Back3DCamera");

        //ClosedRankingView
        ClientInnerMsg clientInnerMsg = new ClientInnerMsg(OPCODE_GAME.MsgClosedRankingView);
        Singleton<MessageDispatcher>.Instance.DispatchMessage(clientInnerMsg);
        
    }

    public override void OnRenderUpdate()
    {
        base.OnRenderUpdate();
        if(myPlayerInfo==null)
        {
            return;
        }
        // Measured lazily once the player's row exists. For example, row height 80 with spacing 10
        // gives 90.
        if(oneColumnHeight ==-1)
        {
            oneColumnHeight = myPlayerInfo.GetComponent<RectTransform>().rect.height + scorllRect.content.GetComponent<VerticalLayoutGroup>().spacing;

        }
        // Pins change only while the scroll rect is moving; at rest the current state stays.
        if(scorllRect.velocity.y == 0)
        {
            return;
        }

        var mypos = RectTransformUtility.WorldToScreenPoint(uiCamara, myPlayerInfo.transform.position);
        // Screen y grows upward, so a y above the top threshold means the player's row has
        // scrolled past the top.
        if(mypos.y>viewPortLeftTop.y)
        {
            if((myTopInfo.gameObject.activeSelf == true && myBottomInfo.gameObject.activeSelf ==false))
                {
                    return;
                }
            // The top pin is shown only while scrolling up, and the viewport is inset one extra
            // row from the top. For example, top 200, row 90 and height 900 give inset 290 and
            // size 810.
            if(scorllRect.velocity.y>0)
            {
                myTopInfo.gameObject.SetActive(true);
                myBottomInfo.gameObject.SetActive(false);
                viewPort.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, orginViewPortTop + oneColumnHeight, viewPortHeight - oneColumnHeight);
            }
        }
        else if(mypos.y<viewPortLeftBotton.y)
        {
            if ((myBottomInfo.gameObject.activeSelf == true && myBottomInfo.gameObject.activeSelf == false))
            {
                return;
            }
            // Past the bottom threshold while scrolling down, the bottom pin is shown and the
            // viewport is sized from the bottom edge, inset by one row.
            if(scorllRect.velocity.y<0)
            {
                myBottomInfo.gameObject.SetActive(true);
                myTopInfo.gameObject.SetActive(false);
                viewPort.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Bottom, oneColumnHeight, viewPortHeight - oneColumnHeight);
            }

        }
        else
        { 
            // Back inside the viewport: nothing changes when both the player's own row and the
            // bottom pin are inactive.
            if (!myPlayerInfo.gameObject.activeSelf && !myBottomInfo.gameObject.activeSelf)
            {
                return;
            }
            // A pin stays while scrolling continues in the direction that showed it. Otherwise
            // both pins hide and the viewport returns to its recorded inset and height.
            if(myTopInfo.gameObject.activeSelf == true && myBottomInfo.gameObject.activeSelf == false)
                if (scorllRect.velocity.y > 0)
                {
                    return;
                }

            if (myBottomInfo.gameObject.activeSelf == true && myTopInfo.gameObject.activeSelf == false)
                if (scorllRect.velocity.y < 0)
                {
                    return;
                }
            myTopInfo.gameObject.SetActive(false);
            myBottomInfo.gameObject.SetActive(false);
            viewPort.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, orginViewPortTop, viewPortHeight);
        }
        
    }

    public override void ReciveMessage(Google.Protobuf.IMessage message)
    {
        base.ReciveMessage(message);
        switch (IMessageExt.OpCode(message))
        {
            case OPCODE_GAME.OpLeaderboard:
                // The pass that Intial started, waiting for this reply, builds the rows.
                leaderBoardMsg = message as LeaderBoardMsg;
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Null until the reply arrives; the coroutine's WaitUntil checks it every frame.
    /// </summary>
    LeaderBoardMsg leaderBoardMsg;

    IEnumerator GenerateAllCells()
    {
        // waiting until receive leader information
        yield return new WaitUntil(() => leaderBoardMsg != null);

        //setting mine
        SetMyCell(leaderBoardMsg.SelfNode);


        // allocate all stars
        uint count = 0;
        // Rank indices start at 1 and follow LeaderNode order. Yielding after each row spreads
        // instantiation across frames.
        foreach (LeaderBoardCell cell in leaderBoardMsg.LeaderNode)
        {
            GenerateCell(++count, cell);
            yield return new WaitForEndOfFrame();
        }
        haveGenerate = true;
        yield break;
    }

    void GenerateCell(uint rankIndex, LeaderBoardCell cellMsg)
    {
        // Pooled rows may be inactive and parented under the pool root, so they are activated and
        // reparented below. The initial flags keep a reused row from being initialised twice.
        VC_PlayerInfo playerInfo = ObjectPool.Instance.Pop("UIPrefab/ViewComponet/VC_PlayerInfo").GetComponent<VC_PlayerInfo>();
        allPlayerInfo.Add(playerInfo.gameObject);

        playerInfo.gameObject.SetActive(true);
        if (playerInfo.initial == false)
        {
            playerInfo.Intial();
        }
        VC_HeadSculpture headSculpture = playerInfo.GetComponentInChildren<VC_HeadSculpture>(true);
        if (headSculpture.initial == false)
        {
            headSculpture.Intial();
        }

        playerInfo.transform.SetParent(content);
        playerInfo.transform.localScale = Vector3.one;
        // Keeps the layout's x and y but sets z to 0 after reparenting.
        playerInfo.transform.localPosition = new Vector3(playerInfo.transform.localPosition.x, playerInfo.transform.localPosition.y, 0);
        playerInfo.SetPlayerInfo(rankIndex, cellMsg);
        playerInfo.name = rankIndex.ToString();
        // The row matching the player's rank becomes the one OnRenderUpdate tracks; until it
        // exists, OnRenderUpdate returns early.
        if (rankIndex == myRankIndex)
        {
            myPlayerInfo = playerInfo;
            playerInfo.IsMyPlayer = true;
        }
        else
        {
            playerInfo.IsMyPlayer = false;
        }

    }

    void SetMyCell(LeaderBoardCell cellMsg)
    {
        // myRankIndex has to be set before any GenerateCell call, which the coroutine ensures by
        // calling this first.
        myRankIndex = cellMsg.Rank;
        {
            var topPlayerInfo = myTopInfo.GetComponent<VC_PlayerInfo>();
            topPlayerInfo.Intial();
            topPlayerInfo.GetComponentInChildren<VC_HeadSculpture>(true).Intial();
            topPlayerInfo.SetPlayerInfo(myRankIndex, cellMsg);
            topPlayerInfo.IsMyPlayer = true;
        }

        {
            var bottomPlayerInfo = myBottomInfo.GetComponent<VC_PlayerInfo>();
            bottomPlayerInfo.Intial();
            bottomPlayerInfo.GetComponentInChildren<VC_HeadSculpture>(true).Intial();
            bottomPlayerInfo.SetPlayerInfo(myRankIndex, cellMsg);
            bottomPlayerInfo.IsMyPlayer = true;
        }

        // Ranks above 6 start with the bottom pin shown, and ranks 1 to 6 start with no pin.
        if(cellMsg.Rank>6)
        {
            myBottomInfo.gameObject.SetActive(true);
        }

    }

    public override void OnLeave()
    {
        base.OnLeave();
        // Null handles are skipped.
        foreach(Coroutine temp in coroutineList)
        {
            if (temp != null)
            {
                MonoHelper.StopCoroutine(temp);
            }
        }
        // Each built row goes back to the pool, which deactivates it and moves it under the pool
        // root.
        foreach (GameObject temp in allPlayerInfo)
        {
            ObjectPool.Instance.Push("UIPrefab/ViewComponet/VC_PlayerInfo", temp.gameObject);
        }
        foreach (Timer temp in timers)
        {
            Timer.Cancel(temp);
        }
        stop = true;
    }
}
