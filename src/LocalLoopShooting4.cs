/*
 * Sets up a local practice round with the ball at position index 3, either as shooter or as keeper
 * depending on the game mode. Intial places the ball, both players, the goal and the cameras on
 * dummy points whose names end in that index. It then requests stadium data if none is loaded,
 * tells the views which round started and dispatches the switch to the fight view. ReciveMessage
 * recomputes base abilities on OpLoadstadiums. In Update, R reloads the view chosen by
 * ShootVersion, and S swaps the mode before doing the same.
 */
using System;
using UnityEngine;
using SelveNo;
using Google.Protobuf;
using UnityEngine.UI;

public class LocalLoopShooting4 : ViewComponetBase
{
    Button replayButton;
    public override void Intial(params object[] paras)
    {
        base.Intial();
        // Only the default mode is turned into shooting; a goalkeeping mode that was set earlier
        // is kept.
        if (Singleton<Game>.Instance.GameMode == E_GAME_MODE.EGM_DEFAULT)
        {
            Singleton<Game>.Instance.GameMode = E_GAME_MODE.EGM_SHOOTING;
        }
        //默认第4个
        Singleton<Game>.Instance.BallPosIndex = 3;
        replayButton = transform.FindChildRecursive("IsReplay").GetComponent<Button>();
        // The label shows the current ball.Replay state, and OnRelay later reads this label to
        // decide which way to toggle, so the label and the flag must stay in step.
        replayButton.GetComponentInChildren<Text>().text = ball.Replay ? "取消回放" : "回放";
        replayButton.onClick.AddListener(OnRelay);
        if (Singleton<Game>.Instance.GameMode == E_GAME_MODE.EGM_SHOOTING)
        {
			// Dummy types are parsed from names with the index appended, so index 3 gives
			// DummyBall3; Enum.Parse throws if no member has that name.
			ball.DummyType = (Dummys.DummyType)Enum.Parse(typeof(Dummys.DummyType), "DummyBall" + Singleton<Game>.Instance.BallPosIndex);
			ball.ResetBallState();
            Debug.Log("i am shooter");
            myPlayer.IsKeeper = false;
            //要保证球和射门者的站位一致  
			myPlayer.DummyType = (Dummys.DummyType)Enum.Parse(typeof(Dummys.DummyType), "DummyShoot" + Singleton<Game>.Instance.BallPosIndex);
			CameraManager.Instance.ShootCameraDummyType = (Dummys.DummyType)Enum.Parse(typeof(Dummys.DummyType), "DummyShootCamera" + Singleton<Game>.Instance.BallPosIndex);
            CameraManager.Instance.ResetCameraState(CameraManager.CameraType.ShootCamera);
            goal.SetTransparent();
            myPlayer.ResetShooter();
            myPlayer.SetTransparent();
            // The opponent becomes the keeper on the fixed DummyGK point, whatever the ball index
            // is.
            oppPlayer.IsKeeper = true;
            oppPlayer.DummyType = Dummys.DummyType.DummyGK;
            oppPlayer.ResetKeeper();
            CameraManager.Instance.SwitchCamera(CameraManager.CameraType.ShootCamera);
        }
        else
        {
			ball.DummyType = (Dummys.DummyType)Enum.Parse(typeof(Dummys.DummyType), "DummyBall" + Singleton<Game>.Instance.BallPosIndex);
			ball.ResetBallState();
            goal.SetTransparent(0f);
            oppPlayer.IsKeeper = false;
            //要保证球和射门者的站位一致  
			oppPlayer.DummyType = (Dummys.DummyType)Enum.Parse(typeof(Dummys.DummyType), "DummyShootGkSide" + Singleton<Game>.Instance.BallPosIndex);
            oppPlayer.ResetShooter();

            Debug.Log("i am keeper");
            myPlayer.IsKeeper = true;
            myPlayer.DummyType = Dummys.DummyType.DummyGK;
            myPlayer.ResetKeeper();
            CameraManager.Instance.ResetCameraState(CameraManager.CameraType.KeeperCamera);
            CameraManager.Instance.SwitchCamera(CameraManager.CameraType.KeeperCamera);
        }
        
        // The ball's Arrows child is hidden in both modes.
        ball.transform.Find("Arrows").gameObject.SetActive(false);
        myPlayer.SetTransparent();
        oppPlayer.SetTransparent();
        //加载场地数据  
        if (Singleton<DataCenter>.Instance.AllStadiumsData == null)
        {
            LoadStadiumsMsg msg = new LoadStadiumsMsg();
            Singleton<Game>.Instance.SendExternalMsg(msg);
        }
        //给View发送消息  
        if (Singleton<Game>.Instance.GameMode == E_GAME_MODE.EGM_SHOOTING)
        {
            StartShootingMsg m = new StartShootingMsg();
            // ShooterPos is always 1 here, independent of BallPosIndex.
            m.ShooterPos = 1;
            Singleton<MessageDispatcher>.Instance.DispatchMessage(m);
        }
        else
        {
            StartKeepingMsg m = new StartKeepingMsg();
            m.ShooterPos = 1;
            Singleton<MessageDispatcher>.Instance.DispatchMessage(m);
			// Only in keeper mode does the local player get an operate chance at the start.
			Player.GetMyPlayer().haveOperateChance = true;
        }
        
        //直接进GameView  
        ClientInnerMsg m2 = new ClientInnerMsg(OPCODE_GAME.MsgGotoFightView);
        Singleton<MessageDispatcher>.Instance.DispatchMessage(m2);
        
    }
    void OnRelay()
    {
        // The toggle direction comes from the label text, not from ball.Replay, so any other label
        // text counts as a cancel.
        if (replayButton.GetComponentInChildren<Text>().text.Equals("回放"))
        {
            ball.Replay = true;
            replayButton.GetComponentInChildren<Text>().text = "取消回放";
        }
        else
        {
            ball.Replay = false;
            replayButton.GetComponentInChildren<Text>().text = "回放";
        }
    }
    public override void ReciveMessage(IMessage message)
    {
        base.ReciveMessage(message);
        OPCODE_GAME opCode = message.OpCode();
        switch (opCode)
        {
            case OPCODE_GAME.OpLoadstadiums:
                //重算基础属性
                myPlayer.RecalBaseAbilities();
                break;
            default:
                break;
        }
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.R))
        {
            //还原技能一定要先调用
            NotifyRevertSkill();
            //切换回弹射模式  
            CameraManager.Instance.ShooterCameraFreedom = false;
            CameraManager.Instance.ResetCameraState(CameraManager.CameraType.ShootCamera);
            // ShootVersion 1 and 2 select their own views, and any other value selects
            // LocalLoopGameView3.
            var version = GameConfigurations.Instance.GetMyConfig<Int32>("ShootVersion");
            if (version == 1)
                Singleton<ViewManager>.Instance.SwitchView(ViewID.LocalLoopGameView);
            else if (version == 2)
                Singleton<ViewManager>.Instance.SwitchView(ViewID.LocalLoopGameView2);
            else
                Singleton<ViewManager>.Instance.SwitchView(ViewID.LocalLoopGameView3);
        }
        if (Input.GetKeyDown(KeyCode.S))
        {
            //还原技能一定要先调用
            NotifyRevertSkill();
            //切换回守门模式  
            if (Singleton<Game>.Instance.GameMode == E_GAME_MODE.EGM_SHOOTING)
            {
                Singleton<Game>.Instance.GameMode = E_GAME_MODE.EGM_GOALKEEPING;
                GameConfigurations.Instance.SetMyBaseConfig("ShooterOperateAllTime", 0);
            }

            else
            {
                Singleton<Game>.Instance.GameMode = E_GAME_MODE.EGM_SHOOTING;
                GameConfigurations.Instance.SetMyBaseConfig("ShooterOperateAllTime", 15);
            }
            
            // The camera is reset to ShootCamera even when the new mode is goalkeeping.
            CameraManager.Instance.ShooterCameraFreedom = false;
            CameraManager.Instance.ResetCameraState(CameraManager.CameraType.ShootCamera);
            var version = GameConfigurations.Instance.GetMyConfig<Int32>("ShootVersion");
            if (version == 1)
                Singleton<ViewManager>.Instance.SwitchView(ViewID.LocalLoopGameView);
            else if (version == 2)
                Singleton<ViewManager>.Instance.SwitchView(ViewID.LocalLoopGameView2);
            else
                Singleton<ViewManager>.Instance.SwitchView(ViewID.LocalLoopGameView3);
        }
    }
    void NotifyRevertSkill()
    {
        // The skill revert is requested by dispatching MsgPlayRoundAnimation.
        ClientInnerMsg msg = new ClientInnerMsg(OPCODE_GAME.MsgPlayRoundAnimation);
        Singleton<MessageDispatcher>.Instance.DispatchMessage(msg);
    }
}
