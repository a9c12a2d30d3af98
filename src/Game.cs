/*
 * Holds the state of the current match, meaning each side's round results and scores, shooting or
 * goalkeeping mode, ball position and flags, and updates it from game messages. ReciveMessage gets
 * server messages once Initial subscribes it to NetClient, plus self-generated messages looped
 * back by SendExternalMsg; it updates state, switches views and passes most messages on to
 * MessageDispatcher. SendExternalMsg sends outgoing messages to the network, or in single play to
 * the local robot agent and SinglePlayerSever. OnFixedUpdate and OnRenderUpdate tick the network,
 * dispatcher, robot and view systems each frame.
 */
using UnityEngine;
using System;
using System.Linq;
using Google.Protobuf;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using SGF.Unity;

public class Game : Singleton<Game>, IGameMessageReceiver, IFixedUpdate, IRenderUpdate
{

	/// <summary>
	/// 指示这场比赛是不是第一次设置了币
	/// </summary>
	public bool HavePlayOnce = false;


    /// <summary>
    /// Resolved lazily by the Canvas property.
    /// </summary>
    Transform canvas;

    /// <summary>
    /// In single play every outgoing message from SendExternalMsg goes here instead of the network.
    /// </summary>
    SinglePlayerSever singerServer = new SinglePlayerSever();
	/// <summary>
	/// 比赛的类型，是大师杯还是普通三回合比赛还是竞技场
	/// </summary>
    public GAME_TYPE GameType
    { get; set; }


	/// <summary>
	/// 指示是否登录过游戏
	/// </summary>
	public bool AleradyEnterGame
	{
		get
		{
			return aleradyEnterGame;
		}

		set
		{
			aleradyEnterGame = value;
		}
	}

	/// <summary>
	/// 玩家属性场景
	/// </summary>
	List<short> m_MyAtts = new List<short> (){ 20, 20, 20 };

    /// <summary>
    /// MyAtts and OppAtts return these lists themselves, so callers change the values in place.
    /// </summary>
    List<short> m_OppAtts = new List<short>() {20,20,20};

    /// <summary>
    /// 我是射门还是扑救
    /// </summary>
    public E_GAME_MODE GameMode
    { get; set; }

    /// <summary>
    /// 我的比分
    /// </summary>
    public uint MyScore
    { get; set; }

    /// <summary>
    /// 对方比分
    /// </summary>
    public uint OppScore
    { get; set; }

    /// <summary>
    /// 存储我这轮每轮的结果
    /// </summary>
    List<bool> myRoundResluts = new List<bool>();

    /// <summary>
    /// Opponent results in the same form as myRoundResluts, one entry per round; both are rebuilt
    /// from FightState messages and emptied by ClearRoundResult.
    /// </summary>
    List<bool> oppRoundResluts = new List<bool>();

    public List<short> MyAtts
    {
        get { return m_MyAtts; }
    }
    public List<short> OppAtts
    {
        get { return m_OppAtts; }
    }

	/// <summary>
	/// 开始游戏的方法
	/// </summary>
    public void Initial()
    {
        //加载的时候从配置文件的加载
        Constants.LocalTest = GameConfigurations.Instance.GetMyConfig<bool>("LocalTest");
        // Stays 1 until a start-shooting or start-goalkeeping message overwrites it.
        BallPosIndex = 1;
        IsBeginner = !Archive.IsRegistered();
        // A second Initial would subscribe again and every server message would be handled twice.
        NetClient.Instance.GetMessage += ReciveMessage;
    }

	/// <summary>
	/// 设置射门和扑救每一轮的结果
	/// </summary>
    public void SetMyCurRoundGoal(bool goal)
    {
        // Only appends; MyScore is not recomputed here, only by FightState handling and
        // ClearRoundResult.
        myRoundResluts.Add(goal);
    }

    /// <summary>
    /// 获取射门和扑救每一轮的结果
    /// </summary>
    public List<bool> GetMyRoundResult()
    {
        // Returns the live list, so later appends and clears are visible to the caller.
        return myRoundResluts;
    }


    internal List<bool> GetOppRoundResult()
    {
        return oppRoundResluts;
    }

    internal void SetOppCurRoundGoal(bool goal)
    {
        oppRoundResluts.Add(goal);
    }


    Transform Canvas
    {
        get
        {
            // Found on first use and kept; GameObject.Find returns null when no active object
            // named Canvas exists, and reading transform then throws.
            return canvas ?? (canvas = GameObject.Find("Canvas").transform);
        }
    }
    private UnityEngine.UI.Text myCenterScore;
    Text MyCenterScore
    {
        get
        {
            // Resolved from the canvas hierarchy on first read and cached afterward.
            if (myCenterScore == null)
            {
                myCenterScore = Canvas.transform.FindChildRecursive("MyCenterScore").GetComponent<Text>();
            }
            return myCenterScore;
        }
    }

    private UnityEngine.UI.Text oppCenterScore;
    Text OppCenterScore
    {
        get
        {
            if (oppCenterScore == null)
            {
                oppCenterScore = Canvas.transform.FindChildRecursive("OppCenterScore").GetComponent<Text>();
            }
            return oppCenterScore;
        }
    }

    /// <summary>
    /// 指示这个比赛是不是新手教程
    /// </summary>
    public bool IsIingTutorial;

    /// <summary>
    /// 开始教程
    /// </summary>
    public void StartBeginerTutorial()
    {
        // A second call while the tutorial runs only logs an error.
        if (IsIingTutorial)
        {
            Debug.LogError("into tutorial again");
            return;
        }
        Singleton<ViewManager>.Instance.NeedCacheView = false;
        IsIingTutorial = true;
        // Single play makes SendExternalMsg route later messages to the robot agent and
        // SinglePlayerSever rather than the network.
        Singleton<Game>.Instance.GameType = GAME_TYPE.GAME_SINGLE_PLAY;
        Singleton<Game>.Instance.IsBeginner = true;
        // Clearing registration, disconnecting and rebuilding the login component restarts the
        // login flow as a new player.
        Archive.ClearRegisterInfo();
        Connection.Instance.DisConnect();
        Singleton<ViewManager>.Instance.DestroyViewComponet<VC_Login>();
        Singleton<ViewManager>.Instance.AddVCInCurrentView<VC_Login>(null
            , false);
    }

    /// <summary>
    /// 停止教程
    /// </summary>
    public void StopBeginerTutorial()
    {
        IsIingTutorial = false;
        Singleton<Game>.Instance.GameType = GAME_TYPE.GAME_QUICK_START;
        // With BasicData null, ReciveMessage stops forwarding server messages to the robot agent,
        // since that check needs it non-null.
        Player.GetOppPlayer().Profile.BasicData = null;
        Connection.Instance.Connect();
        // Dispatches a loading message; IsLoading stores nothing.
        IsLoading = true;
        Singleton<Game>.Instance.IsBeginner = false;
        Singleton<ViewManager>.Instance.NeedCacheView = true;
        Singleton<DataCenter>.Instance.RecordEvent(RecordEventType.GameTutorialOver);
    }
   
    /// <summary>
    /// 清除射门和扑救每一轮的结果
    /// </summary>
    public void ClearRoundResult()
    {
        // Called after a win or loss message has been dispatched, so both sides start the next
        // match at zero.
        myRoundResluts.Clear();
        oppRoundResluts.Clear();
        MyScore = 0;
        OppScore = 0;
    }

    /// <summary>
    /// Shooter position for the current round; ReciveMessage turns a 0 from the server into 3.
    /// </summary>
    public int BallPosIndex
    {
        get;
        set;
    }

    public bool IsLoading
    {
        // Write-only: each assignment dispatches an MsgLoading message whose "isload" entry
        // carries the value, so assigning the same value twice sends two messages.
        set
        {
            if (value)
            {
                var loadMsg = new SelveNo.ClientInnerMsg(OPCODE_GAME.MsgLoading);
                loadMsg.Put("isload", true);
                Singleton<MessageDispatcher>.Instance.DispatchMessage(loadMsg);
            }
            else
            {

                var loadMsg = new SelveNo.ClientInnerMsg(OPCODE_GAME.MsgLoading);
                loadMsg.Put("isload", false);
                Singleton<MessageDispatcher>.Instance.DispatchMessage(loadMsg);

            }

        }

    }


    /// <summary>
    /// 指示是不是新手
    /// </summary>
    public bool IsBeginner
    {
        get;
        set;
    }

    /// <summary>
    /// 指示是不是赢了游戏
    /// 游戏的输赢，用于在结果场景中播放获胜还是失败的动作
    /// </summary>
    public bool WinGame
    {
        get;
        set;
    }

    /// <summary>
    /// 指示需不需要等待下一轮
    /// </summary>
    public bool needWaitNextTurn = false;


    
	/// <summary>
	/// 游戏开始时才运行的方法，当比赛初始化的时候可以运行
	/// </summary>
	public void ReciveMessage(IMessage message)
    {
		// Timing state sees every message before the robot agent and the handlers below.
		RALVITIA.Time.ReciveMessage(message);

        Player opp = Player.GetOppPlayer();
        // With a robot opponent the robot agent also gets each incoming message.
        if (opp && opp.Profile.BasicData != null && opp.Profile.BasicData.IsRobot)
        {
            Singleton<RobotServerAgent>.Instance.ReceiveServerMsg(message);
        }
        switch (message.OpCode())
        {
            case OPCODE_GAME.OpWaitnextturn:
                SelveNo.WaitNextTurnMsg waitMsg = message as SelveNo.WaitNextTurnMsg;
                // A message with the flag false leaves needWaitNextTurn unchanged; the next
                // start-shooting or start-goalkeeping message clears it and closes the alert box.
                if (waitMsg.NeedWaitNextTurn)
                {
                    needWaitNextTurn = true;
                }
                break;
                
            case OPCODE_GAME.OpFightstate:
                Debug.Log("recieve fight state");
                SelveNo.FightStateMsg fightState = message as SelveNo.FightStateMsg;
                var myId = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Id;
                // Player1 results are mine when my id matches PLayer1Id; otherwise the lists swap.
                // Example: as player 2 with Player1RoundResults [true, false] and
                // Player2RoundResults [true, true, false], myRoundResluts is [true, true, false],
                // MyScore 2, OppScore 1.
                if (fightState.PLayer1Id == myId)
                {
                    myRoundResluts.Clear();
                    oppRoundResluts.Clear();
                    foreach (var r1 in fightState.Player1RoundResults)
                    {
                        myRoundResluts.Add(r1);
                        // Recomputed after each add, so the final count covers the whole list; if
                        // a result list is empty the loop never runs and that score keeps its
                        // earlier value.
                        MyScore = (uint)myRoundResluts.Count(r => r == true);
                    }
                    foreach (var r2 in fightState.Player2RoundResults)
                    {
                        oppRoundResluts.Add(r2);
                        OppScore = (uint)oppRoundResluts.Count(r => r == true);
                    }
                }
                else
                {
                    myRoundResluts.Clear();
                    oppRoundResluts.Clear();
                    foreach (var r2 in fightState.Player2RoundResults)
                    {
                        myRoundResluts.Add(r2);
                    }
                    foreach (var r1 in fightState.Player1RoundResults)
                    {
                        oppRoundResluts.Add(r1);
                    }
                    MyScore = (uint)myRoundResluts.Count(r => r == true);
                    OppScore = (uint)oppRoundResluts.Count(r => r == true);
                }
            break;
            
            case OPCODE_GAME.OpStartShooting:
                if (needWaitNextTurn)
                {
                    MessageBox.CloseAlertBox();
                    needWaitNextTurn = false;
                }
                //清空之前的消息
                Singleton<MessageDispatcher>.Instance.ClearBufferMessage();
                SelveNo.StartShootingMsg shootmsg = message as SelveNo.StartShootingMsg;
                // Example: ShooterPos 2 stays 2 only when ArbitrarilyBall is on and the player is
                // not a beginner; 0 always becomes 3, and ArbitrarilyBall off or a beginner forces
                // 3.
                BallPosIndex = shootmsg.ShooterPos;
                if (BallPosIndex == 0)
                {
                    BallPosIndex = 3;
                }
                bool ArbitrarilyBall = GameConfigurations.Instance.GetMyConfig<bool>("ArbitrarilyBall");
                if (!ArbitrarilyBall || IsBeginner)
                {
                    BallPosIndex = 3;
                }
                Debug.Log("receive start shoot msg ,ballPos:" + shootmsg.ShooterPos + " realPos:" + BallPosIndex);
                Singleton<Game>.Instance.GameMode = E_GAME_MODE.EGM_SHOOTING;
                //实现两个场景的切换
                Singleton<ViewManager>.Instance.SwitchView(ViewID.RoundPreviewView);
				Singleton<MessageDispatcher>.Instance.DispatchMessage(message);
			break;
            case OPCODE_GAME.OpStartGoalkeeping:
                //新回合清空数据
                Singleton<MessageDispatcher>.Instance.ClearBufferMessage();
                if (needWaitNextTurn)
                {
                    MessageBox.CloseAlertBox();
                    needWaitNextTurn = false;
                }
                Singleton<Game>.Instance.GameMode = E_GAME_MODE.EGM_GOALKEEPING;
                SelveNo.StartKeepingMsg keepMsg = message as SelveNo.StartKeepingMsg;

                // Same position rules as in the shooting case.
                BallPosIndex = keepMsg.ShooterPos;

                if (BallPosIndex == 0)
                {
                    BallPosIndex = 3;
                }
                bool ArbitrarilyBall2 = GameConfigurations.Instance.GetMyConfig<bool>("ArbitrarilyBall");
                if (!ArbitrarilyBall2 || IsBeginner)
                {
                    BallPosIndex = 3;
                }
                Debug.Log("receive start keeping msg,ballPosIndex:" + BallPosIndex + "realpos:" + BallPosIndex);
                Singleton<ViewManager>.Instance.SwitchView(ViewID.RoundPreviewView);
				Singleton<MessageDispatcher>.Instance.DispatchMessage(message);
			break;
            case OPCODE_GAME.OpYouWin:
				//打完一场比赛，要发送一次点燃
				SelveNo.LeagueGroupMsg lightMsg=new SelveNo.LeagueGroupMsg();
				Singleton<Game>.Instance.SendExternalMsg(lightMsg);
				Debug.Log ("Win----------");
                WinGame = true;
                Singleton<ViewManager>.Instance.SwitchView(ViewID.ResultView);
				Singleton<MessageDispatcher>.Instance.DispatchMessage(message);
			// Clearing comes after dispatch, so handlers of the result message can still read this
			// match's results and scores.
			ClearRoundResult();
                break;
            case OPCODE_GAME.OpYouLost:
				//打完一场比赛，要发送一次点燃
				SelveNo.LeagueGroupMsg lightMsg2=new SelveNo.LeagueGroupMsg();
				Singleton<Game>.Instance.SendExternalMsg(lightMsg2);
				Debug.Log ("Lost----------");
                WinGame = false;
                Singleton<ViewManager>.Instance.SwitchView(ViewID.ResultView);
				Singleton<MessageDispatcher>.Instance.DispatchMessage(message);
			ClearRoundResult();
                break;

            case OPCODE_GAME.OpOppcancelgame:
                // Goes straight to MainView with "OppCancelGame" and is not dispatched further.
                Singleton<ViewManager>.Instance.SwitchView(ViewID.MainView, "OppCancelGame");
                break;

            default:
				// Every other opcode passes through unchanged.
				Singleton<MessageDispatcher>.Instance.DispatchMessage (message);
			break;
        }
    }

    public void Login()
    {
        Connection.Instance.Connect();

        // When AleradyEnterGame is true, only the reconnect and the Initial flag below happen.
        if (!AleradyEnterGame)
        {
            MonoHelper.StartCoroutine(GoView());
        }

        RALVITIA.Application.Instance.Initial = true;
    }

    private bool aleradyEnterGame;

    IEnumerator GoView()
    {
        // Waits one frame before initializing the view manager and opening the load view.
        yield return null;
        Singleton<ViewManager>.Instance.Initial();
		Singleton<ViewManager>.Instance.SwitchView(ViewID.LoadView);
    }




    public void OnFixedUpdate(uint deltaTime)
    {
        // Order: network first, then the message queue, robot, views, camera, skills, animation,
        // connection and data center.
        NetClient.Instance.OnFixedUpdate(deltaTime);

        Singleton<MessageDispatcher>.Instance.UpdateMessageQueue();

        //机器人的逻辑在这边运行
        Player opp = Player.GetOppPlayer();
        // Here the robot check reads opp.IsRobot, while ReciveMessage and SendExternalMsg read
        // Profile.BasicData.IsRobot.
        if (opp && opp.IsRobot)
        {
            Singleton<RobotServerAgent>.Instance.OnFixedUpdate(NetClient.Instance);
        }

        Singleton<ViewManager>.Instance.OnFixedUpdate(deltaTime);
        CameraManager.Instance.OnFixedUpdate(deltaTime);
        Singleton<SkillManager>.Instance.OnFixedUpdate(deltaTime);

        AnimationManager.Instance.OnFixedUpdate(deltaTime);
        Connection.Instance.OnFixedUpdate(deltaTime);
        Singleton<DataCenter>.Instance.OnFixedUpdate(deltaTime);//处理删除复用或者摧毁资源
    }

	/// <summary>
	/// 更新渲染的方法
	/// </summary>
	public void OnRenderUpdate()
	{
        // Nothing updates until the application state leaves AS_NONE.
        if (RALVITIA.Application.Instance.ApplicationState == RALVITIA.ApplicationState.AS_NONE)
        {
            return;
        }

        Singleton<ViewManager>.Instance.OnRenderUpdate();
        CameraManager.Instance.OnRenderUpdate();

        // Pressing C opens the parameters widget.
        if (Input.GetKeyDown(KeyCode.C))
        {
            Singleton<ViewManager>.Instance.ShowGlobalWidget(GlobalWidgetID.GW_ParasArea);
        }
    }


    public void SendExternalMsg(IMessage msg)
    {
        Player opp = Player.GetOppPlayer();
        // Online path: timing stamps are added, the robot agent gets a copy when the opponent is a
        // robot, and the message goes out through NetClient.
        if (GameType != GAME_TYPE.GAME_SINGLE_PLAY)
        {
            IGameCoreMessage gameMsg = msg as IGameCoreMessage;
            IAutoBackMessage selfGenMsg = msg as IAutoBackMessage;
            if (gameMsg != null && selfGenMsg != null)
            {
                // Messages that are both IGameCoreMessage and IAutoBackMessage get one frame added
                // to each base time and are fed back into ReciveMessage before the send. Example:
                // base 100 with OneFrameTime 16 gives 116; a null base gives -1; the int cast
                // drops fractions.
                gameMsg.DeltaTimeBaseShoot = RALVITIA.Time.DeltaTimeBaseOnBallShoot == null ? -1 : (int)(RALVITIA.Time.DeltaTimeBaseOnBallShoot.Value + RALVITIA.Time.OneFrameTime);
                gameMsg.DeltaTimeBaseRound = RALVITIA.Time.DeltaTimeBaseOnSmallRound == null ? -1 : (int)(RALVITIA.Time.DeltaTimeBaseOnSmallRound.Value + RALVITIA.Time.OneFrameTime);

                //自己生成的消息
                Singleton<Game>.Instance.ReciveMessage(gameMsg);
            }
            else
            if (gameMsg != null && selfGenMsg == null)
            {
                // Plain game-core messages carry the base times without the extra frame and are
                // not looped back.
                gameMsg.DeltaTimeBaseShoot = RALVITIA.Time.DeltaTimeBaseOnBallShoot == null ? -1 : (int)(RALVITIA.Time.DeltaTimeBaseOnBallShoot.Value);
                gameMsg.DeltaTimeBaseRound = RALVITIA.Time.DeltaTimeBaseOnSmallRound == null ? -1 : (int)(RALVITIA.Time.DeltaTimeBaseOnSmallRound.Value);
            }

            if (opp != null && opp.Profile.BasicData != null && opp.Profile.BasicData.IsRobot)
            {
                Singleton<RobotServerAgent>.Instance.ReceiveMyMsg(msg);
            }
            NetClient.Instance.Send(msg);
        }
        else if (GameType == GAME_TYPE.GAME_SINGLE_PLAY)
        {
            // Single play: auto-back messages are stamped without the extra frame and looped back;
            // every message then goes to the robot agent and singerServer, and nothing is sent
            // over the network.
            IGameCoreMessage gameMsg = msg as IGameCoreMessage;
            IAutoBackMessage selfGenMsg = msg as IAutoBackMessage;
            if (gameMsg != null && selfGenMsg != null)
            {
                gameMsg.DeltaTimeBaseShoot = RALVITIA.Time.DeltaTimeBaseOnBallShoot == null ? -1 : (int)RALVITIA.Time.DeltaTimeBaseOnBallShoot.Value;
                gameMsg.DeltaTimeBaseRound = RALVITIA.Time.DeltaTimeBaseOnSmallRound == null ? -1 : (int)RALVITIA.Time.DeltaTimeBaseOnSmallRound.Value;

                //自己生成的消息
                Singleton<Game>.Instance.ReciveMessage(gameMsg);
            }

            Singleton<RobotServerAgent>.Instance.ReceiveMyMsg(msg);
            singerServer.ReceiveMsg(msg);
        }
    }
}
