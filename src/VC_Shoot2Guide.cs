/*
 * Runs the shooting tutorial overlay on top of VC_Shooting2. Intial turns off the shooter's
 * countdown and over-speed, hides the hints and starts a coroutine. After a prompt, or at once in
 * the Round3 mode, that coroutine loops a hint moving to the arrow handle until a MsgArrowPaused
 * message arrives. Pausing the arrow stops the loop and, after a second prompt outside Round3,
 * opens the touch area and shows the animated hint for the kick. BlockAll and noBlcokRecttransform
 * choose which single area takes input at each step.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using SelveNo;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Google.Protobuf;

public class VC_Shoot2Guide : ViewComponetGuideBase
{
    VC_Shooting2 shoot2;
    float middleArrowAngle;

    RectTransform touchHint;
    Animator touchHintAnimator;
    EventTrigger surfaceTrigger;

    RectTransform touchAreaMask;

    ParticleSystem contacePoint;

    RectTransform pauseArrow;
    RectTransform pauseArrowHint;
    bool isRound3;
    bool stopArrow;
    Tweener tweener;
    Vector3 pauseArrowHintPrePos;
    public override void Intial(params object[] paras)
    {
        base.Intial();
        // Only a string first argument equal to "Round3" selects the short path that skips both
        // prompts.
        if (paras.Length >= 1 && paras[0] is string)
        {
            var reason = paras[0] as string;
            if (reason == "Round3")
            {
                isRound3 = true;    
            }
        }

        shoot2 = GetComponetInView<VC_Shooting2>();
        middleArrowAngle = (shoot2.LeftAngle + shoot2.RightAngle) / 2;
        shoot2.NeedCountDown = false;
        shoot2.CanOverSpeed = false;

        touchAreaMask = transform.FindChildRecursive("TouchAreaMask").GetComponent<RectTransform>();


        touchHint = transform.FindChildRecursive("TouchHint").GetComponent<RectTransform>();
        touchHintAnimator = touchHint.GetComponent<Animator>();
        touchHintAnimator.enabled = false;
        touchHint.gameObject.SetActive(false);

        pauseArrow = transform.Find("PauseArrow").GetComponent<RectTransform>();
        pauseArrowHint = transform.Find("PauseArrowHint").GetComponent<RectTransform>();
        contacePoint = pauseArrowHint.Find("ContactPoint").GetComponent<ParticleSystem>();
        contacePoint.gameObject.SetActive(false);
        pauseArrowHint.gameObject.SetActive(false);
        StartCoroutine(HintShootMethod());
    }

    /// <summary>
    /// Runs the base initialisation before reading myPlayer, and asks for this guide only while the
    /// local player is the shooter.
    /// </summary>
    public override bool NeedInitial
    {
        get
        {
            base.Intial();
            if (myPlayer.IsShooting)
            {
                return true;
            }
            return false;
        }

    }

    IEnumerator HintShootMethod()
    {
        // Saved before any tween runs, so every loop restarts the hint from this first position.
        pauseArrowHintPrePos = pauseArrowHint.transform.position;
        if (isRound3)
        {
            yield return null;
            OnHintPauseArrowOver();
            yield break;
        }
        yield return new WaitForSeconds(1f);
        PromptBox.Show(string.Empty, Singleton<TextManager>.Instance["TXT_00292"],
            new System.Action(OnHintPauseArrowOver));
    }

    void OnHintPauseArrowOver()
    {
        pauseArrowHint.gameObject.SetActive(true);
        BlockAll = false;
        noBlcokRecttransform = pauseArrow;
        // Leaves only pauseArrow open to input. The tween ends in Hint, which restarts it through
        // NextHint, so the hint keeps looping until tweener is killed.
        tweener = pauseArrowHint.DOMove(shoot2.GetHandlePos(), 1f).OnComplete(Hint);
    }

    void Hint()
    {
        contacePoint.gameObject.SetActive(true);
        // Stopping before Play restarts the contact effect from its beginning on each loop.
        contacePoint.Stop(true);
        contacePoint.Play(true);
        StartCoroutine(NextHint());
    }
    IEnumerator NextHint()
    {
        yield return new WaitForSeconds(1f);
        contacePoint.Stop(true);
        pauseArrowHint.transform.position = pauseArrowHintPrePos;
        tweener = pauseArrowHint.DOMove(shoot2.GetHandlePos(), 1f).OnComplete(Hint);
    }

    protected override GuideType GetGuideType()
    {
        return GuideType.ShootGuide;
    }

    void HintSliderToKick()
    {
        // Gives the shooter its chance to act and leaves only the touch area open for the kick.
        Player.GetShooter().haveOperateChance = true;
        BlockAll = false;
        touchHint.gameObject.SetActive(true);
        touchHintAnimator.enabled = true;

        noBlcokRecttransform = touchAreaMask;
    }

    public override void ReciveMessage(IMessage message)
    {
        base.ReciveMessage(message);
        switch (IMessageExt.OpCode(message))
        {
            case OPCODE_GAME.MsgShooterOverSpeed:
                break;
            case OPCODE_GAME.MsgShootBeginAjustPower:
                touchHint.gameObject.SetActive(false);
                contacePoint.Stop(true);
                contacePoint.gameObject.SetActive(false);
                break;
            case OPCODE_GAME.MsgArrowPaused:

                contacePoint.Stop(true);
                contacePoint.gameObject.SetActive(false);
                // Killing the stored tween ends the hint loop, since tweener holds the latest
                // tween started by OnHintPauseArrowOver or NextHint.
                tweener.Kill(false);
                pauseArrowHint.gameObject.SetActive(false);
                if (isRound3)
                {
                    OnPauseArrowSucess();
                }
                else
                {
                    PromptBox.Show(string.Empty, Singleton<TextManager>.Instance["TXT_00293"],
                        new System.Action(OnPauseArrowSucess));
                }
                break;
            default:
                break;
        }
    }

    void OnPauseArrowSucess()
    {
        HintSliderToKick();
    }
}
