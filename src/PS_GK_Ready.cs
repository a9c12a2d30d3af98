/*
 * Resets the keeper for a save: places it at the goal's keeper position facing the goal's
 * direction, resets its transform, plays the ready clip and sends KeeperResetedMsg so listeners
 * know the reset is done.
 */
using SelveNo;
using UnityEngine;

/// <summary>
/// 守门员准备扑救
/// </summary>
public class PS_GK_Ready : PlayerState
{
    public override PlayerStateEnum GetPlayerStateEnum()
    {
        return PlayerStateEnum.PST_GK_Ready;
    }

    public override void OnEnter(StateMachieParas parars)
    {
        base.OnEnter(parars);

        Goal goal = (Goal) EntityManager.Instance.GetEntity(Etype.Goal);

        Player.SetPosition(goal.GetKeeperPos());
        Quaternion goalDirQuat = Quaternion.FromToRotation(new Vector3(0, 1, 0), goal.GetTowardDir());
        Player.SetRotation(goalDirQuat);
        //重置包括守门员的缩放值,防止射击时,如果刚好碰到守门员缩放.1的bug出现
        Player.ResetPosAndRotation();
        Player.SetAnimationClip(AnimationId.GkReady);

        // 发送消息通知
        var keeperResetedMsg = new KeeperResetedMsg();
        Singleton<MessageDispatcher>.Instance.DispatchMessage(keeperResetedMsg);
    }
}
