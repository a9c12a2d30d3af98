/*
 * Puts the shooter in the ready clip and places it at a preset spot chosen by game mode and ball
 * position index, then resets its transform.
 */
using SelveNo;
using UnityEngine;

/// <summary>
/// 射门员进入准备状态
/// </summary>
public class PST_ST_Ready : PlayerState
{
    public override PlayerStateEnum GetPlayerStateEnum()
    {
        return PlayerStateEnum.PST_ST_Ready;
    }

    public override void OnEnter(StateMachieParas parars)
    {
        base.OnEnter(parars);

        var shooter = Player.GetShooter();
        shooter.SetAnimationClip(AnimationId.ShooterReady);

        if (Singleton<Game>.Instance.GameMode == E_GAME_MODE.EGM_SHOOTING)
        {// 射门模式下射门员的位置
            // The enum member is looked up by name: index 2 gives DummyShoot2 here or
            // DummyShootGkSide2 below; Enum.Parse throws if no member has that name.
            shooter.DummyType = (Dummys.DummyType)System.Enum.Parse(typeof(Dummys.DummyType),
                "DummyShoot" + Singleton<Game>.Instance.BallPosIndex);
        }
        else
        {
            shooter.DummyType = (Dummys.DummyType)System.Enum.Parse(typeof(Dummys.DummyType),
                "DummyShootGkSide" + Singleton<Game>.Instance.BallPosIndex);
        }
        shooter.ResetPosAndRotation();
    }
}
