/*
 * Runs the shooter's kick. On entry it broadcasts whether this is a replay, picks a kick clip,
 * registers a clip event at the contact time, and tells listeners the run-up has started. The
 * event callback only raises a flag. The next fixed step plays the kick sound, calls Player.Shoot
 * and unregisters the event, so the ball is launched inside the fixed update.
 */
using UnityEngine;
using SelveNo;

public class PST_ST_Shoot : PlayerState
{
    /// <summary>
    /// Contact-time event for the chosen clip; also removed on exit in case the kick never
    /// happened.
    /// </summary>
    private AnimationEventInfo shoot;
    private bool gotShootEvent;

    public override PlayerStateEnum GetPlayerStateEnum()
    {
        return PlayerStateEnum.PST_ST_Shoot;
    }

    public override void OnEnter(StateMachieParas parars)
    {
        base.OnEnter(parars);
        gotShootEvent = false;

        var shooter = Player.GetShooter();
        var isReplay = parars.Get<bool>("replay");
        // 回放处理
        if (isReplay)
        {
            // A replay moves the shooter back to its start before the message goes out with replay
            // true.
            shooter.ResetPosAndRotation();
            var msg = new ClientInnerMsg(OPCODE_GAME.MsgShootReplay);
            msg.Put("replay", true);
            Singleton<MessageDispatcher>.Instance.DispatchMessage(msg);
        }
        else
        {
            var msg = new ClientInnerMsg(OPCODE_GAME.MsgShootReplay);
            msg.Put("replay", false);
            Singleton<MessageDispatcher>.Instance.DispatchMessage(msg);
        }
        if (Singleton<Game>.Instance.GameMode == E_GAME_MODE.EGM_SHOOTING)
        {
            // ShootStrength -1 selects the time-up clip; other values pick low, medium or high,
            // e.g. 0.5 gives the medium clip with contact at 1.676 s.
            if (shooter.ShootStrength == -1)
            {
                shooter.SetAnimationClip(AnimationId.StShootTimeup);
                shoot = new AnimationEventInfo(Player.Animator, Player.CurrentAniName, 1.48f,
                    OnAnimationEnd);
            }
            else if (shooter.ShootStrength < 0.33f)
            {
                shooter.SetAnimationClip(AnimationId.StShootLow);
                shoot = new AnimationEventInfo(Player.Animator, Player.CurrentAniName, 1.621f,
                    OnAnimationEnd);
            }
            else if (shooter.ShootStrength > 0.33f && shooter.ShootStrength < 0.66f)
            {
                shooter.SetAnimationClip(AnimationId.StShootMedium);
                shoot = new AnimationEventInfo(Player.Animator, Player.CurrentAniName, 1.676f,
                    OnAnimationEnd);
            }
            else
            {
                shooter.SetAnimationClip(AnimationId.StShootHigh);
                shoot = new AnimationEventInfo(Player.Animator, Player.CurrentAniName, 1.515f,
                    OnAnimationEnd);
            }
        }
        else {
            // Outside shooting mode a single short clip is used, with contact at 0.486 s.
            shooter.SetAnimationClip(AnimationId.StShootGkeeping);
            shoot = new AnimationEventInfo(Player.Animator, Player.CurrentAniName, 0.486f,
                OnAnimationEnd);
        }

        AnimationManager.Instance.AddAnimationEvent(shoot);
        var shooterStartRunMsg = new ShooterStartRunMsg();
        shooterStartRunMsg.Replay = isReplay;
        Singleton<MessageDispatcher>.Instance.DispatchMessage(shooterStartRunMsg);
    }

    public override void OnFixedUpdate(uint deltaTime)
    {
        base.OnFixedUpdate(deltaTime);

        if (gotShootEvent)
        {
            // Cleared first so the shot is taken only once per event.
            gotShootEvent = false;

            //播放射门音效
            Singleton<SoundsManger>.Instance.Play(SoundID.Kick_Ball, false, false);
            Player.Shoot();
            AnimationManager.Instance.RemoveAnimationEvent(shoot);
        }
    }

    private void OnAnimationEnd(AnimationEventInfo info)
    {
        gotShootEvent = true;
    }

    public override void OnExit()
    {
        base.OnExit();
        AnimationManager.Instance.RemoveAnimationEvent(shoot);
    }
}
