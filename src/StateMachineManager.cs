/*
 * Runs each player's state machine over the PlayerState behaviours on its Animator. Initial,
 * called from Awake, registers every behaviour by its enum in one map shared by all states.
 * StartPlayerStateMachine resets all states and enters keeping or shooting by role, and
 * RequestState switches the top-level state. Fixed ticks and messages go to currentState, which
 * passes them on to its substate, and StateMachieParas carries named values into OnEnter.
 */
using System;
using System.Collections.Generic;
using SelveNo;
using UnityEngine;
using System.Linq;
using DG.Tweening;


public class StateMachieParas
{
    private Dictionary<string, object> paras = new Dictionary<string, object>();

    public StateMachieParas()
    {
    }

    public void Set(string key, object para)
    {
        // Set adds or overwrites, so a key holds its last value.
        if(paras.ContainsKey(key))
        {
            paras[key] = para;
		}
        else
        {
            paras.Add(key, para);
        }
    }

    public T Get<T>(string key)
    {
        if(paras.ContainsKey(key))
        {
            // A missing key or a failed cast gives default(T). A boxed value unboxes only to its
            // exact type, so Set("n", 1) followed by Get<long>("n") returns 0, and
            // Get<bool>("replay") is false when replay was never set.
            try{
                return (T)paras[key];
            }catch{
                return default(T);
            }
        }
        return default(T);
    }
}
public class StateMachineManager : MonoBase
{
    Dictionary<PlayerStateEnum, PlayerState> psEnumToState = new Dictionary<PlayerStateEnum, PlayerState>();
	public Player OwnerPlayer{get; set;}

    private List<PlayerState> playerStates;
    private Animator playerAnimator;

    public PlayerState currentState;

	private void Awake() 
    {
        Initial();
    } 

	public void Initial()
	{
		psEnumToState.Clear();

        OwnerPlayer = this.GetComponent<Player>();
        playerAnimator = OwnerPlayer.Animator;
        playerStates = playerAnimator.GetBehaviours<PlayerState>().ToList();
        if(playerStates == null || playerStates.Count <= 0)
        {
            Debug.Log("state machine miss state script");
        }
        foreach(var playerState in playerStates)
        {
            playerState.SetAnimator(playerAnimator);
            playerState.StateMachineManager = this;
            if(playerState.StateEnumToState == null)
            {
                playerState.StateEnumToState = new Dictionary<PlayerStateEnum, PlayerState>();
            }
            // Add throws if two behaviours report the same PlayerStateEnum.
            psEnumToState.Add(playerState.GetPlayerStateEnum(), playerState);
        }

        foreach(var playerState in playerStates)
        {
            // Every state gets the same map, so substate lookups in RequestSubstate see all
            // registered states.
            playerState.StateEnumToState = psEnumToState;
        }
    }

    public PlayerState GetPlayerState(PlayerStateEnum stateEnum)
    {
        if(psEnumToState.ContainsKey(stateEnum))
        {
            return psEnumToState[stateEnum];
        }
        else
        {
            return null;
        }
    }

    public void Stop()
    { 
        if(currentState != null)
        {
            currentState.OnExit();
        }
        this.currentState = null;
    }

	public void StartPlayerStateMachine(StateMachieParas paras = null)
    {
        ResetStateMachineState();

        if(OwnerPlayer.IsKeeper)
        {
            RequestState(PlayerStateEnum.PST_GKeeping);
        }
        else
        {
            RequestState(PlayerStateEnum.PST_Shooting);
        }
    }

    public void RequestState(PlayerStateEnum playStateEnum, StateMachieParas paras = null)
    {
        // Unknown enums are ignored and the current state stays. Unlike RequestSubstate,
        // currentState is set before OnEnter, so code run during entry already sees the new state.
        if(psEnumToState.ContainsKey(playStateEnum))
        {
            if(currentState != null)
            {
                currentState.OnExit();
            }
            PlayerState to = psEnumToState[playStateEnum];
            currentState = to;
            to.OnEnter(paras);
        } 
    }

	public void ResetStateMachineState(bool gotoReady = true)
	{
        if(currentState != null)
        {
            currentState.OnExit();
        }
		foreach(var playerState in playerStates)
		{
			// Every state is marked inactive, so NeedUpdate returns false for all of them until
			// one is entered again.
			playerState.CurrentStateProgress = PlayerState.StateProgress.inactive;
        }

        OwnerPlayer.AnimToStart();

        if(gotoReady)
        {
            if(OwnerPlayer.IsKeeper)
            {
                OwnerPlayer.SetAnimationClip(AnimationId.GkReady);
            }
            else
            {
                OwnerPlayer.SetAnimationClip(AnimationId.ShooterReady);
            }
		}
        currentState = null;

    }

	public void RecevieMessage(Google.Protobuf.IMessage msg)
	{
		if(currentState == null)
		{
			return;
		}
		currentState.OnMessage(msg);
	}

    public override void OnFixedUpdate(uint deltaTime)
    {
        if(currentState == null)
        {
            return;
		}

        currentState.OnFixedUpdate(deltaTime);
	}

	private float GetAnimationPercent()
	{
		// Layer 0's normalizedTime grows past 1 on looping clips; clamping turns 2.3 into 1 and
		// keeps the result between 0 and 1.
		float animationPercent = playerAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime;
		return Mathf.Clamp01(animationPercent);
	}
}
