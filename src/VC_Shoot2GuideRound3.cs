/*
 * Drives scripted shooting tutorials. Each component takes over a shooting view component when its
 * NeedInitial check passes, turns off that component's countdown, and leads the player through a
 * shot with prompt boxes and hint graphics. VC_Shoot2GuideRound3 and VC_ShootGuide hook the ball's
 * shooted event and the keeper's OnKeeping event and overwrite both parameter sets with fixed
 * values, so the guided shot and save play out the same way each time. OnLeave removes those
 * hooks. Both of these wait one frame, set the aiming arrow, then poll it each render update and
 * pause it with a prompt. VC_ShootGuideRound2 only shows a prompt and restores the countdown once
 * it is closed.
 */
using SelveNo;
using UnityEngine;
using DG.Tweening;
using Google.Protobuf;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;



/// <summary>
/// VC_Shoot2GuideRound3.
/// </summary>
public class VC_Shoot2GuideRound3 : ViewComponetGuideBase
{
    /// <summary>
    /// The guided shooting component, fetched in Intial. It must be set before middleArrowAngle is
    /// computed.
    /// </summary>
    private VC_Shooting2 shoot2;
    /// <summary>
    /// The midpoint of the arrow's sweep. For example, LeftAngle -30 and RightAngle 30 give 0, and
    /// the arrow is paused when its y rotation minus this value lies strictly between 10 and 15.
    /// </summary>
    private float middleArrowAngle;
    private Camera uiCamera;
    private RectTransform hintClickBall;
    private RectTransform touchHint;
    private RectTransform touchAreaMask;
    private Camera shootCamera;
    private RectTransform centerArea;
    private Animator touchHintAnimator;
    /// <summary>
    /// Armed by HintShootMethod one frame after start and cleared on the first pause, so the arrow
    /// prompt appears only once.
    /// </summary>
    private bool stopArrow;
    /// <summary>
    /// Set to true when MsgHideSkill reports hide, which ends the HintTouBallAni loop. It is set
    /// back to false when a drag ends too far from the target, so the loop can run again.
    /// </summary>
    private bool ajustAcc;
    private GameObject overlayCanvas;
    private RectTransform ajustAccHint;
    private RectTransform endAjustAccHint;
    /// <summary>
    /// While true and ajustAccHint exists, OnRenderUpdate sends a synthetic touch at the hint's
    /// screen position into the shooting component every frame.
    /// </summary>
    private bool isHintAjustAcc;
    /// <summary>
    /// The active one-second move of ajustAccHint toward the End marker. It is killed before each
    /// restart and in OnLeave, and paused when the overlay is hidden.
    /// </summary>
    private Tweener currenTweener;
    private RectTransform overlayCanvasRec;



    /// <summary>
    /// Caches cameras and hint objects, hides both hints, hooks the shot and save events, and turns
    /// off the countdown and overspeed. The arrow setup coroutine is started last, after every
    /// field it relies on has been assigned.
    /// </summary>
    public override void Intial(params object[] paras)
    {
        base.Intial();
        uiCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.UICamera);
        shootCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.ShootCamera);
        shoot2 = GetComponetInView<VC_Shooting2>();
        hintClickBall = transform.FindChildRecursive("HintClickBall").GetComponent<RectTransform>();
        touchHint = transform.FindChildRecursive("TouchHint").GetComponent<RectTransform>();
        touchHint.gameObject.SetActive(false);
        touchHintAnimator = touchHint.GetComponent<Animator>();
        centerArea = transform.FindChildRecursive("CenterArea").GetComponent<RectTransform>();
        hintClickBall.gameObject.SetActive(false);
        touchAreaMask = transform.FindChildRecursive("TouchAreaMask").GetComponent<RectTransform>();
        ball.shooted += OnBallShooted;
        Player.GetKeeper().OnKeeping += OnGkeeping;
        middleArrowAngle = (shoot2.LeftAngle + shoot2.RightAngle) / 2;
        shoot2.NeedCountDown = false;
        shoot2.CanOverSpeed = false;
        StartCoroutine(HintShootMethod());
    }

    /// <summary>
    /// True only when my round result list has exactly two entries and my player is the shooter.
    /// With any other count the guide is skipped.
    /// </summary>
    public override bool NeedInitial
    {

        get
        {

            base.Intial();
            bool curShooting = Singleton<Game>.Instance.GetMyRoundResult().Count == 2 && myPlayer.IsShooter;

            return curShooting;

        }


    }

    /// <summary>
    /// on game shoot.
    /// </summary>
    private void OnGkeeping(SGKeepingParams keepPara)
    {
        // Writes into the keeper parameter object passed to the handler, so the keeper's reaction
        // to the guided shot is fixed.
        keepPara.Velocity[0]=0f;
        keepPara.Velocity[1]=-0.3123576f;
        keepPara.Velocity[2]=0.3123576f;

        keepPara.Direction[0]=0f;
        keepPara.Direction[1]=-144.800446f;
        keepPara.Direction[2]=61.097221f;

        keepPara.Touch[0]=-220f;
        keepPara.Touch[1]=92.8269806f;

        keepPara.Delay = 0;
        keepPara.IsShortJump = false;
        Debug.Log("change keep para by shoot guide ");
    }
	
  
    /// <summary>
    /// on game shoot.
    /// </summary>
    private void OnBallShooted(SShootingParams sp)
    {
        // Overwrites speed, direction, spin and spoon flag of the outgoing shot, so the guided
        // shot follows the same path every time whatever the player did.
        sp.Speed = 0.9136627f;
        sp.Direction[0] = 0.909935236f;
        sp.Direction[1] = -0.161552474f;
        sp.Direction[2] = 0.38199317f;
        sp.RotSpeed = -200.665146f;
        sp.IsSpoonBall = false;

        Debug.Log("change shoot para by shoot guide");
    }



    protected override GuideType GetGuideType()
    {
        return GuideType.ShootGuideRound3;
    }

    /// <summary>
    /// Waits one frame, moves the arrow to angle 0 heading right, and only then arms stopArrow.
    /// This keeps OnRenderUpdate from pausing on an arrow that has not been placed yet.
    /// </summary>
    private IEnumerator HintShootMethod()
    {
        yield return null;
        shoot2.SetCurrentArrowAngle(0, MoveDirection.Right);
        stopArrow = true;
    }

    public override void OnRenderUpdate()
    {

        float currentAngleDis = shoot2.GetArrowRotation().y - middleArrowAngle;
        // Example: with middle 0, a y rotation of 12 gives 12 and pauses the arrow, while 15 does
        // not. Closing the prompt calls HintTouchBall.
        if (shoot2 && stopArrow && currentAngleDis > 10 && currentAngleDis < 15)
        {
            stopArrow = false;
            shoot2.PauseRotateArrow();
            PromptBox.Show(Singleton<TextManager>.Instance["TXT_00007"][0], Singleton<TextManager>.Instance["TXT_00008"], HintTouchBall);
        }

        if (isHintAjustAcc && ajustAccHint != null)
        {
            // Simulates a finger resting on the ball at the moving hint's position. The null
            // camera treats the hint as a screen-space overlay element.
            var ptd = new PointerEventData(EventSystem.current);
            ptd.position = RectTransformUtility.WorldToScreenPoint(null, ajustAccHint.transform.position);
            shoot2.TouchHolyBall(ptd, EffectID.ContactPoint2);
        }

    }

    /// <summary>
    /// Recives the message.
    /// </summary>
    /// <param name="message">Message.</param>
    public override void ReciveMessage(IMessage message)
    {
        base.ReciveMessage(message);
        switch (message.OpCode())
        {
            // The touch hint is hidden as soon as power adjustment starts.
            case OPCODE_GAME.MsgShootBeginAjustPower:
                touchHint.gameObject.SetActive(false);
                break;
            case OPCODE_GAME.MsgHideSkill:
                ClientInnerMsg msg = message as ClientInnerMsg;
                // A hide value of true starts or restarts the drag hint. False checks where the
                // drag ended.
                bool isHide = msg.Get<bool>("hide");
                if (isHide)
                {    
                    ajustAcc = true;
                 
                    hintClickBall.gameObject.SetActive(false);

                    // On later attempts the existing overlay is reused. The hint jumps to the
                    // reported screen point (first two list entries), and its move toward End
                    // restarts.
                    if (overlayCanvas != null)
                    {
                        overlayCanvas.gameObject.SetActive(true);
                        if (currenTweener != null)
                        {
                            List<float> points = msg.Get<List<float>>("uIClickHintPos");
                            Vector3 worldPos;;
                            RectTransformUtility.ScreenPointToWorldPointInRectangle(ajustAccHint, new Vector2(points[0], points[1]),null, out worldPos);
                            ajustAccHint.transform.position = worldPos;
                            currenTweener.Kill();
                            currenTweener = ajustAccHint.DOMove(endAjustAccHint.transform.position, 1).OnComplete(BlingBling);
                            isHintAjustAcc = true;
                        }

                        // Leaves the switch so the overlay is not created a second time.
                        break;
                    }

                    // First attempt: the overlay prefab is instantiated and its hint and End
                    // marker are cached. The move starts in ToHintSlide one frame later.
                    GameObject go = ResourceManager.Instance.Load<GameObject>("GamePlay/OverLayHint");
                    overlayCanvas = GameObject.Instantiate(go);
                    overlayCanvas.transform.position = Vector3.zero;
                    overlayCanvas.transform.localScale = Vector3.one;
                    overlayCanvasRec = overlayCanvas.GetComponent<RectTransform>(); 
                    ajustAccHint = overlayCanvas.transform.Find("AjustAccHint").GetComponent<RectTransform>();
                    endAjustAccHint = overlayCanvas.transform.Find("End").GetComponent<RectTransform>();
                    List<float> uIClickHintPos = msg.Get<List<float>>("uIClickHintPos");
                    StartCoroutine(ToHintSlide(uIClickHintPos));
                    isHintAjustAcc = true;
                  
                }
                else
                {
                    // Projects the ContactPoint particle through the high-poly camera and the End
                    // marker as an overlay point, both into screen pixels, and measures the
                    // distance between them.
                    ParticleSystem particle =Effects.Instance.GetParticleSystem(EffectID.ContactPoint);
                    Camera hignPolyCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.HighPolyCamera);
                    Vector2 playerPos = hignPolyCamera.WorldToScreenPoint(particle.transform.position);
                    Vector2 desPos = RectTransformUtility.WorldToScreenPoint(null, endAjustAccHint.transform.position);
                    Vector2 nowInput = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                    Debug.Log("player:" + playerPos);
                    Debug.Log("des:" + desPos); 
                    Debug.Log("nowInput:" + nowInput);
                    float dis = Vector2.Distance(desPos, playerPos);    
                    Debug.Log("dis:" + dis);
                  

                    // Hides the overlay and stops the synthetic touch. A paused tween also makes
                    // the pending BingOver exit once it sees the overlay is inactive.
                    if (overlayCanvas != null)
                    { 
                        overlayCanvas.gameObject.SetActive(false);
                        isHintAjustAcc = false;
                        if (currenTweener != null)
                        {
                            currenTweener.Pause();
                        }
                    } 

                    // Example: contact at (500,300) and End at (560,380) are 100 pixels apart,
                    // which is not over 100, so the player moves on to the slide hint. Anything
                    // farther shows a warning and restarts the touch-the-ball hint.
                    if (Vector2.Distance(desPos, playerPos) > 100)
                    {
                       
                        PromptBox.Show("warn", Singleton<TextManager>.Instance["TXT_00017"],null );
                        ajustAcc = false;
                        HintTouchBall();
                    }
                    else
                    {
                        HintSlideToShoot();
                    }

                }
                break;
            case OPCODE_GAME.MsgShooterOverSpeed:
                break;


        }
    }
        



    /// <summary>
    /// Gives the shooter an operate chance again and moves on to the slide hint.
    /// </summary>
    private void OnHintOverSpeed()
    {
        GetShooter().haveOperateChance = true;
        HintSlideToShoot();

    }


    /// <summary>
    /// Waits one frame after the overlay is created, places the hint at the reported screen point,
    /// and starts the one-second move to End with BlingBling on completion.
    /// </summary>
    private IEnumerator ToHintSlide(List<float> points)
    {
        yield return null;
        Vector3 worldPos;;
        RectTransformUtility.ScreenPointToWorldPointInRectangle(ajustAccHint, new Vector2(points[0], points[1]),null, out worldPos);
        ajustAccHint.transform.position = worldPos;
        currenTweener.Kill();
        currenTweener = ajustAccHint.DOMove(endAjustAccHint.transform.position, 1).OnComplete(BlingBling);
    }

    /// <summary>
    /// Lets the shooter act and lifts the full input block, leaving only touchAreaMask unblocked.
    /// It then adds the VC_Shoot2Guide component with the "Round3" argument to the current view.
    /// </summary>
    private void HintSlideToShoot()
    {
        Player.GetShooter().haveOperateChance = true;
        BlockAll = false;
        Singleton<ViewManager>.Instance.AddVCInCurrentView<VC_Shoot2Guide>(null, "Round3");
        noBlcokRecttransform = touchAreaMask;
    }


    /// <summary>
    /// Runs when the hint reaches End. It plays the ContactPoint2 effect, stops the synthetic
    /// touch, and schedules BingOver to restart the cycle.
    /// </summary>
    private void BlingBling()
    {
        ParticleSystem particle = Effects.Instance.GetParticleSystem(EffectID.ContactPoint2);
        particle.Play();
        isHintAjustAcc = false;
        StartCoroutine(BingOver());
    }

    private IEnumerator BingOver()
    {
        yield return new WaitForSeconds(1);
        // Ends the cycle if the overlay was hidden during the one-second wait, because the drag
        // has already finished.
        if (!overlayCanvas.activeSelf) yield break;
        ParticleSystem contactPoint = Effects.Instance.GetParticleSystem(EffectID.ContactPoint);
        Camera hignPolyCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.HighPolyCamera);
        var screenPoint = hignPolyCamera.WorldToScreenPoint(contactPoint.transform.position);
        Vector2 localAjustHintPos;
        // Puts the hint back on the ball's current contact point in overlay-local coordinates,
        // then repeats the move to End. This loops until the overlay is hidden.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(overlayCanvas.GetComponent<RectTransform>(), screenPoint , null, out localAjustHintPos);
        ajustAccHint.transform.localPosition = localAjustHintPos ;
        currenTweener.Kill();
        currenTweener = ajustAccHint.DOMove(endAjustAccHint.transform.position, 1).OnComplete(BlingBling);
        isHintAjustAcc = true;

    }

    /// <summary>
    /// Projects the ball through the shoot camera to screen space, converts that into the local
    /// space of the hint's parent using the UI camera, and places the click hint there. Input is
    /// then unblocked only inside centerArea.
    /// </summary>
    private void HintTouchBall()
    {
        hintClickBall.gameObject.SetActive(true);
        Vector3 screenPos = shootCamera.WorldToScreenPoint(ball.transform.position);
        Vector2 mouse_pos = new Vector2(screenPos.x / Screen.width, screenPos.y / Screen.height);
        RectTransformUtility.ScreenPointToLocalPointInRectangle(hintClickBall.transform.parent.GetComponent<RectTransform>(), screenPos, uiCamera, out mouse_pos);
        hintClickBall.anchoredPosition = mouse_pos;
        ParticleSystem particle = Effects.Instance.AttachParticle(EffectID.UIClickHint, hintClickBall.gameObject);
        BlockAll = false;
        noBlcokRecttransform = centerArea;
        StartCoroutine(HintTouBallAni(particle));
      
    }

    /// <summary>
    /// Kills the tween, stops both contact effects, and unhooks the handlers so later shots and
    /// saves are no longer overwritten.
    /// </summary>
    public override void OnLeave()
    {
        base.OnLeave();
        if (currenTweener != null)
        {
            currenTweener.Kill();
        }
        Effects.Instance.Stop(EffectID.ContactPoint);
        Effects.Instance.Stop(EffectID.ContactPoint2);
        ball.shooted -= OnBallShooted;
        Player.GetKeeper().OnKeeping -= OnGkeeping;

    }

    /// <summary>
    /// Replays the click hint particle once a second until ajustAcc becomes true. The flag is
    /// checked only after each wait.
    /// </summary>
    private IEnumerator HintTouBallAni( ParticleSystem  hint)
    {
        while (!ajustAcc)
        {
            hint.Play();
            yield return new WaitForSeconds(1);
        }

    }
}

/// <summary>
/// VC_ShootGuide.
/// </summary>
public class VC_ShootGuide : ViewComponetGuideBase
{
    /// <summary>
    /// The guided shooting component for this guide. It must be fetched before middleArrowAngle is
    /// computed.
    /// </summary>
    private VC_Shooting shoot4;
    private float middleArrowAngle;
    private RectTransform touchHint;
    private Animator touchHintAnimator;
    private EventTrigger surfaceTrigger;
    private RectTransform touchAreaMask;
    private bool stopArrow;

    public override void Intial(params object[] paras)
    {
        base.Intial();
        shoot4 = GetComponetInView<VC_Shooting>();
        ball.shooted += OnBallShooted;
        Player.GetKeeper().OnKeeping += OnGkeeping;
        middleArrowAngle = (shoot4.LeftAngle + shoot4.RightAngle) / 2;
        shoot4.NeedCountDown = false;
        shoot4.CanOverSpeed = false;
        touchAreaMask = transform.FindChildRecursive("TouchAreaMask").GetComponent<RectTransform>();
        touchHint = transform.FindChildRecursive("TouchHint").GetComponent<RectTransform>();
        touchHintAnimator = touchHint.GetComponent<Animator>();
        touchHint.gameObject.SetActive(false);
        StartCoroutine(HintShootMethod());
    }


    /// <summary>
    /// True whenever my player is shooting, with no check on the round count.
    /// </summary>
    public override bool NeedInitial
    {
        get
        {
            base.Intial();
            if (myPlayer.IsShooting)
                return true;
            else
                return false;
        }
    }

    /// <summary>
    /// on game shoot.
    /// </summary>
    private void OnGkeeping(SGKeepingParams keepPara)
    {
        // Fixed keeper parameters written into the object the keeper passes to its handlers.
        keepPara.Velocity[0]= 0.007801717f;
        keepPara.Velocity[1]= -0.09527453f;
        keepPara.Velocity[2]= 0.5183092f;

        keepPara.Direction[0]= 4.473877f;
        keepPara.Direction[1]= -54.63231f;
        keepPara.Direction[2]= 148.6043f;



        keepPara.Touch[0]= 87.55316f;
        keepPara.Touch[1]= 238.152481f;

        keepPara.Delay = 658;
        keepPara.IsShortJump = false;
        Debug.Log("change keep para by shoot guide ");
    }

    /// <summary>
    /// on game shoot.
    /// </summary>
    private void OnBallShooted(SShootingParams sp)
    {
        // Fixed shot parameters. RotSpeed is not touched here, so the shot keeps whatever spin it
        // already had.
        sp.Speed = 1.475862f;
        sp.Direction[0] = 0.941960156f;
        sp.Direction[1] = -0.1379767f;
        sp.Direction[2] = 0.30606148f;
        sp.IsSpoonBall = false;
        Debug.Log("change shoot para by shoot guide");
    }


    /// <summary>
    /// Waits one frame, places the arrow at -100 moving right, then arms the pause check in
    /// OnRenderUpdate.
    /// </summary>
    private IEnumerator HintShootMethod()
    {
        yield return null;
        shoot4.SetCurrentArrowAngle(-100, MoveDirection.Right);
        stopArrow = true;
    }

    protected override GuideType GetGuideType()
    {
        return GuideType.ShootGuide;
    }

    /// <summary>
    /// Lets the shooter act, shows the touch hint, and leaves only touchAreaMask unblocked for the
    /// slide.
    /// </summary>
    void HintSliderToKick()
    {
        Player.GetShooter().haveOperateChance = true;
        BlockAll = false;
        touchHint.gameObject.SetActive(true);
        noBlcokRecttransform = touchAreaMask;
    }

    /// <summary>
    /// Recives the message.
    /// </summary>
    /// <param name="message">Message.</param>
    public override void ReciveMessage(IMessage message)
    {
        base.ReciveMessage(message);
        switch (message.OpCode())
        {
            case OPCODE_GAME.MsgShooterOverSpeed:
                // Closing the overspeed warning repeats the slide hint, so the player can try
                // again.
                PromptBox.Show("warning", Singleton<TextManager>.Instance["TXT_00015"], HintSliderToKick);
                break;
            case OPCODE_GAME.MsgShootBeginAjustPower:                
                touchHint.gameObject.SetActive(false);
                break;
        }
    }

    public override void OnRenderUpdate()
    {

        float currentAngleDis = shoot4.GetArrowRotation().y - middleArrowAngle;
        // Pauses the arrow once, when it is more than 10 and less than 15 past the middle angle,
        // and shows the kick prompt.
        if (shoot4 && stopArrow && currentAngleDis > 10 && currentAngleDis < 15)
        {
            stopArrow = false;
            shoot4.PauseRotateArrow();
            PromptBox.Show(Singleton<TextManager>.Instance["TXT_00003"][0], Singleton<TextManager>.Instance["TXT_00004"], HintSliderToKick);
        }
    }

    public override void OnLeave()
    {
        base.OnLeave();
        ball.shooted -= OnBallShooted;
        Player.GetKeeper().OnKeeping -= OnGkeeping;
    }
}

/// <summary>
/// VC_ShootGuideRound2.
/// </summary>
public class VC_ShootGuideRound2 : ViewComponetGuideBase
{
    /// <summary>
    /// Either shooting component may be missing from the view, which is why each use is
    /// null-checked.
    /// </summary>
    private VC_Shooting shoot1;
    private VC_Shooting2 shoot2;

    protected override GuideType GetGuideType()
    {
        return GuideType.ShootGuideRound2;
    }

    public override bool NeedInitial
    {
        get
        {
            base.Intial();
            //射门时候且是第二回合，就进行引导
            bool curShooting = Singleton<Game>.Instance.GetMyRoundResult().Count == 1 && myPlayer.IsShooter;
            return curShooting;
        }
    }

    /// <summary>
    /// Intial the specified paras.
    /// </summary>
    /// <param name="paras">Paras.</param>
    public override void Intial(params object[] paras)
    {
        base.Intial(paras);
        shoot1 = GetComponetInView<VC_Shooting>();
        shoot2 = GetComponetInView<VC_Shooting2>();
        if (shoot1 != null)
            shoot1.NeedCountDown = false;
        if (shoot2 != null)
            shoot2.NeedCountDown = false;

        // The countdown stays off while the prompt is open. Closing it calls HintTryShootBall,
        // which turns the countdown back on for whichever components exist.
        PromptBox.Show(string.Empty, Singleton<TextManager>.Instance["TXT_00014"], HintTryShootBall);
    }

    /// <summary>
    /// Hints the try shoot ball.
    /// </summary>
    private void HintTryShootBall()
    {
        if (shoot1 != null)
            shoot1.NeedCountDown = true;
        if (shoot2 != null)
            shoot2.NeedCountDown = true;
    }

}
