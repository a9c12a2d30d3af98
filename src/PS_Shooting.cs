/*
 * Drives the shooter's side of a shot as a parent state with three substates: Ready, WaitCmd and
 * Shoot. Entering resets the ball and starts in Ready. On each fixed tick in Ready or WaitCmd, it
 * moves to Shoot once the ball has shooting parameters or, for the local player, the keeper has
 * keeping parameters. Local messages can force WaitCmd or replay the shot, and goal and collision
 * messages only play effects and sounds.
 */
using System;
using System.Collections.Generic;
using SelveNo;
using Google.Protobuf;


public class PS_Shooting : PlayerState {

    /// <summary>
    /// This list is non-empty, so the base OnFixedUpdate keeps forwarding ticks to the current
    /// substate.
    /// </summary>
    private List<PlayerStateEnum> subStates = new List<PlayerStateEnum>{PlayerStateEnum.PST_ST_Ready, PlayerStateEnum.PST_ST_WaitCmd,  PlayerStateEnum.PST_ST_Shoot};

	public override PlayerStateEnum GetPlayerStateEnum()
	{
		return PlayerStateEnum.PST_Shooting;
	}

	public override List<PlayerStateEnum> GetSubStates()
	{
		return subStates;
	}

    public override void OnEnter(StateMachieParas parars)
    {
        base.OnEnter(parars);
        // shooting ready
        this.Ball.ResetBallState(); 

        this.RequestSubstate(PlayerStateEnum.PST_ST_Ready); 
    }

	public override void OnFixedUpdate(uint deltaTime)
	{
		base.OnFixedUpdate(deltaTime);
		if(currentSubState == null)
		{
			return;
		}


		if(currentSubState.GetPlayerStateEnum() == PlayerStateEnum.PST_ST_Ready || currentSubState.GetPlayerStateEnum() == PlayerStateEnum.PST_ST_WaitCmd)
		{

			// This is checked every tick, and once Shoot is active the branch no longer matches,
			// so the switch does not repeat while Shoot runs; replay false marks a normal shot.
			if(this.Ball.HasShootingParams() || (this.Player.IsMyPlayer() && Player.GetKeeper().HasGKeepingParams())){
                var shootState = new StateMachieParas();
                shootState.Set("replay", false);
				this.RequestSubstate(PlayerStateEnum.PST_ST_Shoot,shootState);
			}
        }
    }

	
	public override void OnMessage(IMessage message)
	{ 
		base.OnMessage(message);
        switch (message.OpCode())
		{
			///////////////////
			/// local faked msg
			///////////////////
			case OPCODE_GAME.MsgShooterWait:
				this.RequestSubstate(PlayerStateEnum.PST_ST_WaitCmd);
				break;
			case OPCODE_GAME.MsgKeeperJumped:
				var keepingParams = ((ClientInnerMsg)message).Get<SGKeepingParams>("params");
				if(keepingParams != null)
				{
					if(this.Ball.LastShootTime != null)
					{
						// This is the time elapsed since the last shot. For example, a frame time
						// of 5.0 and a LastShootTime of 4.2 give 0.8, which replays the shot when
						// the keeper's Delay is 0.5 but not when it is 1.0.
						var ts = Tool.GetFrameTime() - (float)this.Ball.LastShootTime;
						if(ts > keepingParams.Delay)
                        {
							// The replay resets the ball, relaunches it at m_initSpeed with a
							// second argument of 0, and enters Shoot with replay set to true.
							this.Ball.ResetPosAndState(true);
                            var shootState = new StateMachieParas();
                            shootState.Set("replay", true);
							this.Ball.SetShootingParams(this.Ball.m_initSpeed, 0);
							RequestSubstate(PlayerStateEnum.PST_ST_Shoot,shootState);
						}
					}
				}

				break;
			case OPCODE_GAME.MsgBallCloseToGoal:
				// keeper wait and change to shooting
				var keeper = Player.GetKeeper();
				// This replays only when the keeper has no keeping parameters yet and the shooter
				// is the local player; under Constants.LocalTest the handler returns before
				// touching the ball.
				if(!keeper.HasGKeepingParams() && Player.GetShooter().IsMyPlayer())
				{
					var got = keeper.HasGKeepingParams();
					if(Constants.LocalTest)
					{
						return;
					}
                    
					this.Ball.ResetPosAndState(true);
                    var shootState = new StateMachieParas();
                    shootState.Set("replay", true);
                    this.Ball.SetShootingParams(this.Ball.m_initSpeed, 0);
					RequestSubstate(PlayerStateEnum.PST_ST_Shoot,shootState);

				}
				break;
			case OPCODE_GAME.MsgShooterWaitingCameraFinished:
				break;


            case OPCODE_GAME.MsgBallGoal:
                BallGoalMsg ballGoalMsg = message as BallGoalMsg;
                UnityEngine.Vector3 hitPoint = new UnityEngine.Vector3(ballGoalMsg.HitPoint[0], ballGoalMsg.HitPoint[1], ballGoalMsg.HitPoint[2]);
                UnityEngine.Vector3 playerHitPos = hitPoint.ToUnityVector3();
                Effects.Instance.Play(EffectID.Wave, playerHitPos);
                break;
            ////////////////////
            /// NetMessage
            ////////////////////
            case OPCODE_GAME.MsgBallCollideInside:
            case OPCODE_GAME.MsgBallCollideEdge:
                BallCollideEdgeMsg BallCollideEdgeMsg = message as BallCollideEdgeMsg;
                UnityEngine.Vector3 collidePos = UnityEngine.Vector3.zero;
                Etype etype;
                // Both opcodes share this branch, and a message that is not a BallCollideEdgeMsg
                // is read as a BallCollideInsideMsg.
                if (BallCollideEdgeMsg == null)
                {
                    BallCollideInsideMsg BallCollideInsideMsg = message as BallCollideInsideMsg;
                    etype = BallCollideInsideMsg.Who;
                    collidePos = new UnityEngine.Vector3(BallCollideInsideMsg.HitPoint[0], BallCollideInsideMsg.HitPoint[1], BallCollideInsideMsg.HitPoint[2]);
                }
                else
                {
                    collidePos = new UnityEngine.Vector3(BallCollideEdgeMsg.HitPoint[0], BallCollideEdgeMsg.HitPoint[1], BallCollideEdgeMsg.HitPoint[2]);
                    etype = BallCollideEdgeMsg.Who;
                }
                UnityEngine.Vector3 playPos = collidePos.ToUnityVector3();
               
                // This matches both player types and any Etype whose name contains playerwall in
                // any letter case.
                if (etype == Etype.OppPlayer || etype == Etype.MyPlayer || etype.ToString().ToLower().Contains("playerwall"))
                {
                    Effects.Instance.Play(EffectID.CollidePlayer, playPos, 0.5f);
                }

                if (etype == Etype.Goal)
                {
                    Effects.Instance.Play(EffectID.CollideGoalEdge, playPos, 0.5f);
                    Singleton<SoundsManger>.Instance.Play(SoundID.Ball_Hit_Bar);
                }
                break;

		}
	}
}
