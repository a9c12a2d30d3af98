/*
 * Plays the keeper's landing after a dive flight. On entry it maps the current flight clip to a
 * landing clip, picking a roll variant from the current speed. For any other clip it sets up a
 * turn back toward the goal's facing direction. It then zeroes motion and registers an end-of-clip
 * callback. Each fixed step advances a turn fraction from clip progress, slerps between the two
 * stored rotations when they differ and keeps the keeper at or above ground; the callback marks
 * the state completed and snaps to the final rotation.
 */
using System;
using UnityEngine;

/// <summary>
/// 守门员扑落地状态
/// </summary>
public class PST_GK_DivingLanding : PlayerState
{
    /// <summary>
    /// Start and end of the landing turn; both identity means no turn, which the Equals checks use
    /// to skip rotating.
    /// </summary>
    private Quaternion m_StartRot;

    private Quaternion m_EndRot;

    private AnimationEventInfo animationCallBack;

    public override PlayerStateEnum GetPlayerStateEnum()
    {
        return PlayerStateEnum.PST_GK_DivingLanding;
    }

    #region Rotation相关

    /// <summary>
    /// Turn fraction in [0,1] that only moves forward with clip progress.
    /// </summary>
    private float percent;
    #endregion



    public override void OnEnter(StateMachieParas parars)
    {
        base.OnEnter(parars);

        Player player = Player;

        m_StartRot = m_EndRot = Quaternion.identity;
        percent = 0;
        string curName = player.GetAnimationCurrentName();

        if (!curName.HasPrefix(player.AnimationIdToName(AnimationId.GkShortJump)))
        {
            Vector3 acceleration = player.Acceleration;
            Vector3 speed = player.Speed;

            // Read before Speed and Acceleration are cleared at the end of OnEnter, since both
            // feed the roll test.
            float landingTime = speed.z / -acceleration.z / 2;

            // A roll needs both this quotient below LandingRollHeight and a sideways y speed above
            // LandingRollSpeed; for example |speed.y| of 6 against a limit of 4 passes the speed
            // test.
            bool roll = landingTime < Player.GetKeeperConfig<int>("LandingRollHeight") && Mathf.Abs(speed.y) > Player.GetKeeperConfig<float>("LandingRollSpeed");

            if (curName == player.AnimationIdToName(AnimationId.GkFlydown45))
            {
                player.SetAnimationClip(roll ? AnimationId.GkLanding45RLB : AnimationId.GkLanding45NB);
            }
            else if (curName == player.AnimationIdToName(AnimationId.GkFlyup45WB))
            {
                player.SetAnimationClip(AnimationId.GkLanding45WB);
            }
            else if (curName == player.AnimationIdToName(AnimationId.GkFlydown135))
            {
                player.SetAnimationClip(roll ? AnimationId.GkLanding135RLB : AnimationId.GkLanding135NB);
            }
            else if (curName == player.AnimationIdToName(AnimationId.GkFlyup135WB))
            {
                player.SetAnimationClip(AnimationId.GkLanding135WB);
            }
            else
            {
                Goal goal = GetGoal();

                m_StartRot = player.GetRotation();
                m_EndRot = Quaternion.FromToRotation(new Vector3(0, 1, 0), goal.GetTowardDir());

                // Names ending in _WB are the with-ball clips PS_GKeeping switches to when the
                // ball hits the keeper, so a catch carries into the landing.
                player.SetAnimationClip(curName.EndsWith("_WB") ? AnimationId.GkLanding90WB : AnimationId.GkLanding90NB);
            }
        }

        // Fires OnAnimationEnd at the clip's full length, the only place this state is marked
        // completed.
        animationCallBack = new AnimationEventInfo(playAnimator, Player.CurrentAniName, CurrentClip.length, OnAnimationEnd);

        AnimationManager.Instance.AddAnimationEvent(animationCallBack);

        player.Speed = Vector3.zero;
        player.Acceleration = Vector3.zero;
    }

    public override void OnFixedUpdate(uint deltaTime)
    {
        base.OnFixedUpdate(deltaTime);

        float animationPercent = Player.GetAnimationPercent();

        // If progress falls below the stored fraction, as when the clip wraps or changes, the
        // fraction jumps to 1 so the turn finishes instead of swinging back.
        if (animationPercent >= percent)
            percent = animationPercent;
        else
            percent = 1;

        //检查是否到地面
        CheckPlayerPos();

        if (!m_StartRot.Equals(m_EndRot))
        {
            Quaternion rot = Quaternion.Slerp(m_StartRot, m_EndRot, percent);
            Player.SetRotation(rot);
        }
    }

    private void CheckPlayerPos()
    {
        Player player = Player;
        Vector3 pos = player.GetPosition();
        if (pos.z < 0)
        {
            pos.z = 0;
        }

        player.SetPosition(pos);
    }

    /// <summary>
    /// Ends the state, sets the exact end rotation in case the last slerp step stopped short, and
    /// unregisters the callback.
    /// </summary>
    private void OnAnimationEnd(AnimationEventInfo info)
    {
        CurrentStateProgress = StateProgress.completed;
        if (!m_StartRot.Equals(m_EndRot))
        {
            Player.SetRotation(m_EndRot);
        }

        RemoveAllAniEvents();
    }

    /// <summary>
    /// The null check plus reset makes removal idempotent, since both the end callback and OnExit
    /// call it.
    /// </summary>
    private void RemoveAllAniEvents()
    {
        if (animationCallBack != null)
        {
            AnimationManager.Instance.RemoveAnimationEvent(animationCallBack);
            animationCallBack = null;
        }
    }

    public override void OnExit()
    {
        base.OnExit();
        RemoveAllAniEvents();
    }
}
