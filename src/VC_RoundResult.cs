/*
 * Plays the end-of-round sequence for one penalty, then signals readiness for the next. Intial
 * puts both players into their finished poses, switches to the freedom camera and starts
 * PlayCameraAniamtion. That coroutine reads the latest result, then plays a random success or fail
 * sound, a camera clip and a random win or lose clip for the local player. GoToNextTurn then waits
 * 1.5 seconds, sends a ReadyForNextTurnMsg and dispatches it locally. While the view is active,
 * OnFixedUpdate ticks the keeper, the ball and both state machines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using FyberPlugin;
using DG.Tweening;

public class VC_RoundResult : ViewComponetBase
{
    Transform shootingResult; // shooting successe result
    Transform keepingResult; // keepping successe result

    Camera freedomCamera;
    Animator freedomCameraAnimator;

    Player keeper;  //  in one turn who is keeper
    Player shooter; // in one turn who is shooter

    public override void Intial(params object[] paras)
    {
        base.Intial();

        keeper = GetKeeper();
        shooter = GetShooter();
       
        ball.ReleaseFromHoldingState();

        shooter.SetTransparent(1f);
        shooter.DummyType = Dummys.DummyType.DummyStFinished00;
        keeper.DummyType = Dummys.DummyType.DummyGKFineshed00;
        keeper.ResetKeeper();
        shooter.ResetShooter();
        CameraManager.Instance.SwitchCamera(CameraManager.CameraType.FreedomCamera);
        freedomCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.FreedomCamera);
        // Deactivating and reactivating the camera object makes it run its enable step again
        // before its animator is driven.
        freedomCamera.gameObject.SetActive(false);
        freedomCamera.gameObject.SetActive(true);
        StartCoroutine(PlayCameraAniamtion());
    }      

    IEnumerator PlayCameraAniamtion()
    {
        // Waits one frame after the camera was re-enabled before its Animator is fetched and
        // played.
        yield return null;

        freedomCameraAnimator = freedomCamera.GetComponent<Animator>();
        freedomCameraAnimator.Play("DefaultState");

        // get both players result of current turn
        List<bool> myRes = Singleton<Game>.Instance.GetMyRoundResult();
        List<bool> oppRes = Singleton<Game>.Instance.GetOppRoundResult();
        // Judged from the local side, so both result lists must be non-empty. If the local player
        // shot, the win is their last result; if not, an opponent miss (false) counts as a win.
        bool win = false;
        if (myPlayer.IsShooting)
        {
            win = myRes[myRes.Count - 1];
        }
        else
        {
            win = !oppRes[oppRes.Count - 1];
        }

        SelveNo.ClientInnerMsg animationStart = new SelveNo.ClientInnerMsg(OPCODE_GAME.MsgPlayRoundAnimation);
        Singleton<MessageDispatcher>.Instance.DispatchMessage(animationStart);

        // Unity's integer Random.Range excludes the maximum, so this picks 1 or 2, giving
        // "Success1"/"Success2" or "Fail1"/"Fail2".
        int resultIndex = UnityEngine.Random.Range(1, 3);

        if (win)
        {
            Singleton<SoundsManger>.Instance.Play((SoundID)System.Enum.Parse(typeof(SoundID), "Success" + resultIndex));
        }
        else
        {
            Singleton<SoundsManger>.Instance.Play((SoundID)System.Enum.Parse(typeof(SoundID), "Fail" + resultIndex));
        }

        if (myPlayer.IsShooting)
        {
            freedomCameraAnimator.Play(CameraManager.FreedomCameraState.StFinish.ToString());
        }
        else
        {
            freedomCameraAnimator.Play(CameraManager.FreedomCameraState.GkFinish.ToString());
        }

        if (myPlayer.IsShooting)
        {
            if (win)
            {
                // The win clips take 1 to 3 (for example "StRoundWin02"). The lose clips take only
                // 1 or 2.
                AnimationId anid = (AnimationId)System.Enum.Parse(typeof(AnimationId), "StRoundWin0" + UnityEngine.Random.Range(1, 4));

                myPlayer.SetAnimationClip(anid, true);
            }
            else
            {
                AnimationId anid = (AnimationId)System.Enum.Parse(typeof(AnimationId), "PlayerRoundLose0" + UnityEngine.Random.Range(1, 3));

                myPlayer.SetAnimationClip(anid, true);
            }
        }
        else
        {
            if (win)
            {
                AnimationId anid = (AnimationId)System.Enum.Parse(typeof(AnimationId), "GkRoundWin0" + UnityEngine.Random.Range(1, 4));

                myPlayer.SetAnimationClip(anid, true);
            }
            else
            {
                AnimationId anid = (AnimationId)System.Enum.Parse(typeof(AnimationId), "PlayerRoundLose0" + UnityEngine.Random.Range(1, 3));

                myPlayer.SetAnimationClip(anid, true);
            }
        }

        StartCoroutine(GoToNextTurn());
    }

    IEnumerator GoToNextTurn()
    {
        yield return new WaitForSeconds(1.5f);

        // The same message goes to the remote side and to local listeners.
        SelveNo.ReadyForNextTurnMsg nextTurn = new SelveNo.ReadyForNextTurnMsg();
        Singleton<Game>.Instance.SendExternalMsg(nextTurn);

        Singleton<MessageDispatcher>.Instance.DispatchMessage(nextTurn);

        Debug.Log("send next turn msg");
    }

    /// <summary>
    /// Relies on Intial having already set keeper and shooter.
    /// </summary>
    public override void OnFixedUpdate(uint deltaTime)
    {
        base.OnFixedUpdate(deltaTime);
        keeper.OnFixedUpdate(deltaTime);
        ball.OnFixedUpdate(deltaTime);

        keeper.StateMachine.OnFixedUpdate(deltaTime);
        shooter.StateMachine.OnFixedUpdate(deltaTime);
    }

    public override void OnLeave()
    {
        base.OnLeave();
    }
}
