/*
 * Runs a scripted third-round shooting tutorial. Intial finds the hint UI, hooks the ball's shot
 * event and the keeper's keeping event so both get fixed values, and starts a coroutine that sets
 * the aiming arrow. Each render update waits for the arrow to sit 10 to 15 degrees past its
 * midpoint, then pauses it and shows a prompt that leads to the touch-ball hint. Messages then
 * move the flow between a looping slide hint on an overlay canvas, a repeat of the touch hint, and
 * letting the shot happen. OnLeave kills the tween and unhooks both events that Intial added.
 */
using DG.Tweening;
using Google.Protobuf;
using SelveNo;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class VC_ShootGuideRound3 : ViewComponetGuideBase
{

    VC_Shooting shoot4;
    /// <summary>
    /// Midpoint of the arrow's left and right limits. OnRenderUpdate measures the arrow's offset
    /// from this value.
    /// </summary>
    float middleArrowAngle;
    Camera uiCamera;
    private RectTransform hintClickBall;
    private RectTransform touchHint;
    private RectTransform touchAreaMask;
    private Camera shootCamera;
    private RectTransform centerArea;
    Animator touchHintAnimator;
    /// <summary>
    /// Set once the coroutine has placed the arrow, and cleared when the arrow is paused, so the
    /// prompt is shown only once.
    /// </summary>
    bool stopArrow;
    /// <summary>
    /// True once a hide message starts the acceleration step. HintTouBallAni keeps replaying the
    /// click hint until this turns true.
    /// </summary>
    bool ajustAcc;
    GameObject overlayCanvas;
    RectTransform ajustAccHint;
    RectTransform endAjustAccHint;
    /// <summary>
    /// While true, each render update sends a synthetic touch at the slide hint's screen position
    /// to the shooting component.
    /// </summary>
    bool isHintAjustAcc;
    RectTransform overlayCanvasRec;

    /// <summary>
    /// 构造函数
    /// </summary>                                                             
    public VC_ShootGuideRound3(){}

    /// <summary>                  
    /// 初始化                                                                                  
    /// </summary>
    public override void Intial(params object[] paras)
    {
        base.Intial();

        uiCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.UICamera);
        shootCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.ShootCamera);
        shoot4 = GetComponetInView<VC_Shooting>();
        hintClickBall = transform.FindChildRecursive("HintClickBall").GetComponent<RectTransform>();
        touchHint = transform.FindChildRecursive("TouchHint").GetComponent<RectTransform>();
        touchHint.gameObject.SetActive(false);
        touchHintAnimator = touchHint.GetComponent<Animator>();
        centerArea = transform.FindChildRecursive("CenterArea").GetComponent<RectTransform>();
        hintClickBall.gameObject.SetActive(false);
        touchAreaMask = transform.FindChildRecursive("TouchAreaMask").GetComponent<RectTransform>();
        // Both handlers are removed again in OnLeave.
        ball.shooted += OnBallShooted;
        Player.GetKeeper().OnKeeping += OnGkeeping;
        // For example, limits of -30 and 30 give a midpoint of 0.
        middleArrowAngle = (shoot4.LeftAngle + shoot4.RightAngle) / 2;
        // Countdown and over-speed are both turned off for this scripted shot.
        shoot4.NeedCountDown = false;
        shoot4.CanOverSpeed = false;
        StartCoroutine(HintShootMethod());
    }

    public override bool NeedInitial
    {
        get
        {
            base.Intial();
            // The guide runs only when exactly two round results exist and the local player is the
            // shooter.
            return Singleton<Game>.Instance.GetMyRoundResult().Count == 2 && myPlayer.IsShooter;
        }
    }

    /// <summary>
    /// Overwrites the keeper's parameters in place with fixed values, so the save plays out the
    /// same whatever the input.
    /// </summary>
    private void OnGkeeping(SGKeepingParams keepPara)
    {
        keepPara.Velocity[0] = 0;
        keepPara.Velocity[1] = -0.3123576f;
        keepPara.Velocity[2] = 0.3123576f;

        keepPara.Direction[0] = 0;
        keepPara.Direction[1] = -144.80045f;
        keepPara.Direction[2] = 61.09722f;

        keepPara.Touch[0] = -220;
        keepPara.Touch[1] = 92.82698f;

        keepPara.Delay = 0;

        keepPara.IsShortJump = false;

        Debug.Log("change keep para by shoot guide ");
    }

    /// <summary>
    /// Overwrites the shot's speed, direction, spin and spoon flag in place, so the scripted shot
    /// is fixed.
    /// </summary>
    private void OnBallShooted(SShootingParams sp)
    {
        sp.Speed = 0.9136627f;
        sp.Direction[0] = 0.9099352f;
        sp.Direction[1] = -0.16155247f;
        sp.Direction[2] = 0.38199317f;
        sp.RotSpeed = -200.66515f;
        sp.IsSpoonBall = false;

        Debug.Log("change shoot para by shoot guide");

    }

    protected override GuideType GetGuideType()
    {
        return GuideType.ShootGuideRound3;
    }

    IEnumerator HintShootMethod()
    {
        // Waits one frame, then sets the arrow to angle 0 moving right.
        yield return null;
        shoot4.SetCurrentArrowAngle(0, MoveDirection.Right);
        stopArrow = true;
    }

    public override void OnRenderUpdate()
    {
        var offsetAngle = shoot4.GetArrowRotation().y - middleArrowAngle;
        // This is a window on the offset. With a midpoint of 0, an arrow at 12 triggers the pause
        // and prompt, but 9 or 16 do not. Clearing stopArrow stops the prompt from showing again.
        if (shoot4 && stopArrow && offsetAngle > 10 && offsetAngle < 15)
        {
            stopArrow = false;
            shoot4.PauseRotateArrow();
            PromptBox.Show(TextManager.Instance["TXT_00007"][0], TextManager.Instance["TXT_00008"], HintTouchBall);

        }
        if (isHintAjustAcc && ajustAccHint != null)
        {
            // With a null camera, WorldToScreenPoint treats the hint as lying on a screen-space
            // overlay canvas.
            var ps = new PointerEventData(EventSystem.current);
            ps.position = RectTransformUtility.WorldToScreenPoint(null, ajustAccHint.transform.position);
            shoot4.TouchHolyBall(ps, EffectID.ContactPoint2);
        }

    }

    public override void ReciveMessage(IMessage message)
    {
        base.ReciveMessage(message);

        var op = message.OpCode();
        switch (op)
        {
            case OPCODE_GAME.MsgShootBeginAjustPower:
                touchHint.gameObject.SetActive(false);
                break;
            case OPCODE_GAME.MsgHideSkill:
                // The message carries a "hide" flag and "uIClickHintPos", a list whose items 0 and
                // 1 are screen x and y.
                var para = message as ClientInnerMsg;
                var needHide = para.Get<bool>("hide");
                if (needHide)
                {
                    ajustAcc = true;
                    hintClickBall.gameObject.SetActive(false);
                    // The overlay was made by an earlier hide. It is shown again, the hint is
                    // moved to the new position and its tween restarts, and the method returns
                    // before a second overlay can be made.
                    if (overlayCanvas != null)
                    {
                        overlayCanvas.gameObject.SetActive(true);
                        if (currenTweener != null)
                        {
                            var pos = para.Get<List<float>>("uIClickHintPos");
                            Vector3 worldpos;
                            RectTransformUtility.ScreenPointToWorldPointInRectangle(ajustAccHint, new Vector2(pos[0], pos[1]), null, out worldpos);
                            ajustAccHint.transform.position = worldpos;

                            currenTweener.Kill();
                            currenTweener = ajustAccHint.DOMove(endAjustAccHint.transform.position, 1).OnComplete(BlingBling);
                        }
                        return;
                    }
                    // On the first hide, the overlay prefab is loaded and instantiated, and its
                    // hint and end markers are looked up.
                    var overlayHint = ResourceManager.Instance.Load<GameObject>("GamePlay/OverLayHint");
                    overlayCanvas = Object.Instantiate(overlayHint);
                    overlayCanvas.transform.position = Vector3.zero;
                    overlayCanvas.transform.localScale = Vector3.one;
                    overlayCanvasRec = overlayCanvas.GetComponent<RectTransform>();
                    ajustAccHint = overlayCanvas.transform.Find("AjustAccHint").GetComponent<RectTransform>();
                    endAjustAccHint = overlayCanvas.transform.Find("End").GetComponent<RectTransform>();
                    var pos2 = para.Get<List<float>>("uIClickHintPos");
                    // The tween is started one frame later in ToHintSlide.
                    StartCoroutine(ToHintSlide(pos2));
                    isHintAjustAcc = true;
                }
                else
                {
                    // On unhide, the contact-point effect is projected through the high-poly
                    // camera. Its screen distance to the slide's end marker decides the next step.
                    var particle = Effects.Instance.GetParticleSystem(EffectID.ContactPoint);
                    var camera = CameraManager.Instance.GetCamera(CameraManager.CameraType.HighPolyCamera);
                    var particlePoint = (Vector2)camera.WorldToScreenPoint(particle.transform.position);
                    var endAPoint = RectTransformUtility.WorldToScreenPoint(null, endAjustAccHint.transform.position);
                    var mouseinput = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                    Debug.Log("player:" + particlePoint);
                    Debug.Log("des:" + endAPoint);
                    Debug.Log("nowInput:" + mouseinput);
                    var dis = Vector2.Distance(endAPoint, particlePoint);
                    Debug.Log("dis:" + dis);
                    if (overlayCanvas != null)
                    {
                        overlayCanvas.gameObject.SetActive(false);
                        if (currenTweener != null)
                        {
                            currenTweener.Pause();
                        }
                    }
                    // A distance of 140 pixels shows a warning, resets ajustAcc and shows the
                    // touch-ball hint again. A distance of 60 lets the player slide to shoot.
                    if (Vector2.Distance(endAPoint, particlePoint) > 100f)
                    {
                        PromptBox.Show("warn", TextManager.Instance["TXT_00017"], null);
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
                PromptBox.Show("warn", TextManager.Instance["TXT_00015"], OnHintOverSpeed);
                break;
        }
    }

    /// <summary>
    /// Runs when the over-speed warning closes. It gives the shooter another chance and shows the
    /// slide hint again.
    /// </summary>
    void OnHintOverSpeed()
    {
        GetShooter().haveOperateChance = true;
        HintSlideToShoot();
    }

    IEnumerator ToHintSlide(List<float> points)
    {
        yield return null;
        Vector3 worldpos;
        RectTransformUtility.ScreenPointToWorldPointInRectangle(ajustAccHint, new Vector2(points[0], points[1]), null, out worldpos);
        ajustAccHint.transform.position = worldpos;

        currenTweener.Kill();
        currenTweener = ajustAccHint.DOMove(endAjustAccHint.transform.position, 1).OnComplete(BlingBling);

    }
    /// <summary>
    /// Unblocks input only inside touchAreaMask and shows the touch hint. A MsgShootBeginAjustPower
    /// message hides the hint again.
    /// </summary>
    void HintSlideToShoot()
    {
        Player.GetShooter().haveOperateChance = true;
        BlockAll = false;
        touchHint.gameObject.SetActive(true);
        noBlcokRecttransform = touchAreaMask;
    }
    void OnBeginDrag(BaseEventData arg0)
    {
        touchHint.gameObject.SetActive(false);
    }

    Tweener currenTweener;
    /// <summary>
    /// Runs at the end of each slide tween. It plays the second contact effect, stops the synthetic
    /// touches, and then schedules BingOver.
    /// </summary>
    void BlingBling()
    {
        var particle = Effects.Instance.GetParticleSystem(EffectID.ContactPoint2);
        particle.Play();
        isHintAjustAcc = false;
        StartCoroutine(BingOver());
    }

    /// <summary>
    /// After one second, the hint is moved to the contact-point effect's screen spot and the slide
    /// restarts. This forms a BlingBling to BingOver loop that runs until the tween is paused or
    /// killed.
    /// </summary>
    IEnumerator BingOver()
    {
        yield return new WaitForSeconds(1);
        var particle = Effects.Instance.GetParticleSystem(EffectID.ContactPoint);
        var camera = CameraManager.Instance.GetCamera(CameraManager.CameraType.HighPolyCamera);
        var particlePoint = camera.WorldToScreenPoint(particle.transform.position);
        Vector2 localNeedPoint;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(overlayCanvas.GetComponent<RectTransform>(), particlePoint, null, out localNeedPoint);
        ajustAccHint.transform.localPosition = localNeedPoint;
        currenTweener.Kill();
        currenTweener = ajustAccHint.DOMove(endAjustAccHint.transform.position, 1).OnComplete(BlingBling);
        isHintAjustAcc = true;
    }

    /// <summary>
    /// Places the click hint over the ball. The ball is projected through the shoot camera into the
    /// hint's parent rectangle, using the UI camera.
    /// </summary>
    void HintTouchBall()
    {
        hintClickBall.gameObject.SetActive(true);
        var playPos = shootCamera.WorldToScreenPoint(ball.transform.position);
        var anchorPos = new Vector2(playPos.x / Screen.width, playPos.y / Screen.height);
        RectTransformUtility.ScreenPointToLocalPointInRectangle(hintClickBall.transform.parent.GetComponent<RectTransform>(), playPos, uiCamera, out anchorPos);
        hintClickBall.anchoredPosition = anchorPos;

        var particle = Effects.Instance.AttachParticle(EffectID.UIClickHint, hintClickBall.gameObject, false, 1f, false, true);
        BlockAll = false;
        // Only centerArea accepts input while this hint is up.
        noBlcokRecttransform = centerArea;
        StartCoroutine(HintTouBallAni(particle));
    }

    /// <summary>
    /// Undoes what Intial set up: it stops the tween and both contact effects, then unhooks both
    /// events.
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

    IEnumerator HintTouBallAni(ParticleSystem hint)
    {
        // Replays the hint every second until a hide message sets ajustAcc.
        while (!ajustAcc)
        {
            hint.Play();
            yield return new WaitForSeconds(1);
        }
        yield break;
    }
}
