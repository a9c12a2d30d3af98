/*
 * Puts the shooter in the ready clip and dispatches ShooterWaitingMsg to signal it awaits a shoot
 * command; it reports the PST_ST_WaitCmd state value.
 */
using Google.Protobuf;
using SelveNo;

public class PS_ST_WaitCmd : PlayerState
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
