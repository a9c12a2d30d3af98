/*
 * Manages the client's network session as a singleton driven by incoming messages. Connect dials
 * the login server from GameConfigurations, OnConnected then requests game server details, and the
 * OpPushGameServer reply either stops with a maintenance or new-version notice or dials the game
 * server. Once that second connection succeeds IsConnected turns true, and OnFixedUpdate runs a
 * heartbeat cycle with one heartbeat outstanding at a time, whose round-trip time is published as
 * the player's ping level. Disconnects schedule RetryConnect through a Timer, and needReconnect,
 * retryConnectCount and gameServerInfo are shared state that these paths read and reset.
 */
using SelveNo;
using UnityEngine;
using System;
using RALVITIA;
using Google.Protobuf;

public class Connection : IGameMessageReceiver, IFixedUpdate
{
    /// <summary>
    /// Round-trip thresholds in GetFrameTime units, checked from largest to smallest; a heartbeat
    /// slower than a threshold maps to the matching E_PING_LEVEL.
    /// </summary>
    private enum EPLLEVEL
    {
        EPL_THRESHOLD_0 = 10000,
        EPL_THRESHOLD_1 = 2000,
        EPL_THRESHOLD_2 = 1000,
	    EPL_THRESHOLD_3 = 500,
	    EPL_THRESHOLD_4 = 200,
	    EPL_THRESHOLD_5 = 0,
    }

    public bool IsConnected { get; set; }
    /// <summary>
    /// Counts every Connect call; from the second call on, Connect shows the connecting icon.
    /// </summary>
    public uint connectAllTimes = 0;
    private const int HEART_BEAT_INTERVAL = 1000;
    private const int CLIENT_TIMEOUT_TIME = 10000;
    private static Connection instance;


    private PushGameserverMsg gameServerInfo;
    private bool gameServerIsMaintainMode = false;
    /// <summary>
    /// Frame time at which the last HeartBeat was sent; both ping calculations subtract it from the
    /// current frame time.
    /// </summary>
    private uint m_lastHeartBeat = 0;
    /// <summary>
    /// True when no heartbeat is outstanding; OnHeadBeat sends a new one only while this is true,
    /// and a reply or a game server connect sets it back.
    /// </summary>
    private bool m_lastHeartBeatBack = true;
    /// <summary>
    /// Sent to the login server as NotUpVersion, and makes OpPushGameServer skip the VersionState 0
    /// prompt; VersionState -1 is still reported.
    /// </summary>
    private bool ignoreNewVersion = false;//忽略新版本

    /// <summary>
    /// Login endpoint from the last Connect, used to drop shutdown notices for that connection.
    /// </summary>
    private string loginServerIp;
    private int loginPort;
    /// <summary>
    /// Cleared when the game server request is sent and set by OpPushGameServer;
    /// CheckIsGetGameServer retries if it is still false.
    /// </summary>
    private bool getGameServer = false;
    private Timer checkGetGameServerTimer = null;

    /// <summary>
    /// Consecutive retries; reset only by a successful game server connect or by OnReconnet.
    /// </summary>
    private int retryConnectCount = 0;
    private Timer retryConnect;
    /// <summary>
    /// When false RetryConnect does nothing; maintenance, version prompts and OpRelogin set it
    /// false, MsgIgnoreNewVersion sets it true again.
    /// </summary>
    public bool needReconnect = true;

    public static Connection Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new Connection();
            }
            return instance;
        }
    }


    public Connection()
    {

    }

    /// <summary>
    /// Routes each opcode of the connection flow; messages with other opcodes are ignored.
    /// </summary>
    public void ReciveMessage(IMessage message)
    {
        switch (message.OpCode())
        {
            case OPCODE_GAME.OpPushGameServer:
                {
                    // Storing the info and flag first lets OnConnected recognise the game server
                    // endpoint and makes the pending CheckIsGetGameServer skip its retry.
                    PushGameserverMsg gameServer = message as PushGameserverMsg;
                    this.gameServerInfo = gameServer;
                    getGameServer = true;
                    // A non-empty Maintain string takes priority over version checks: the session
                    // is closed and reconnecting disabled, so any retry that follows returns
                    // early.
                    if (!string.IsNullOrEmpty(gameServer.Maintain))
                    {
                        DisConnect();
                        needReconnect = false;
                        ClientInnerMsg maintainMsg = new ClientInnerMsg(OPCODE_GAME.MsgServerMaintain);
                        maintainMsg.Put("Maintain", gameServer.Maintain);
                        Singleton<MessageDispatcher>.Instance.DispatchMessage(maintainMsg);
                    }
                    else if (gameServer.VersionState == 0 && !ignoreNewVersion)
                    {
                        DisConnect();
                        needReconnect = false;
                        ClientInnerMsg newVersionMsg = new ClientInnerMsg(OPCODE_GAME.MsgHaveNewVersion);
                        newVersionMsg.Put("VersionState", gameServer.VersionState);
                        newVersionMsg.Put("CurVersion", gameServer.CurVersion);
                        newVersionMsg.Put("MinVersion", gameServer.MinVersion);
                        newVersionMsg.Put("NewVersionUrl", gameServer.NewVersionUrl);
                        Singleton<MessageDispatcher>.Instance.DispatchMessage(newVersionMsg);
                    }
                    else if (gameServer.VersionState == -1)
                    {
                        DisConnect();
                        needReconnect = false;
                        ClientInnerMsg newVersionMsg = new ClientInnerMsg(OPCODE_GAME.MsgHaveNewVersion);
                        newVersionMsg.Put("VersionState", gameServer.VersionState);
                        newVersionMsg.Put("CurVersion", gameServer.CurVersion);
                        newVersionMsg.Put("MinVersion", gameServer.MinVersion);
                        newVersionMsg.Put("NewVersionUrl", gameServer.NewVersionUrl);
                        Singleton<MessageDispatcher>.Instance.DispatchMessage(newVersionMsg);
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(gameServer.Server))
                        {
                            Debug.LogError("get game server ip error");
                            return;
                        }
                        // int.Parse throws if Port is not a plain integer; the resulting
                        // MsgConnected is recognised by comparing with gameServerInfo.
                        NetClient.Instance.ConnectAsync(gameServer.Server, int.Parse(gameServer.Port));
                        Debug.Log("connect to game server");
                    }
                    break;
                }
            case OPCODE_GAME.MsgConnected:
                {
                    ClientInnerMsg connectedMsg = message as ClientInnerMsg;
                    string serverIp = connectedMsg.Get<string>("serverIp");
                    int serverPort = connectedMsg.Get<int>("serverPort");
                    OnConnected(serverIp, serverPort);
                    break;
                }
            case OPCODE_GAME.MsgDisconnected:
                {
                    OnDisConnected();
                    break;
                }
            case OPCODE_GAME.MsgConnectShutdown:
                {
                    ClientInnerMsg shutDownMsg = message as ClientInnerMsg;
                    string serverIp = shutDownMsg.Get<string>("serverIp");
                    int serverPort = shutDownMsg.Get<int>("serverPort");
                    // Shutdowns of the login connection are dropped, so only other endpoints
                    // schedule a retry.
                    if (serverIp == loginServerIp && serverPort == loginPort)
                    {
                        return;
                    }
                    OnDisConnected();
                    break;
                }
            case OPCODE_GAME.OpRelogin:
                {
                    needReconnect = false;
                    // Disabling reconnect first makes any later RetryConnect return early while
                    // this alert is shown.
                    MessageBox.ShowAlertBox(Singleton<TextManager>.Instance["TXT_00033"][0], Singleton<TextManager>.Instance["TXT_00032"][0], false, null);
                    break;
                }
            case OPCODE_GAME.OpHeartBeatBack:
                {
                    OnhertBeatBack();
                    break;
                }

            case OPCODE_GAME.MsgIgnoreNewVersion:
                {
                    // The flag is set before Connect so the next RequestGameserverMsg carries
                    // NotUpVersion true.
                    ignoreNewVersion = true;
                    needReconnect = true;
                    Connect();
                    break;
                }
        }
    }

    /// <summary>
    /// Handles the heartbeat reply: maps the time since the last HeartBeat to a ping level,
    /// publishes it to DataCenter, then marks the heartbeat answered and acknowledges with
    /// HeartBeatBack.
    /// </summary>
    private void OnhertBeatBack()
    {
        uint time = RALVITIA.Application.Instance.GetFrameTime - m_lastHeartBeat;
        // Without a local player this returns before m_lastHeartBeatBack is set, so OnHeadBeat
        // keeps treating the heartbeat as outstanding.
        if (Player.GetMyPlayer() == null)
        {
            return;
        }
        LoadProfileMsg profile = Player.GetMyPlayer().Profile;
        if (profile != null && profile.BasicData != null)
        {
            E_PING_LEVEL level;
            // Example: 750 elapsed fails >10000, >2000 and >1000 but passes >500, giving Epl3; 200
            // or less falls through to Epl5.
            if (time > (int)EPLLEVEL.EPL_THRESHOLD_0)
            {
                level = E_PING_LEVEL.Epl0;
            }
            else if (time > (int)EPLLEVEL.EPL_THRESHOLD_1)
            {
                level = E_PING_LEVEL.Epl1;
            }
            else if (time > (int)EPLLEVEL.EPL_THRESHOLD_2)
            {
                level = E_PING_LEVEL.Epl2;
            }
            else if (time > (int)EPLLEVEL.EPL_THRESHOLD_3)
            {
                level = E_PING_LEVEL.Epl3;
            }
            else if (time > (int)EPLLEVEL.EPL_THRESHOLD_4)
            {
                level = E_PING_LEVEL.Epl4;
            }
            else
            {
                level = E_PING_LEVEL.Epl5;
            }
            PushPlayerDataMsg pushMsg = new PushPlayerDataMsg();
            pushMsg.Data = new PlayerData();
            pushMsg.Data.PingLevel = level;
            pushMsg.Data.IsOnline = true;
            pushMsg.Data.Id = Player.GetMyPlayer().Profile.BasicData.Id;
            // The mask is built with only PpPingLevel set, naming the one field this push carries.
            uint pushMask = 0;
            LoadProfileMsg.GenPPBitMask(ref pushMask, PLAYER_DATA.PpPingLevel);
            pushMsg.PushMask = pushMask;
            Singleton<DataCenter>.Instance.ReciveMessage(pushMsg);
        }

        // Marking the reply lets the next OnHeadBeat send again once HEART_BEAT_INTERVAL has
        // passed since the last send.
        m_lastHeartBeatBack = true;
        HeartBeatBack heartBeatBack = new HeartBeatBack();
        NetClient.Instance.Send(heartBeatBack);
    }



    /// <summary>
    /// Dials the login server from the ServerIP and Port configs; the outcome arrives later as
    /// MsgConnected or a disconnect message.
    /// </summary>
    public void Connect()
    {
        // Clearing gameServerInfo means the game server endpoint can only be matched again after a
        // new OpPushGameServer arrives.
        gameServerInfo = null;
        if (gameServerInfo == null)
        {
            loginServerIp = GameConfigurations.Instance.GetMyConfig<string>("ServerIP");
            loginPort = GameConfigurations.Instance.GetMyConfig<int>("Port");
            NetClient.Instance.ConnectAsync(loginServerIp, loginPort);
            Debug.Log("connect to login server：" + loginServerIp + " port:" + loginPort);
            // The first call shows no icon; retries and reconnects after it do.
            connectAllTimes++;
            if (connectAllTimes > 1)
            {
                ShowConnectIcon();
            }
        }
        else
        {
            NetClient.Instance.ConnectAsync(gameServerInfo.Server, int.Parse(gameServerInfo.Port));
            connectAllTimes++;
            if (connectAllTimes > 1)
            {
                ShowConnectIcon();
            }
        }
    }

    /// <summary>
    /// Called for every MsgConnected; the two endpoint checks are independent, one for the login
    /// server and one for the game server.
    /// </summary>
    private void OnConnected(string serverIp, int serverPort)
    {
        string server = GameConfigurations.Instance.GetMyConfig<string>("ServerIP");
        int port = GameConfigurations.Instance.GetMyConfig<int>("Port");

        if (serverIp.Equals(server) && serverPort.Equals(port))
        {
            Debug.Log("connect login server sucess " + server);
            // Requests the game server address; Lang is fixed to en and Version is the running
            // app's version.
            RequestGameserverMsg msg = new RequestGameserverMsg
            {
                Version = UnityEngine.Application.version,
                Lang = "en",
                NotUpVersion = ignoreNewVersion
            };
            NetClient.Instance.Send(msg);
            Debug.Log("request game server");
            // Cleared before the timer starts, so only a reply to this request stops the retry.
            getGameServer = false;
            if (checkGetGameServerTimer != null)
            {
                // Cancelling the previous timer keeps a single pending check when the login server
                // is reached again.
                Timer.Cancel(checkGetGameServerTimer);
            }
            // When Timer.Register(5f, ...) fires, CheckIsGetGameServer restarts the connection if
            // no game server info came back.
            checkGetGameServerTimer = Timer.Register(5f, CheckIsGetGameServer);
        }

        if (gameServerInfo != null && serverIp.Equals(gameServerInfo.Server) && serverPort.Equals(int.Parse(gameServerInfo.Port)))
        {
            Debug.Log("connect to game server sucess");
            // IsConnected turns true only here, which starts heartbeats in OnFixedUpdate.
            this.IsConnected = true;
            ClientInnerMsg loginGameMsg = new ClientInnerMsg(OPCODE_GAME.MsgGameServerConnectSucess);
            Singleton<MessageDispatcher>.Instance.DispatchMessage(loginGameMsg);
            HideConnectIcon();
            this.retryConnectCount = 0;
            // Reset so the first heartbeat on the new connection is not blocked by one left
            // unanswered on the old one.
            this.m_lastHeartBeatBack = true;
            // Queued messages are flushed only after the state above is set.
            NetClient.Instance.SendCachedMessages();
        }
    }

    void CheckIsGetGameServer()
    {
        if(!getGameServer )
        {
            RetryConnect();
        }
    }

    public void DisConnect()
    {
        NetClient.Instance.Close();
        Debug.Log("disconnect  network");
    }

    /// <summary>
    /// Cancelling first collapses repeated disconnect notices into a single retry scheduled by
    /// Timer.Register(1f, ...).
    /// </summary>
    private void OnDisConnected()
    {
        if (retryConnect != null)
        {
            Timer.Cancel(retryConnect);
        }
        retryConnect = Timer.Register(1f, RetryConnect);
    }

    /// <summary>
    /// Each call counts one attempt; attempts 1 to 10 reconnect at once, the 11th and later stop
    /// and either start the tutorial or ask the user.
    /// </summary>
    private void RetryConnect()
    {
        if (!needReconnect)
        {
            return;
        }
        retryConnectCount++;
        if (retryConnectCount > 10)
        {
            // An unregistered player who has never played is sent into the beginner tutorial
            // instead of an alert.
            if (!Archive.IsRegistered() && !Singleton<Game>.Instance.HavePlayOnce)
            {
                Singleton<Game>.Instance.StartBeginerTutorial();
            }
            else
            {
                HideConnectIcon();
                NetClient.Instance.Close();
                // Closes the socket and shows an alert whose callback, OnReconnet, restarts with a
                // zero count.
                MessageBox.ShowAlertBox(Singleton<TextManager>.Instance["TXT_00031"][0], Singleton<TextManager>.Instance["TXT_00032"][0], true, OnReconnet);
            }
        }
        else
        {
            if (Archive.IsRegistered())
            {
                // Registered players also get a loading screen tagged with reason disconnect
                // before the retry.
                ClientInnerMsg loadingMsg = new ClientInnerMsg(OPCODE_GAME.MsgLoading);
                loadingMsg.Put("reason", "disconnect");
                loadingMsg.Put("isload", true);
                Singleton<MessageDispatcher>.Instance.DispatchMessage(loadingMsg);
                // Clearing IsConnected stops heartbeats until the game server connect succeeds
                // again.
                this.IsConnected = false;
                Connect();
            }
            else
            {
                this.IsConnected = false;
                Connect();
            }
        }
    }

    private void OnReconnet()
    {
        retryConnectCount = 0;
        ShowConnectIcon();
        Connect();
    }


    /// <summary>
    /// Both icon methods dispatch MsgLoading with isload true or false for any listener.
    /// </summary>
    private void ShowConnectIcon()
    {
        ClientInnerMsg loadingMsg = new ClientInnerMsg(OPCODE_GAME.MsgLoading);
        loadingMsg.Put("isload", true);
        Singleton<MessageDispatcher>.Instance.DispatchMessage(loadingMsg);
    }

    public void HideConnectIcon()
    {
        ClientInnerMsg loadingMsg = new ClientInnerMsg(OPCODE_GAME.MsgLoading);
        loadingMsg.Put("isload", false);
        Singleton<MessageDispatcher>.Instance.DispatchMessage(loadingMsg);
    }

    /// <summary>
    /// deltaTime is unused; heartbeat timing comes from GetFrameTime.
    /// </summary>
    public void OnFixedUpdate(uint deltaTime)
    {
        if (!this.IsConnected)
        {
            return;
        }
        OnHeadBeat();
    }



    /// <summary>
    /// Sends one heartbeat at a time, at most once per HEART_BEAT_INTERVAL; while a reply is
    /// outstanding it lowers the published ping level as the wait grows.
    /// </summary>
    private void OnHeadBeat()
    {
        uint currentTime = RALVITIA.Application.Instance.GetFrameTime;
        if (m_lastHeartBeatBack == true)
        {
            // With m_lastHeartBeat still 0, the first heartbeat goes once frame time passes 1000.
            if (currentTime > m_lastHeartBeat + HEART_BEAT_INTERVAL)
            {
                this.m_lastHeartBeat = currentTime;
                m_lastHeartBeatBack = false;
                HeartBeat heartBeat = new HeartBeat();
                heartBeat.CurrentFrameTime = RALVITIA.Application.Instance.GetFrameTime;
                NetClient.Instance.Send(heartBeat);
            }
        }
        else
        {
            if (Player.GetOppPlayer() == null)
            {
                return;
            }
            LoadProfileMsg profile = Player.GetMyPlayer().Profile;
            if (profile != null && profile.BasicData != null)
            {
                E_PING_LEVEL level = profile.BasicData.PingLevel;
                // Only a level above zero is revised, and only downward: each branch requires the
                // current level to be numerically above the target level.
                if ((int)level > 0)
                {
                    // Example: a wait of 2500 skips the >10000 branch and reaches Epl1 when the
                    // current level's value is above Epl1's.
                    uint time = currentTime - this.m_lastHeartBeat;
                    E_PING_LEVEL newLevel = level;
                    if (time > (int)EPLLEVEL.EPL_THRESHOLD_0 && (int)level > (int)E_PING_LEVEL.Epl0)
                    {
                        newLevel = E_PING_LEVEL.Epl0;
                    }
                    else if (time > (int)EPLLEVEL.EPL_THRESHOLD_1  && (int)level > (int)E_PING_LEVEL.Epl1)
                    {
                        newLevel = E_PING_LEVEL.Epl1;
                    }
                    else if (time > (int)EPLLEVEL.EPL_THRESHOLD_2 && (int)level > (int)E_PING_LEVEL.Epl2)
                    {
                        newLevel = E_PING_LEVEL.Epl2;
                    }
                    else if (time > (int)EPLLEVEL.EPL_THRESHOLD_3 && (int)level > (int)E_PING_LEVEL.Epl3)
                    {
                        newLevel = E_PING_LEVEL.Epl3;
                    }
                    else if (time > (int)EPLLEVEL.EPL_THRESHOLD_4 && (int)level > (int)E_PING_LEVEL.Epl4)
                    {
                        newLevel = E_PING_LEVEL.Epl4;
                    }

                    // A push goes to DataCenter only on a change, so repeated fixed updates at the
                    // same level send nothing.
                    if (newLevel != level)
                    {
                        PushPlayerDataMsg pushMsg = new PushPlayerDataMsg();
                        pushMsg.Data = new PlayerData();
                        pushMsg.Data.PingLevel = newLevel;
                        pushMsg.Data.IsOnline = true;
                        pushMsg.Data.Id = Player.GetMyPlayer().Profile.BasicData.Id;
                        uint pushMask = 0;
                        LoadProfileMsg.GenPPBitMask(ref pushMask, PLAYER_DATA.PpPingLevel);
                        pushMsg.PushMask = pushMask;
                        Singleton<DataCenter>.Instance.ReciveMessage(pushMsg);
                    }
                }
            }
        }
    }
}
