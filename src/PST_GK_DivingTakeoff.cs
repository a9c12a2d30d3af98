/*
 * Starts a keeper dive. Entry turns the keeper to the goal's facing direction and reads the dive
 * parameters. A short jump picks a clip from the touch point, stops motion and completes at once.
 * A full dive picks a 45, 135 or 90 takeoff clip from the touch point's x and stores a target tilt
 * from the dive direction. It then registers two clip events: one at time 0 that launches the
 * keeper with the parameter velocity under gravity, and one at clip length that marks completion.
 * Each fixed step slerps the tilt by clip progress and clamps the keeper to the ground.
 */
using SelveNo;
using System.Linq;
using UnityEngine;

/// <summary>
/// 守门员扑起跳状态
/// </summary>
public class PST_GK_DivingTakeoff : PlayerState
{
    /// <summary>
    /// 扑落开始旋转量
    /// </summary>
    private Quaternion m_StartRot;

    /// <summary>
    /// 扑落完成旋转量
    /// </summary>
    private Quaternion m_EndRot;

    /// <summary>
    /// Dive parameters from the "params" entry; Touch, Direction and Velocity are read by index as
    /// x, y, z, so Direction and Velocity need three entries and Touch two.
    /// </summary>
    private SGKeepingParams m_DivingParams;

    private AnimationEventInfo startAnimationCallBackInfo;
    private AnimationEventInfo endAnimationCallBackInfo;


    #region Rotation相关

    private float percent;

    #endregion

    public PST_GK_DivingTakeoff() : base() { }

    /// <summary>
    /// Twice the fall time from height H under acceleration G, i.e. up and back down: H 0.8 and G
    /// 10 give sqrt(0.16) * 2 = 0.8.
    /// </summary>
    private float GetTime(float H, float G)
    {
        return Mathf.Sqrt(2 * H / G) * 2;
    }

    public override PlayerStateEnum GetPlayerStateEnum()
    {
        return PlayerStateEnum.PST_GK_DivingTakeoff;
    }

    public override void OnEnter(StateMachieParas parars)
    {
        base.OnEnter(parars);

        Goal goal = (Goal) EntityManager.Instance.GetEntity(Etype.Goal);
        Vector3 goalDirVector = goal.GetTowardDir();
        Quaternion goalDirQuat = Quaternion.FromToRotation(new Vector3(0, 1, 0), goalDirVector);

        // Setting this first means the tilt read into m_StartRot below starts from the goal-facing
        // rotation.
        Player.SetRotation(goalDirQuat);

        m_StartRot = m_EndRot = Quaternion.identity;
        percent = 0;

        m_DivingParams = parars.Get<SGKeepingParams>("params");

        float shortWidth = Player.GetKeeperConfig<float>("ShortJumpWidth");
        float shortHeight = Player.GetKeeperConfig<float>("GKStandingHeight");

        if (m_DivingParams.IsShortJump)
        {
            // Touch x beyond a sixth of ShortJumpWidth picks a side clip: width 1.2 gives a 0.2
            // threshold, so x 0.3 goes right and -0.3 left; anything between falls to the low or
            // normal clip by the sign of touch y.
            if (m_DivingParams.Touch[0] > shortWidth / 6)
            {
                Player.SetAnimationClip(AnimationId.GkShortJumpRNB);
            }
            else if (m_DivingParams.Touch[0] < -shortWidth / 6)
            {
                Player.SetAnimationClip(AnimationId.GkShortJumpLNB);
            }
            else if (m_DivingParams.Touch[1] < 0)
            {
                Player.SetAnimationClip(AnimationId.GkShortJumpLowNb);
            }
            else
            {
                Player.SetAnimationClip(AnimationId.GkShortJUmpNB);
            }

            Player.Speed = Vector3.zero;
            Player.Acceleration = Vector3.zero;

            // Completed immediately, so PS_GK_Diving moves to the flight substate on its next
            // step.
            CurrentStateProgress = StateProgress.completed;
        }
        else
        {
            m_StartRot = Player.GetRotation();
            // With an all-zero Direction, no clip, motion or event is set up here.
            if (m_DivingParams.Direction.Any(i => i != 0))
            {
                // The y component is negated before building the tilt, and the tilt is applied on
                // top of the goal-facing start rotation.
                Quaternion quat = Quaternion.FromToRotation(new Vector3(0, 0, 1),
                    new Vector3(m_DivingParams.Direction[0], -m_DivingParams.Direction[1], m_DivingParams.Direction[2]));

                m_EndRot = m_StartRot * quat;

                float halfShortWidth = shortWidth / 2;

                // Motion stays frozen until the time-0 event; the flight and landing states later
                // read the chosen clip name to pick their own clips.
                Player.Speed = Vector3.zero;
                Player.Acceleration = Vector3.zero;

                // Uses half of ShortJumpWidth: width 1.2 sends x above 0.6 to the 45 clip, below
                // -0.6 to the 135 clip, and the rest to 90.
                if (m_DivingParams.Touch[0] > halfShortWidth)
                {
                    Player.SetAnimationClip(AnimationId.GkTakeoff45, false);
                }
                else if (m_DivingParams.Touch[0] < -halfShortWidth)
                {
                    Player.SetAnimationClip(AnimationId.GkTakeoff135, false);
                }
                else
                {
                    Player.SetAnimationClip(AnimationId.GkTakeoff90, false);
                }

                // Both events are registered before PlayAnimation, so the time-0 launch event is
                // in place when playback begins.
                startAnimationCallBackInfo = new AnimationEventInfo(playAnimator, Player.CurrentAniName, 0, OnAnimationEvent);
                endAnimationCallBackInfo = new AnimationEventInfo(playAnimator, Player.CurrentAniName, CurrentClip.length, OnAnimationEnded);
                AnimationManager.Instance.AddAnimationEvent(startAnimationCallBackInfo);
                AnimationManager.Instance.AddAnimationEvent(endAnimationCallBackInfo);
                Player.PlayAnimation();
            }
        }
    }

    public override void OnFixedUpdate(uint deltaTime)
    {
        base.OnFixedUpdate(deltaTime);

        float animationPercent = Player.GetAnimationPercent();

        // The fraction only moves forward; a drop in clip progress forces 1 so the tilt completes.
        if (animationPercent >= percent)
            percent = animationPercent;
        else
            percent = 1;

        if (!m_StartRot.Equals(m_EndRot))
        {
            Quaternion rot = Quaternion.Slerp(m_StartRot, m_EndRot, percent);
            Player.SetRotation(rot);
        }

        Vector3 pos = Player.GetPosition();
        if (pos.z < 0)
        {
            pos.z = 0;

            Player.SetPosition(pos);
        }
    }

    private void OnAnimationEvent(AnimationEventInfo info)
    {
        Player.Speed = new Vector3(m_DivingParams.Velocity[0], m_DivingParams.Velocity[1], m_DivingParams.Velocity[2]);

        // Gravity points down z, the height axis that the diving states clamp at zero.
        Player.Acceleration = new Vector3(0, 0, -Player.GetGravity());
    }

    private void OnAnimationEnded(AnimationEventInfo info)
    {
        CurrentStateProgress = StateProgress.completed;
        RemoveAllAniEvents();
    }

    private void RemoveAllAniEvents()
    {
        if (startAnimationCallBackInfo != null)
        {
            AnimationManager.Instance.RemoveAnimationEvent(startAnimationCallBackInfo);
            startAnimationCallBackInfo = null;
        }

        if (endAnimationCallBackInfo != null)
        {
            AnimationManager.Instance.RemoveAnimationEvent(endAnimationCallBackInfo);
            endAnimationCallBackInfo = null;
        }
    }

    public override void OnExit()
    {
        base.OnExit();
        RemoveAllAniEvents();
    }
}
