/*
 * Stands in for the game server during local single-player play. ReceiveMsg reads each client
 * message by opcode and replies by passing a message straight to Game.Instance.ReciveMessage, so
 * login, profile, stadium and opponent data are all fixed in code. A penalty shootout is tracked
 * in three fields that ReceiveMsg and tryTurnToNextTurn share: who is shooting, each side's score
 * and each side's shot count. The expected order is OpChallenge, then OpPlayerIntroFinished to
 * reset and start the first turn. After that, each turn sends a shooting or keeping result
 * followed by OpReadyForNextTurn, until tryTurnToNextTurn calls onMatchOver.
 */
using System;
using Google.Protobuf;
using SelveNo;
using UnityEngine;

//此类主要用来 模拟服务器 方便本地单机调试

public class SinglePlayerSever
{
  const int roundCount = 5;//5次射门
  const int m_RoundCount = 5;//5次射门
  const int PLAYRER_COUNT = 2;

  /// <summary>
  /// Index 0 is the player and 1 the robot, in m_score and m_ShootTimes too. It is flipped at the
  /// start of every turn, so it names the side shooting in the turn in progress.
  /// </summary>
  int m_currShooter;    // 0 == 玩家， 1 = 机器人
  int[] m_score = new int[PLAYRER_COUNT];

  //射门次数， 通常这个数大于RoundCount， 表示随时结束比赛的检测次数
  int[] m_ShootTimes = new int[PLAYRER_COUNT];

  public SinglePlayerSever()
  {
  }

  /// <summary>
  /// An opcode without a case here gets no reply.
  /// </summary>
  public void ReceiveMsg(IMessage msg)
  {
   OPCODE_GAME opCode = msg.OpCode();
   switch(opCode)
    {
    case OPCODE_GAME.OpLogin: //玩家请求登录
      LoginMsg returnLoginMsg = new LoginMsg () {
        Error = E_LOGIN_ERROR.LeOk
      };

      Game.Instance.ReciveMessage(returnLoginMsg);
      break;
    case OPCODE_GAME.OpLoadProfile: //玩家请求玩家基本数据
      LoadProfileMsg returnLoadProf = new LoadProfileMsg()
      {
        BasicData = new PlayerData()
      };

      returnLoadProf.BasicData = new PlayerData();
      returnLoadProf.BasicData.IsRobot = false;
      returnLoadProf.BasicData.Energy = 0;
      returnLoadProf.BasicData.EnergyRemainTime = 0;
      returnLoadProf.BasicData.Fans = 0;
      returnLoadProf.BasicData.Gender = "male";
      returnLoadProf.BasicData.HeadIcon = "Icon_AvatarMale1";
      returnLoadProf.BasicData.Id = 1;
      returnLoadProf.BasicData.Nickname = "Player";
      returnLoadProf.BasicData.CoinCount = 5000;
      returnLoadProf.BasicData.Diamond = 100;
      returnLoadProf.TutorialType = E_TUTORIAL_TYPE.TT_BASE;
      returnLoadProf.BasicData.PingLevel = E_PING_LEVEL.Epl5;

      //set dataMask
      uint dataMask = 0;
      // The mask built from these PLAYER_DATA flags is sent with the profile as DataMask.
      LoadProfileMsg.GenPPBitMask(ref dataMask, PLAYER_DATA.PpIsRobot);
      LoadProfileMsg.GenPPBitMask(ref dataMask, PLAYER_DATA.PpEnergy);
      LoadProfileMsg.GenPPBitMask(ref dataMask, PLAYER_DATA.PpEnergyRemainTime);
      LoadProfileMsg.GenPPBitMask(ref dataMask, PLAYER_DATA.PpFans);
      LoadProfileMsg.GenPPBitMask(ref dataMask, PLAYER_DATA.PpGender);
      LoadProfileMsg.GenPPBitMask(ref dataMask, PLAYER_DATA.PpHeadicon);
      LoadProfileMsg.GenPPBitMask(ref dataMask, PLAYER_DATA.PpNickname);
      LoadProfileMsg.GenPPBitMask(ref dataMask, PLAYER_DATA.PpGrade);
      LoadProfileMsg.GenPPBitMask(ref dataMask, PLAYER_DATA.PpCoin);
      LoadProfileMsg.GenPPBitMask(ref dataMask, PLAYER_DATA.PpDiamond);
      LoadProfileMsg.GenPPBitMask(ref dataMask, PLAYER_DATA.PpPingLevel);

      returnLoadProf.DataMask = dataMask;

      Game.Instance.ReciveMessage(returnLoadProf);
      break;
    case OPCODE_GAME.OpPlayerIntroFinished://玩家已经完成并关闭了出场画面， 如果玩家是先手。 选择射点的比赛就开始
      // This is set to the robot so that the flip inside tryTurnToNextTurn makes the player shoot
      // first.
      m_currShooter = 1;
      for(int i=0; i<m_score.Length; ++i)
      {
          m_score[i] = 0;
      }
      for(int i=0; i<m_ShootTimes.Length; ++i)
      {
          m_ShootTimes[i] = 0;
      }

      //这个一轮开始前的判定，会让先手的玩家选择射点
      tryTurnToNextTurn();

      break;
    case OPCODE_GAME.OpShootingResult:

      ShootingResultMsg shootResultMsg = msg as ShootingResultMsg;

      // A shooting result counts only while the player is the shooter; at any other time the
      // message is ignored and no RoundFinishedMsg is sent. Scores are always reported from the
      // player's side: MyScore is index 0 and OppScore is index 1.
      if(m_currShooter == 0)//玩家的射门
      {
        RoundFinishedMsg rdPlayerMsg = new RoundFinishedMsg ();
        rdPlayerMsg.RoundRet = new RoundResult ();
        rdPlayerMsg.RoundRet.IsGoal = shootResultMsg.IsGoal;
        if (rdPlayerMsg.RoundRet.IsGoal)
           m_score[m_currShooter]++;

        rdPlayerMsg.RoundRet.MyScore = (uint)m_score[0];
        rdPlayerMsg.RoundRet.OppScore = (uint)m_score[1];

        Game.Instance.ReciveMessage(rdPlayerMsg);

      }
      break;
    case OPCODE_GAME.OpGkeepingResult://玩家守门的结果
      KeepingResultMsg keepResultMsg = msg as KeepingResultMsg;

      // This mirrors the shooting case: a keeping result counts only during the robot's turn, and
      // a goal here scores for the robot.
      if(m_currShooter == 1)//玩家的守门
      {
        RoundFinishedMsg rdRoboMsg = new RoundFinishedMsg();
        rdRoboMsg.RoundRet = new RoundResult ();
        rdRoboMsg.RoundRet.IsGoal = keepResultMsg.IsGoal;
        if (rdRoboMsg.RoundRet.IsGoal)
          m_score[m_currShooter]++;

        rdRoboMsg.RoundRet.MyScore = (uint)m_score[0];
        rdRoboMsg.RoundRet.OppScore = (uint)m_score[1];

        Game.Instance.ReciveMessage(rdRoboMsg);

      }
      break;
    case OPCODE_GAME.OpReadyForNextTurn:   //玩家

      //这也是个回合开始前的检测，会判断是否无法继续比赛或者开始新的回合
      tryTurnToNextTurn();

      break;
    case OPCODE_GAME.OpChallenge:
      PushPlayerDataMsg pushRebotPlayerData = new PushPlayerDataMsg ();
      pushRebotPlayerData.Data = new PlayerData();
      pushRebotPlayerData.Data.IsRobot = true;
      pushRebotPlayerData.Data.Energy = 0;
      pushRebotPlayerData.Data.EnergyRemainTime = 2000;
      pushRebotPlayerData.Data.Fans = 10000;
      pushRebotPlayerData.Data.Gender = "female";
      pushRebotPlayerData.Data.HeadIcon = "Icon_AvatarFemale2";
      pushRebotPlayerData.Data.Id = 0;
      pushRebotPlayerData.Data.Nickname = "Christina";
      pushRebotPlayerData.Data.RobotGrade = 1;
      pushRebotPlayerData.Data.Attributes = new FinalAttrAndAbility();


      //set dataMask
      dataMask = 0;
      LoadProfileMsg.GenPPBitMask(ref dataMask, PLAYER_DATA.PpIsRobot);
      LoadProfileMsg.GenPPBitMask(ref dataMask, PLAYER_DATA.PpEnergy);
      LoadProfileMsg.GenPPBitMask(ref dataMask, PLAYER_DATA.PpEnergyRemainTime);
      LoadProfileMsg.GenPPBitMask(ref dataMask, PLAYER_DATA.PpFans);
      LoadProfileMsg.GenPPBitMask(ref dataMask, PLAYER_DATA.PpGender);
      LoadProfileMsg.GenPPBitMask(ref dataMask, PLAYER_DATA.PpHeadicon);
      LoadProfileMsg.GenPPBitMask(ref dataMask, PLAYER_DATA.PpNickname);
      LoadProfileMsg.GenPPBitMask(ref dataMask, PLAYER_DATA.PpGrade);
        LoadProfileMsg.GenPPBitMask(ref dataMask, PLAYER_DATA.PpAttributes);

        pushRebotPlayerData.PushMask = dataMask;

      Game.Instance.ReciveMessage(pushRebotPlayerData);

        uint dataMask2 = 0;
        // A second push, for the player's own id, carries only attributes, with a mask that holds
        // just that field.
        PushPlayerDataMsg playerDataMsg = new PushPlayerDataMsg();
        playerDataMsg.Data = new PlayerData();
        playerDataMsg.Data.Id = 1;
        FinalAttrAndAbility playerAttr = new FinalAttrAndAbility();
        playerAttr.Power = 10;
        playerAttr.Reaction = 50;
        playerAttr.Accuracy = 80;
        playerAttr.LeftCurl = 50;
        playerAttr.RightCurl = 50;
        playerAttr.Elevation = 20;
        playerAttr.SideStep = 0;
        playerAttr.Diving = 30;
        playerAttr.BallHolding = 50;
        playerAttr.Endurance = 70;
        playerAttr.PassionIncrease = 5;
        playerDataMsg.Data.Attributes = playerAttr;
        LoadProfileMsg.GenPPBitMask(ref dataMask2 ,PLAYER_DATA.PpAttributes);
        playerDataMsg.PushMask = dataMask2;
        Game.Instance.ReciveMessage(playerDataMsg);

        //this is a delay of two seconds
        StartGameMsg startGameMsg = new StartGameMsg();
        // The start message reaches Game two seconds after the two data pushes above, through
        // Timer, rather than right away.
        Timer.Register(2f, () => Game.Instance.ReciveMessage(startGameMsg));
        break;
    case OPCODE_GAME.OpLoadstadiums:
      LoadStadiumsMsg stadMsg = new LoadStadiumsMsg();
      stadMsg.MaxStaNum = 1;
      stadMsg.PreStaNum = 1;

      Game.Instance.ReciveMessage(stadMsg);
        
      break;
    }
  }

  //回合开始之前，判断此次射门是否是最后一轮射门？需要判定是否提前比赛结束
  //会结束一场比赛，或者开始一轮比赛
  void tryTurnToNextTurn()
  {
    //检测是否有一方获胜了
    //在没有5轮比赛前，当双方的总射门数超过5次后，比分超过剩余的射门次数后，比赛也可以提前结束了。
    int remainShootTime1 = m_RoundCount > m_ShootTimes[0] ? m_RoundCount - m_ShootTimes[0] : 
      (m_ShootTimes[1] > m_ShootTimes[0] ? 1 : 0);

    // The names are crossed: remainShootTime1 counts the player's shots left and remainShootTime0
    // the robot's, each against m_RoundCount. Once a side has used all five, it gets one more only
    // if the other side has shot more, which plays sudden death in pairs. Example: after three
    // shots each at 3-0, the robot has 2 left and 3 > 0 + 2 ends the match. At six shots against
    // five with a score of 6-5, the robot still has 1, so 6 > 5 + 1 fails and the robot shoots.
    int remainShootTime0 = m_RoundCount > m_ShootTimes[1] ? m_RoundCount - m_ShootTimes[1] : 
      (m_ShootTimes[0] > m_ShootTimes[1] ? 1 : 0);

    // Only a lead larger than the trailing side's remaining shots ends the match, so a tie never
    // reaches onMatchOver.
    if(m_score[0] > m_score[1] + remainShootTime0 || m_score[1] > m_score[0] + remainShootTime1)
    {
      //是时候结束这场比赛了
      onMatchOver();
    }
    else
    {
      //在进行新一轮的射门前，对调射门与守门方
      m_currShooter = m_currShooter == 0 ? 1 : 0;

      // The count goes up when the turn starts, before its result arrives, so at the next check it
      // includes the shot just finished.
      m_ShootTimes[m_currShooter]++;

      if(m_currShooter == 0)//玩家先射门，通知玩家射门
      {
          StartShootingMsg rdStartPlayerMsg = new StartShootingMsg();
        // Unity's integer Random.Range leaves out the upper bound, so the position is 1 to 5.
        rdStartPlayerMsg.ShooterPos = UnityEngine.Random.Range(1, 6);
        Game.Instance.ReciveMessage(rdStartPlayerMsg);
      }
      else
      {
        //机器人射门开始， 玩家开始守门。 给玩家一个结束信号
          StartKeepingMsg rdStartRoboMsg = new StartKeepingMsg();
        rdStartRoboMsg.ShooterPos = UnityEngine.Random.Range(1, 6);
        Game.Instance.ReciveMessage(rdStartRoboMsg);
      }
    }
  }

  void onMatchOver()
  {
    // A tie cannot get here, so anything other than a player lead means the player lost.
    if(m_score[0] > m_score[1])
    {
      YouWinMsg returnMsgy = new YouWinMsg();
      returnMsgy.WinerFans = 50;
      Game.Instance.ReciveMessage(returnMsgy);
    }
    else
    {
      YouLoseMsg returnMsgl = new YouLoseMsg();
      Game.Instance.ReciveMessage(returnMsgl);
    }
  }
}
