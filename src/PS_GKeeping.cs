/*
 * Top-level keeper state that needs two inputs before diving: a jump command carrying dive
 * parameters, and the ball being shot. If the command arrives after the shot, the dive starts at
 * once. If the shot message comes after the command, a dive time of shot time plus the parameter
 * delay is scheduled, and each fixed step checks it. When the ball hits the keeper, it swaps clips
 * to their with-ball versions, and it plays sounds for saves and post hits.
 */
using SelveNo;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 守门员扑救状态
/// </summary>
public class PS_GKeeping : PlayerState
{
    /// <summary>
    /// Replaced by the params object from each jump message; the default serves only until then.
    /// </summary>
    private SGKeepingParams m_DivingParams = new SGKeepingParams();

    private List<PlayerStateEnum> subStates = new List<PlayerStateEnum>()
    {
         PlayerStateEnum.PST_GK_Ready,
         PlayerStateEnum.PST_GK_Diving
    };

    /// <summary>
    /// Set when a jump command arrives; together with a null m_diveTime it lets the shot message
    /// schedule at most one dive.
    /// </summary>
    private bool m_receivedGKCmd = false;
    /// <summary>
    /// Frame time at which to dive; null means no dive is pending.
    /// </summary>
    private uint? m_diveTime = null;

    public PS_GKeeping() : base() { }

    public override List<PlayerStateEnum> GetSubStates()
    {
        return subStates;
    }

    public override PlayerStateEnum GetPlayerStateEnum()
    {
        return PlayerStateEnum.PST_GKeeping;
    }

    public override void OnEnter(StateMachieParas parars)
    {
        base.OnEnter(parars);

        RequestSubstate(PlayerStateEnum.PST_GK_Ready);
        m_receivedGKCmd = false;
        m_diveTime = null;

        // Ensures Velocity has three entries, then zeroes them on every entry.
        if (m_DivingParams.Velocity.Count == 0)
        {
            m_DivingParams.Velocity.Add(0);
            m_DivingParams.Velocity.Add(0);
            m_DivingParams.Velocity.Add(0);
        }
        m_DivingParams.Velocity[0] = m_DivingParams.Velocity[1] = m_DivingParams.Velocity[2] = 0;
    }

    public override void OnFixedUpdate(uint deltaTime)
    {
        base.OnFixedUpdate(deltaTime);
        // Diving starts on the first fixed step at or after the scheduled dive time.
        if(m_diveTime.HasValue && Tool.GetFrameTime() >= m_diveTime.Value) {
            Dive_Impl();
        }
    }

    private void Dive_Impl()
    {
        // 播放跳扑音效
        Singleton<SoundsManger>.Instance.Play(SoundID.Gk_Jump, false, false);

        uint frameTime = Tool.GetFrameTime();

        // The dive runs in the Diving substate, which replaces Ready.
        StateMachieParas paras = new StateMachieParas();
        paras.Set("params", m_DivingParams);
        RequestSubstate(PlayerStateEnum.PST_GK_Diving, paras);
        // Cleared so the fixed-step check does not dive again.
        m_diveTime = null;
    }

    private void Dive(SGKeepingParams paras)
    {
        

        m_DivingParams = paras;

        Ball ball = GetBall();
        // A set LastShootTime means the ball is already shot, so the dive cannot wait for the shot
        // message.
        if (ball.LastShootTime != null)
        {
            Dive_Impl();
        }
    }

    public Ball GetBall()
    {
        return (Ball)EntityManager.Instance.GetEntity(Etype.Ball);
    }

    public override void OnMessage(Google.Protobuf.IMessage message)
    {
        var player = Player;

        switch (message.OpCode())
        {
            // 守门员收到主客场各自的射门动作完成需要这个消息
            case OPCODE_GAME.MsgBallShooted:

                player.SetAnimationClip(AnimationId.GkReady);
                // Schedules only when a command has arrived, nothing is pending and velocity is
                // non-zero: a shot at 1000 with Delay 200 dives on the first step at frame time
                // 1200 or later.
                if (m_receivedGKCmd && m_diveTime == null) {
                    if(m_DivingParams.Velocity.Any(p => p != 0)) {
                        m_diveTime = GetBall().LastShootTime.Value + m_DivingParams.Delay;
                    }
                }
                break;

            case OPCODE_GAME.MsgGkeeperJump:
                m_receivedGKCmd = true;

                var keeperJumpMsg = message as KeeperJumpMsg;
                var divingParams = keeperJumpMsg.KeepParas;

                if (divingParams != null)
                    Dive(divingParams);

                break;

            case OPCODE_GAME.MsgBallCollideEdge:

                var ballCollideEdgeMsg = message as BallCollideEdgeMsg;

                if (ballCollideEdgeMsg.Who == Etype.MyPlayer || ballCollideEdgeMsg.Who == Etype.OppPlayer)
                {
                    //播放碰门杆音效
                    Singleton<SoundsManger>.Instance.Play(SoundID.Gk_Save_Ball1, false, false);
                }
                break;

            case OPCODE_GAME.MsgBallCollideInside:

                var ballCollideInsideMsg = message as BallCollideInsideMsg;
                var who = ballCollideInsideMsg.Who;
                var where = ballCollideInsideMsg.Where;

                if (who == Etype.MyPlayer || who == Etype.OppPlayer)
                {
                    var currentState = player.GetAnimationCurrentName();

                    // Each no-ball clip maps to its with-ball twin; any other clip is left
                    // unchanged and is then judged by the WB test below.
                    if (currentState == player.AnimationIdToName(AnimationId.GkShortJUmpNB) ||
                        currentState == player.AnimationIdToName(AnimationId.GkReady)
                        )
                    {
                        player.SetAnimationClip(AnimationId.GkShortJumpWB);
                    }
                    else if (currentState == player.AnimationIdToName(AnimationId.GkFlyup45NB))
                    {
                        player.SetAnimationClip(AnimationId.GkFlyup45WB);
                    }
                    else if (currentState == player.AnimationIdToName(AnimationId.GkFlyup135NB))
                    {
                        player.SetAnimationClip(AnimationId.GkFlyup135WB);
                    }
                    else if (currentState == player.AnimationIdToName(AnimationId.GkFly90))
                    {
                        player.SetAnimationClip(AnimationId.GkFly90WB);
                    }

                    // Tests the current name, so a keeper already in a WB clip also counts as
                    // holding the ball.
                    if (player.CurrentAniName.EndsWith("WB"))
                    {
                        //播放扑住音效
                        Singleton<SoundsManger>.Instance.Play(SoundID.Gk_Save_Ball2, false, false);
                        Ball.SetHoldingDummy(player);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Reports whether a jump command has arrived since this state was entered.
    /// </summary>
    public bool HasGKeepingParams()
    {
        return m_receivedGKCmd;
    }
}
