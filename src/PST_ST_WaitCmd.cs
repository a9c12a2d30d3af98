/*
 * Shows the shooter's ready pose and dispatches ShooterWaitingMsg to announce it is waiting for
 * its shoot command; it has no per-step behaviour.
 */
using SelveNo;
/// <summary>
/// 射手等待射门命令到达状态
/// </summary>

public class PST_ST_WaitCmd : PlayerState
{
    public override void OnEnter(StateMachieParas parars)
    {
        base.OnEnter(parars);

        Player.SetAnimationClip(AnimationId.ShooterReady);
        var shooterReadiedMsg = new ShooterWaitingMsg();
        Singleton<MessageDispatcher>.Instance.DispatchMessage(shooterReadiedMsg);

    }

    public override PlayerStateEnum GetPlayerStateEnum()
    {
        return PlayerStateEnum.PST_ST_WaitCmd;
    }
}
