/*
 * Base class for animator state behaviours that form a two-level player state machine. A parent
 * state keeps currentSubState, forwards messages, fixed ticks and exit to it, and switches it with
 * RequestSubstate through the StateEnumToState map that StateMachineManager fills for every state.
 * Player and the members that depend on it work only after the manager has assigned itself.
 */
using UnityEngine;
using System.Collections.Generic;
using SelveNo;
using Google.Protobuf;

public class PlayerState : StateMachineBehaviour {

	public Dictionary<PlayerStateEnum, PlayerState> StateEnumToState;
	public enum StateProgress
	{
		unoccupied,	//未占用
		inactive,	//激活永久失败
		active,		// 正常
		completed, // 完成条件
		user_progress, //用户进行中
	}

	protected Animator playAnimator;

	private Player player;
	private Ball ball;

	public virtual StateProgress CurrentStateProgress
	{
		get;
		set; 
	}

	///////////////////////
	/// PlayerStateEnum
	//////////////////////
	public virtual PlayerStateEnum GetPlayerStateEnum()
	{
		return PlayerStateEnum.None;
	}

	public void SetAnimator(Animator animator)
	{
		playAnimator = animator;
	}

	protected Goal GetGoal()
	{
		return (Goal)(EntityManager.Instance.GetEntity(Etype.Goal));
	}

	protected Player Player
	{
		get
		{
			return this.StateMachineManager.OwnerPlayer;
		}
	}

	// Whether state needs to update in fixedUpdate in level
	public virtual bool NeedUpdate()
	{
		if(CurrentStateProgress == StateProgress.active)
		{
			return true;
		}
		return false;
	}

	public StateMachineManager StateMachineManager;

	protected Ball Ball
	{
		get
		{
			// The ball entity is looked up once and cached for later calls.
			return ball ?? (ball = (Ball)(EntityManager.Instance.GetEntity(Etype.Ball)));
		}
	}

	public virtual void OnMessage(IMessage message)
	{
		// 默认把message传给子状态
		if(currentSubState != null)
		{
			currentSubState.OnMessage(message);
		}
	}

	public virtual void OnEnter(StateMachieParas parars)
	{
		this.CurrentStateProgress = StateProgress.active;
	}

    protected AnimationClip CurrentClip
    {
        get{ return AnimationManager.Instance.GetClip(Player.Animator, Player.CurrentAniName); }
    }
    
	public virtual List<PlayerStateEnum> GetSubStates()
	{
		return null;
    }

	public virtual void OnFixedUpdate(uint deltaTime)
	{
		// 默认给子状态
		if(GetSubStates() == null || GetSubStates().Count == 0)
		{
			return;
		}

		if(currentSubState != null)
		{
			currentSubState.OnFixedUpdate(deltaTime);
		}
    }

	protected void RequestSubstate(PlayerStateEnum playerStateEnum, StateMachieParas paras = null)
	{
		if(currentSubState != null)
		{
			currentSubState.OnExit();
		}

		// The target must be registered in the shared map, or the dictionary lookup throws. The
		// old substate exits before the new one enters, and currentSubState is updated only after
		// OnEnter returns.
		var toChangeState = StateEnumToState[playerStateEnum];
		toChangeState.OnEnter(paras);
		currentSubState = toChangeState;
	}

	protected PlayerState currentSubState;

	public virtual void OnExit()
	{
		// 默认退出子状态
		if(currentSubState != null)
		{
			currentSubState.OnExit();
		}
	}
}
