/*
 * Parent state of a dive that chains three substates in order: takeoff, flight, landing. Entry
 * starts takeoff with the same parameters it received and announces the jump with MsgKeeperJumped
 * carrying those parameters. Each fixed step, when the current substate reports completed, it
 * requests the next one. A completed landing is left as it is.
 */
using System.Collections.Generic;
using SelveNo;
using UnityEngine;

public class PS_GK_Diving : PlayerState
{
    private List<PlayerStateEnum> subStates = new List<PlayerStateEnum>()
    {
        PlayerStateEnum.PST_GK_DivingTakeoff,
        PlayerStateEnum.PST_GK_DivingFly,
        PlayerStateEnum.PST_GK_DivingLanding
    };
    public override PlayerStateEnum GetPlayerStateEnum()
    {
        return PlayerStateEnum.PST_GK_Diving;
    }

    public override List<PlayerStateEnum> GetSubStates()
    {
        return subStates;
    }

    public override void OnEnter(StateMachieParas parars)
    {
        base.OnEnter(parars);

        // Read here only to forward in the message; the takeoff substate reads the same "params"
        // entry itself.
        var divingParams = parars.Get<SGKeepingParams>("params");
        // 守门员跳扑出去了
        RequestSubstate(PlayerStateEnum.PST_GK_DivingTakeoff, parars);
        var clientInnerMsg = new ClientInnerMsg(OPCODE_GAME.MsgKeeperJumped);
        clientInnerMsg.Put("params", divingParams);
        Singleton<MessageDispatcher>.Instance.DispatchMessage(clientInnerMsg);
    }

    public override void OnFixedUpdate(uint deltaTime)
    {
        base.OnFixedUpdate(deltaTime);

        if (currentSubState != null)
        {
            switch (currentSubState.GetPlayerStateEnum())
            {
                case PlayerStateEnum.PST_GK_DivingTakeoff:
                    if (currentSubState.CurrentStateProgress == StateProgress.completed)
                    {
                        // Requested without parameters, so flight relies on the speed,
                        // acceleration and clip left by takeoff.
                        RequestSubstate(PlayerStateEnum.PST_GK_DivingFly);
                    }
                    break;

                case PlayerStateEnum.PST_GK_DivingFly:
                    if (currentSubState.CurrentStateProgress == StateProgress.completed)
                        RequestSubstate(PlayerStateEnum.PST_GK_DivingLanding);
                    break;
                default:
                    break;
            }
        }
    }
}
