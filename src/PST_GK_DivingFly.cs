/*
 * Drives the keeper's airborne phase of a full dive. On entry it picks the flight clip from the
 * takeoff clip still playing, and tilts the body a quarter turn for the 45 and 135 takeoffs. Each
 * fixed step it checks vertical speed; once the keeper stops rising, it switches to the matching
 * descent clip and starts a timed turn back toward the goal's facing direction. When height drops
 * below zero it clamps the keeper to the ground and reports completion. Short-jump clips skip both
 * the clip changes and the descent turn.
 */
using System;
using UnityEngine;

/// <summary>
/// 守门员扑飞行状态
/// </summary>
public class PST_GK_DivingFly : PlayerState
{
    /// <summary>
    /// 扑跃开始旋转量
    /// </summary>
    private Quaternion m_StartRot;

    /// <summary>
    /// 扑跃完成旋转量
    /// </summary>
    private Quaternion m_EndRot;

    /// <summary>
    /// 扑跃旋转最终耗时
    /// </summary>
    private float m_RotTimeLength;

    /// <summary>
    /// Elapsed time of the descent turn, advanced by deltaTime; -1 means no turn is running, which
    /// is why OnEnter resets it.
    /// </summary>
    private float m_curRotTime;
    public override PlayerStateEnum GetPlayerStateEnum()
    {
        return PlayerStateEnum.PST_GK_DivingFly;
    }

    public override void OnEnter(StateMachieParas parars)
    {
        base.OnEnter(parars);

        Player p = Player;
        m_curRotTime = -1;

        string curName = p.GetAnimationCurrentName();

        if (!curName.HasPrefix(p.AnimationIdToName(AnimationId.GkShortJump)))
        {
            if (curName == p.AnimationIdToName(AnimationId.GkTakeoff45))
            {
                // Maps +z onto +y, a quarter turn applied on top of the current rotation so the
                // body leans into the 45 dive; the 135 branch below maps +z onto -y to lean the
                // other way.
                Quaternion angle = Quaternion.FromToRotation(new Vector3(0, 0, 1), new Vector3(0, 1, 0));
                Player.SetRotation(Player.GetRotation() * angle);

                p.SetAnimationClip(AnimationId.GkFlyup45NB);
            }
            else if (curName == p.AnimationIdToName(AnimationId.GkTakeoff135))
            {
                Quaternion angle = Quaternion.FromToRotation(new Vector3(0, 0, 1), new Vector3(0, -1, 0));
                Player.SetRotation(Player.GetRotation() * angle);

                p.SetAnimationClip(AnimationId.GkFlyup135NB);
            }
            else
            {
                p.SetAnimationClip(AnimationId.GkFly90);
            }
        }
    }

    public override void OnFixedUpdate(uint deltaTime)
    {
        base.OnFixedUpdate(deltaTime);

        Player p = Player;
        Vector3 speed = p.Speed;
        Vector3 pos = p.GetPosition();
        Vector3 acc = p.Acceleration;

        string curName = p.GetAnimationCurrentName();

        // 如果速度方向变了，那么进入飞行下落阶段
        if (!curName.HasPrefix(p.AnimationIdToName(AnimationId.GkShortJump))
            && speed.z <= 0)
        {
            if (curName.HasPrefix(p.AnimationIdToName(AnimationId.GkFlyup45)))
            {
                if (curName.HasPrefix(p.AnimationIdToName(AnimationId.GkFlyup45NB)))
                {
                    p.SetAnimationClip(AnimationId.GkFlydown45);
                }

                m_StartRot = p.GetRotation();
                m_EndRot = Quaternion.FromToRotation(new Vector3(0, 1, 0), GetGoal().GetTowardDir());
                // Turn length from current height: height 2 with acceleration z of -10 gives
                // sqrt(0.2) ≈ 0.45, while the 135 branch doubles the height term, the free-fall
                // time from rest, sqrt(0.4) ≈ 0.63.
                m_RotTimeLength = (float)Math.Sqrt(pos.z / -acc.z);
                m_curRotTime = 0;
            }
            else if (curName.HasPrefix(p.AnimationIdToName(AnimationId.GkFlyup135)))
            {
                if (curName == p.AnimationIdToName(AnimationId.GkFlyup135NB))
                {
                    p.SetAnimationClip(AnimationId.GkFlydown135);
                }

                m_StartRot = p.GetRotation();
                m_EndRot = Quaternion.FromToRotation(new Vector3(0, 1, 0), GetGoal().GetTowardDir());
                m_RotTimeLength = (float)Math.Sqrt(pos.z * 2 / -acc.z);
                m_curRotTime = 0;
            }
        }

        //飞行高度落地
        if (pos.z < 0)
        {
            pos.z = 0;
            p.SetPosition(pos);
            // Completion here is what lets PS_GK_Diving request the landing substate on its next
            // step.
            CurrentStateProgress = StateProgress.completed;            
        }

        if (m_curRotTime >= 0)
        {
            m_curRotTime += deltaTime;

            Quaternion curRot;

            // Lerps with the clamped fraction until the length is reached, then holds the end
            // rotation exactly; a zero or NaN length, from a keeper at or below ground, goes
            // straight to the end rotation.
            if (m_curRotTime < m_RotTimeLength)
            {
                curRot = Quaternion.Lerp(m_StartRot, m_EndRot, Mathf.Clamp01(m_curRotTime / m_RotTimeLength));
            }
            else
            {
                curRot = m_EndRot;
            }

            p.SetRotation(curRot);
        }
    }
}
