/*
 * Runs one shooting turn against a keeper. An aim arrow swings between two yaw limits taken from
 * the goal edges, and the local shooter may tap the ball to pick a contact point on a high-poly
 * close-up. The kick button is pressed once to freeze the arrow and open an oscillating power
 * slider, then pressed again (or the slider drag ended) to shoot. Kick turns the arrow direction,
 * slider value, contact point and spin into shot parameters and sends them in a
 * SyncShootingCmdMsg, and ReciveMessage replays a received shot. OnFixedUpdate steps the state
 * machine, ball, countdown, arrow swing and slider, and OnLeave resets what Intial set so the view
 * can be entered again.
 */
using SelveNo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;
public class VC_Shooting3 : VC_Fight
{
    /// <summary>
    /// Only the y component is used: degrees of yaw per second that LerpArrowAngle adds to or
    /// subtracts from the arrow angle.
    /// </summary>
    private Vector3 currentSwingVel = new Vector3(0, 2, 0);
    /// <summary>
    /// Lower yaw limit in degrees for the arrow and for camera dragging, set in Intial from the
    /// goal edge and widened by the tired angle.
    /// </summary>
    public float LeftAngle { get; set; }
    /// <summary>
    /// Upper yaw limit in degrees, set the same way as LeftAngle but widened in the positive
    /// direction.
    /// </summary>
    public float RightAngle { get; set; }
    public bool CanOverSpeed { get; set; }
    Transform result;
    private Player shooter;
    private Player keeper;
    private Camera shootCamera;

    private float startY = -1;
    private float startTouchTime = -1;
    private float endY = -1;

    Image powerFill;
    EventTrigger trigger;
    private Text powerVal;
    private string powerSliderUint = "km/h";

    private float preTouchy = -1;
    Transform clickBallBg;
    private VC_HeadSculpture myHeadSculpture;
    private VC_HeadSculpture oppHeadSculpture;
    private GameObject powerSliderGo;
    //射门时相机需要旋转的时候使用这个父节点进行旋转
    GameObject shootCameraRotatePivot;
    Transform arrows;
    Transform touchArea;
    EventTrigger touchTrigger;
    float touchAreaHeight;
    private CurvedUISettings curedUiSetting;
    VC_Keeping keeping;
	RectTransform powerBg;
	RectTransform powerSliderHandle;
	Sprite powerFillSprite;
	Sprite powerFillNoBlendSprite;
	Sprite powerFillExceedSprite;
	Image bg;
	RectTransform dymanicPower;
	Vector3 powerBgPreLocalScale;
	Vector3 blendSliderPreLocalScale;
	private Transform highPolyBall;
    /// <summary>
    /// Current arrow yaw as Euler angles; only y is non-zero and it is kept inside
    /// LeftAngle..RightAngle.
    /// </summary>
    private Vector3 currentArrowAngleEluer;
    private float operateTime = 0;
    private float touspeed = 0;
    /// <summary>
    /// Seconds the player has before CountDown forces a kick; read again from
    /// "ShooterOperateAllTime" on entry and in OnLeave.
    /// </summary>
    private float operateAllTime = 15;
    private bool slide = false;
    private uint? touchStartTime;
    float slideTime = 0;
    private Vector3 touchPoint = Vector3.zero;

    /// <summary>
    /// Spin orientation handed to Kick; CalDir replaces it with the rotation between the touched
    /// point and the ball centre.
    /// </summary>
    Quaternion ballRotateSpeed = Quaternion.Euler(-10, 0, 0);
    /// <summary>
    /// Multiplier for the maximum ball speed; it drops below 1 when CalDir finds the touch below
    /// the ball centre.
    /// </summary>
    float maxSpeedFactor = 1;
    /// <summary>
    /// Seconds counted by CountDown since the turn began; it stops growing once the ball has been
    /// shot.
    /// </summary>
    float haveOperatedTime = 0;
    bool ballShooted = false;

    MoveDirection arrowMoveDirection = MoveDirection.None;
    Tweener countDownBling;

    /// <summary>
    /// BallResult from the previous fixed step, so OnFixedUpdate reacts only to a change.
    /// </summary>
    BallResult lastResult = BallResult.Unknow;

    private Vector3 initialSwingSpeed;

    // ========================================
    bool startAjustAcc = false;
    Vector3 shootCameraNewPos;
    /// <summary>
    /// Set once the shot is taken; it blocks a second kick and stops the slider from moving.
    /// </summary>
    bool haveKick = false;

    /// <summary>
    /// Target yaw for the camera pivot; OnDrag sets it and OnRenderUpdate eases the pivot toward
    /// it.
    /// </summary>
    Quaternion? newRotation = null;
    ParticleSystem currentHintPar = null;
    /// <summary>
    /// Last contact on the close-up ball: the ray origin and the hit, or a null hit when nothing
    /// usable was touched.
    /// </summary>
    KeyValuePair<Vector3, RaycastHit?> lastTouchPoint;

    private RapidBlurEffect rapidBulrEffect;
    private bool needCountDown = true;
    float powrSliderSpeed = 1;
    private GameObject powerObj;
    /// <summary>
    /// Set after the first Intial so the component lookups inside the guarded block run only once
    /// per instance.
    /// </summary>
    bool cacheFlag = false;

    RectTransform blendSliderRect;
    bool needBlendSpeedSlider;
    Slider powerSlider;
    RectTransform powerSliderBg;
    Transform handle;
    /// <summary>
    /// Makes OnPowerValChanged dispatch its message only for the first slider change of a turn.
    /// </summary>
    bool haveNotifyPowerChanged = false;
    EndDragCallBack endrag;
    RectTransform kickBg;
    Button kick;
    MoveDirection powerMoveDirection;
    /// <summary>
    /// Time argument fed to GetPowerValByTime; it starts at GetPowerInitalTime so the slider starts
    /// at 0.
    /// </summary>
    float currentPowrDeltaTime;

    // ======high ball touch position=====
    private Vector2 highPolyBallScreenPoint;
    /// <summary>
    /// Close-up ball radius in screen pixels; touches are clamped to this circle and offsets are
    /// divided by it.
    /// </summary>
    private float highPolyBallScreenRadius;

    /// <summary>
    /// Sets up a turn each time the view is entered. Lookups in the cacheFlag block run once, while
    /// triggers, masks, angles, slider state and listeners are redone on every entry, and OnLeave
    /// removes them.
    /// </summary>
    public override void Intial(params object[] paras)
    {
        base.Intial();
        if (!cacheFlag)
        {
            bg = GetComponent<Image>();
            keeping = GetComponetInView<VC_Keeping>();
            operateAllTime = Player.GetShooterConfig<float>("ShooterOperateAllTime");
            shootCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.ShootCamera);
            touchArea = transform.FindChildRecursive("TouchArea");
            touchAreaHeight = touchArea.GetComponent<RectTransform>().rect.height;

            var sulptures = GetComponetsInView<VC_HeadSculpture>();

            // Single throws unless exactly one sculpture of each type is found in the view.
            myHeadSculpture = sulptures.Single(V =>
            {
                return V.headSculptureType == VC_HeadSculpture.HeadSculptureTye.MySculpture;
            });
            oppHeadSculpture = sulptures.Single(V =>
            {
                return V.headSculptureType == VC_HeadSculpture.HeadSculptureTye.OppSculpture;
            });


            result = transform.Find("Result");
            clickBallBg = transform.Find("ClickBallBg");

            rapidBulrEffect = shootCamera.GetComponent<RapidBlurEffect>();
            powerFillSprite = SpritePool.Instance.GetSprite("UI/Match/powerfill");
            powerFillExceedSprite = SpritePool.Instance.GetSprite("UI/Match/powerfill_exceed");
            powerFillNoBlendSprite = SpritePool.Instance.GetSprite("UI/Match/powerfill01");

            arrows = ball.transform.Find("Arrows");


            powerSlider = transform.Find("PowerSlider").GetComponent<Slider>();

            powerSliderBg = powerSlider.transform.Find("Background").GetComponent<RectTransform>();

            handle = powerSlider.transform.Find("Background/Handle Slide Area/Handle");
            powerSlider.onValueChanged.AddListener(OnPowerValChanged);
            kickBg = powerSlider.transform.parent.Find("Bg").GetComponent<RectTransform>();
            kick = kickBg.Find("Kick").GetComponent<Button>();

        }
        // Runs on every entry; the touch trigger added below is destroyed again in OnLeave.
        kickBg.gameObject.SetActive(true);
        touchTrigger = touchArea.gameObject.AddComponent<EventTrigger>();

        if (myPlayer.IsShooting)
        {
            bg.enabled = true;
            oppHeadSculpture.IsMask(false);
            myHeadSculpture.SetMaskText(operateAllTime.ToString());
            // Starts the slider's time at the point where GetPowerValByTime returns 0.
            currentPowrDeltaTime = GetPowerInitalTime();
        }
        else
        {
            oppHeadSculpture.SetMaskText(operateAllTime.ToString());
            myHeadSculpture.IsMask(false);

            bg.enabled = false;
        }


        // A fresh EventTrigger is added on each entry; OnLeave clears and destroys it, so entries
        // never stack up.
        trigger = this.gameObject.AddComponent<EventTrigger>();
        slideTime = 0;

        shooter = GetShooter();
        keeper = GetKeeper();

        shooter.haveOperateChance = true;
        CanOverSpeed = true;
        clickBallBg.gameObject.SetActive(false);
        // Drag, press and release handlers exist only on the client that controls the shooter;
        // elsewhere the aim UI is hidden.
        if (shooter.IsMyPlayer())
        {

            CameraManager.Instance.SwitchCamera(CameraManager.CameraType.ShootCamera);
            var arrow = arrows.transform.GetChild(0).GetComponent<Renderer>();
            arrow.sharedMaterial.SetColor("_TintColor", new Color(0.3529412f, 0.3529412f, 0.3529412f));
            // The shoot camera is parented to this pivot in SwingArrow, so rotating the pivot
            // about the ball turns the camera around it.
            shootCameraRotatePivot = new GameObject("ShootCameraRotatePivot");
            shootCameraRotatePivot.transform.position = ball.transform.position;
            var shootCameraForward = shootCamera.transform.forward;
            // The forward vector is flattened to the ground plane so the pivot only carries yaw.
            shootCameraForward = new Vector3(shootCameraForward.x, 0, shootCameraForward.z);
            shootCameraRotatePivot.transform.forward = shootCameraForward;
            EventTrigger.Entry rotateCameraEntry = new EventTrigger.Entry();
            rotateCameraEntry.eventID = EventTriggerType.Drag;
            rotateCameraEntry.callback.AddListener(OnDrag);
            trigger.triggers.Add(rotateCameraEntry);

            EventTrigger.Entry pingPoinDownEntry = new EventTrigger.Entry();
            pingPoinDownEntry.eventID = EventTriggerType.PointerDown;
            pingPoinDownEntry.callback.AddListener(OnPointerDown);
            trigger.triggers.Add(pingPoinDownEntry);

            EventTrigger.Entry pingPoinUpEntry = new EventTrigger.Entry();
            pingPoinUpEntry.eventID = EventTriggerType.PointerUp;
            pingPoinUpEntry.callback.AddListener(OnPointUp);
            trigger.triggers.Add(pingPoinUpEntry);
        }
        else
        {
            arrows.gameObject.SetActive(false);
            touchArea.gameObject.SetActive(false);
            powerSlider.gameObject.SetActive(false);
        }

        shooter.StateMachine.StartPlayerStateMachine();


        rapidBulrEffect.enabled = false;

        Vector2 ballPostion = new Vector2(ball.transform.position.x, ball.transform.position.z);
        // The goal edge x values are negated, and both points share the z of MinEdge.
        Vector2 criticalPos1 = new Vector2(-goal.MinEdge.ToUnityVector3().x, goal.MinEdge.ToUnityVector3().z);
        Vector2 criticalPos2 = new Vector2(-goal.MaxEdge.ToUnityVector3().x, criticalPos1.y);

        // 球到最近临界点的连线与 Z 轴的夹角为射门角度的最大值
        Vector2 leftVector = criticalPos1 - ballPostion;
        Vector2 rightVector = criticalPos2 - ballPostion;
        Vector2 zAxisVector = new Vector2(0, 1);
        // 球员体力增加导致的角度变化值
        float tiredEx = Player.GetShooterConfig<float>("Global_TiredValueMax");
        float tiredAngleEx = Player.GetShooterConfig<float>("Global_ArrowSwingExAngleMax");
        float tiredAngle = Singleton<DataCenter>.Instance.MyTiredValue / tiredEx * tiredAngleEx;
        // Vector2.Angle is unsigned, so the sign of the edge's x offset from the ball gives the
        // side; LeftAngle is pushed further negative and RightAngle further positive.
        LeftAngle = Vector2.Angle(leftVector, zAxisVector) * Mathf.Sign(criticalPos1.x - ball.transform.position.x) - tiredAngle;
        RightAngle = Vector2.Angle(rightVector, zAxisVector) * Mathf.Sign(criticalPos2.x - ball.transform.position.x) + tiredAngle;

        if (myPlayer.IsShooter)
        {
            StartCoroutine(SwingArrow());
        }


        if (myPlayer.IsShooter)
        {
            // The slider starts disabled with its background at scale zero; Endrag_OnEndDragEvent
            // and AutoAjustPowerVal treat scale one as the sign that the slider is open.
            powerVal = handle.transform.Find("powerVal").GetComponent<Text>();
            powerVal.gameObject.SetActive(false);
            powerSlider.enabled = false;
            powerSliderBg.localScale = Vector3.zero;
            haveNotifyPowerChanged = false;
            // Removing before adding keeps a single kick listener and a single drag-end handler
            // after repeated entries.
            kick.onClick.RemoveListener(OnClickKick);
            kick.onClick.AddListener(OnClickKick);
            endrag = powerSlider.GetComponent<EndDragCallBack>();
            powerSlider.value = 0;
            powerSlider.gameObject.SetActive(true);
            endrag.OnEndDragEvent -= Endrag_OnEndDragEvent;
            endrag.OnEndDragEvent += Endrag_OnEndDragEvent;
            StartAutoAjustPower();
        }
        // Unsubscribed in OnLeave so that re-entry does not leave two handlers.
        GameConfigurations.Instance.OnMyConfigChanged += InstanceOnMyConfigChanged;



        RefreshHighBall();
        arrows.transform.rotation = Quaternion.Euler(Vector3.zero);
        cacheFlag = true;
        // The setter applies the countdown masks now that the sculptures are cached.
        NeedCountDown = true;

    }

    /// <summary>
    /// Only records a direction; the slider's movement itself comes from AutoAjustPowerVal.
    /// </summary>
    void StartAutoAjustPower()
    {
        powerMoveDirection = MoveDirection.Down;
    }

    /// <summary>
    /// Reports the start of power adjustment once per turn, however often the value changes.
    /// </summary>
    void OnPowerValChanged(float arg0)
    {
        if (haveNotifyPowerChanged)
            return;
        ClientInnerMsg msg = new ClientInnerMsg(OPCODE_GAME.MsgShootBeginAjustPower);
        Singleton<MessageDispatcher>.Instance.DispatchMessage(msg);
        haveNotifyPowerChanged = true;
    }

    public Vector3 GetHandlePos()
    {
        return handle.transform.position;
    }

    /// <summary>
    /// Fires the shot from the slider. It does nothing until OnClickKick has opened the slider and
    /// nothing after a kick. obj is not read, so OnClickKick passes null.
    /// </summary>
    private void Endrag_OnEndDragEvent(PointerEventData obj)
    {
        if (powerSliderBg.localScale != Vector3.one)
            return;
        if (haveKick)
            return;
        touspeed = powerSlider.value;
        haveKick = true;
        shooter.haveOperateChance = false;
        Debug.Log("kick");
        Kick(touchPoint, touspeed, ballRotateSpeed);
        powerSlider.enabled = false;
        powerVal.gameObject.SetActive(true);
        // Same mapping as in Kick: a slider value of 0.5 gives 1, and 0 or 1 gives 0.5. The
        // readout is that value converted with TouchFactorToSpeed and scaled by 36.
        var factorT = 1 - Mathf.Abs(powerSlider.value - 0.5f);
        powerVal.text = (ball.TouchFactorToSpeed(factorT, maxSpeedFactor) * 36).ToString("f1") + powerSliderUint;

    }

    /// <summary>
    /// Two-press button: the first press opens the slider and stops the arrow, and the second
    /// press, with the slider enabled, stops the slider and kicks.
    /// </summary>
    void OnClickKick()
    {
        if (powerSlider.enabled)
        {
            powerMoveDirection = MoveDirection.None;
            Endrag_OnEndDragEvent(null);
        }
        else
        {
            powerSlider.enabled = true;
            powerSliderBg.localScale = Vector3.one;
            PauseRotateArrow();
            ClientInnerMsg msg = new ClientInnerMsg(OPCODE_GAME.MsgArrowPaused);
            Singleton<MessageDispatcher>.Instance.DispatchMessage(msg);
        }

    }


    /// <summary>
    /// Builds the high-poly copy of the ball under the high-poly camera and measures its centre and
    /// radius on screen. It runs on entry and whenever MsgBallModelChanged arrives.
    /// </summary>
    private void RefreshHighBall()
    {
        var highPolyCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.HighPolyCamera);

        if (highPolyBall != null)
            DestroyImmediate(highPolyBall.gameObject);
        var ballModel = ball.GetModel();
        highPolyBall = Instantiate(ballModel, highPolyCamera.transform);
        var highPolyBallPin = highPolyCamera.transform.Find("ball_highpolyPin");
        highPolyBall.localPosition = highPolyBallPin.localPosition;
        highPolyBall.name = "ball_highpoly";
        highPolyBall.gameObject.layer = LayerMask.NameToLayer("HighPolyCamera");
        highPolyBall.gameObject.SetActive(true);
        // This changes the collider on the ball's own model, not on the copy, and it runs
        // again each time the ball model changes.
        ballModel.GetComponent<SphereCollider>().radius = 0.8f;
        Vector3 centerPoint = highPolyBall.transform.position;
        var extents = highPolyBall.GetComponent<Renderer>().bounds.extents;
        // A point one radius (the x extent, less 0.005) left of the centre is projected; its pixel
        // distance from the projected centre is the screen radius, e.g. centre at x 400 and edge
        // at 340 give 60.
        var radis = extents.x - 0.005f;
        Vector3 firstCriPoint = new Vector3(centerPoint.x - radis, centerPoint.y, centerPoint.z);
        highPolyBallScreenPoint = highPolyCamera.WorldToScreenPoint(centerPoint);
        Vector2 firstCriScreen = highPolyCamera.WorldToScreenPoint(firstCriPoint);
        highPolyBallScreenRadius = Math.Abs(firstCriScreen.x - highPolyBallScreenPoint.x);
    }

    /// <summary>
    /// A new swing speed restarts SwingArrow so the arrow picks up the value; the swing is paused
    /// until that coroutine runs.
    /// </summary>
    void InstanceOnMyConfigChanged(string arg1, object arg2)
    {
        switch (arg1)
        {
            case "ArrowSwingSpeed":
                {
                    arrowMoveDirection = MoveDirection.None;
                    if (myPlayer.IsShooter)
                    {
                        StartCoroutine(SwingArrow());
                    }

                }
                break;
            default:
                break;
        }

    }

    /// <summary>
    /// Starts the swing one frame later at a random angle between the limits. Unity's integer
    /// Random.Range(0, 10) yields 0..9, so Left is chosen for 6..9 and Right for 0..5.
    /// </summary>
    IEnumerator SwingArrow()
    {
        yield return null;
        float speed = Player.GetShooterConfig<float>("ArrowSwingSpeed");
        arrowMoveDirection = MoveDirection.None;
        shootCamera.transform.SetParent(shootCameraRotatePivot.transform);
        arrowMoveDirection = UnityEngine.Random.Range(0, 10) > 5 ? MoveDirection.Left : MoveDirection.Right;
        currentSwingVel = new Vector3(0, speed, 0);
        initialSwingSpeed = currentSwingVel;
        currentArrowAngleEluer = new Vector3(0, UnityEngine.Random.Range(LeftAngle, RightAngle), 0);
        arrows.gameObject.SetActive(true);
        arrows.transform.rotation = Quaternion.Euler(currentArrowAngleEluer);

    }

    /// <summary>
    /// Places the arrow at a given angle, clamped to the limits, and swings it in a given
    /// direction, instead of choosing both at random as SwingArrow does.
    /// </summary>
    public void SetCurrentArrowAngle(float angle, MoveDirection moveDirection)
    {
        float speed = Player.GetShooterConfig<float>("ArrowSwingSpeed");
        arrowMoveDirection = moveDirection;
        shootCamera.transform.SetParent(shootCameraRotatePivot.transform);
        currentSwingVel = new Vector3(0, speed, 0);
        initialSwingSpeed = currentSwingVel;
        currentArrowAngleEluer = new Vector3(0, Mathf.Clamp(angle, LeftAngle, RightAngle), 0);
        arrows.gameObject.SetActive(true);
        arrows.transform.rotation = Quaternion.Euler(currentArrowAngleEluer);
    }

    /// <summary>
    /// Returns the arrow's Euler angles with each axis passed through AITool.RoundAngle.
    /// </summary>
    public Vector3 GetArrowRotation()
    {
        Vector3 ret = arrows.transform.rotation.eulerAngles;
        return new Vector3(AITool.RoundAngle(ret.x), AITool.RoundAngle(ret.y), AITool.RoundAngle(ret.z));
    }

    public void PauseRotateArrow()
    {
        arrowMoveDirection = MoveDirection.None;
    }

    /// <summary>
    /// Drags that start on the slider handle are ignored. With the close-up open a drag moves the
    /// contact point; otherwise horizontal movement sets a target camera yaw.
    /// </summary>
    public void OnDrag(BaseEventData data)
    {
        if (data.selectedObject != null && data.selectedObject.name == "Handle")
            return;
        PointerEventData pData = data as PointerEventData;
        /* 判断处于击球点环节*/

        if (startAjustAcc)
        {
            var result = TouchHolyBall(pData);
            // Only drags that hit the close-up ball replace the stored point, so sliding off the
            // ball keeps the last good contact.
            if (result.Value.HasValue)
                lastTouchPoint = result;
        }
        else
        {
            // Five pixels of drag turn the camera one degree, e.g. 50 pixels give 10 degrees, and
            // the target is clamped to the arrow's yaw limits.
            float xDelta = pData.delta.x / 5f;
            var eluers = shootCameraRotatePivot.transform.rotation.eulerAngles;
            eluers = new Vector3(0f, AITool.RoundAngle(eluers.y), 0f);
            Vector3 newEluers = new Vector3(0, Mathf.Clamp(eluers.y + xDelta, LeftAngle, RightAngle), 0);
            this.newRotation = Quaternion.Euler(newEluers);
        }
    }

    /// <summary>
    /// Clamps the pointer to the ball's screen circle, casts a ray from the high-poly camera and,
    /// on a hit on the ball or its pin, shows a contact effect. It returns the ray origin and hit,
    /// or zero and null.
    /// </summary>
    public KeyValuePair<Vector3, RaycastHit?> TouchHolyBall(PointerEventData pointData, EffectID parType = EffectID.ContactPoint)
    {
        var highPolyCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.HighPolyCamera);
        RaycastHit raycastHit;
        // 端点限制
        Vector3 pos;
        if (Vector2.Distance(highPolyBallScreenPoint, pointData.position) > highPolyBallScreenRadius)
        {
            // A pointer outside the circle is moved along its direction from the centre onto the
            // rim, so touches near the edge still hit the ball.
            var d = (pointData.position - highPolyBallScreenPoint).normalized;
            pos = highPolyBallScreenPoint + d * highPolyBallScreenRadius;
        }
        else
        {
            pos = pointData.position;
        }
        var hintRay = highPolyCamera.ScreenPointToRay(pos);
        if (Physics.Raycast(hintRay, out raycastHit))
        {
            if (raycastHit.transform.name.Equals("ball_highpoly") || raycastHit.transform.name.Equals("ball_highpolyPin"))
            {
                var target = highPolyCamera.transform.Find("ball_highpoly");
                Vector3 direction = target.position - raycastHit.point;

                // The effect is turned to face the ball centre from the hit point, and
                // Simulate(0.1f) advances it so it is visible straight away.
                currentHintPar = Effects.Instance.Play(parType, raycastHit.point, scale: 0.15f, rotation: Quaternion.LookRotation(direction));
                currentHintPar.Simulate(0.1f);
                return new KeyValuePair<Vector3, RaycastHit?>(hintRay.origin, raycastHit);
            }
            else
            {
                return new KeyValuePair<Vector3, RaycastHit?>(Vector3.zero, null);
            }
        }

        return new KeyValuePair<Vector3, RaycastHit?>(Vector3.zero, null);
    }

    /// <summary>
    /// Acts only while the close-up is open. Without a stored contact it closes the close-up and
    /// discards the hint; with one, CalDir turns it into touch offsets and spin.
    /// </summary>
    void OnPointUp(BaseEventData data)
    {
        bool needRunCoroutine = CameraManager.Instance.IsCameraOpen(CameraManager.CameraType.HighPolyCamera);
        if (!needRunCoroutine)
            return;
        if (!lastTouchPoint.Value.HasValue)
        {
            if (currentHintPar != null)
            {
                currentHintPar.Stop(true);
            }
            CloseBg();
        }
        else
        {
            StartCoroutine(CalDir(lastTouchPoint.Key, lastTouchPoint.Value.Value));
        }

    }

    /// <summary>
    /// A press on the ball in the shoot camera opens the close-up. It blurs the scene, hides the
    /// Particles layer, asks for skills to be hidden at the press position, and clears any earlier
    /// contact.
    /// </summary>
    void OnPointerDown(BaseEventData data)
    {
        if (!shooter.haveOperateChance)
            return;
        PointerEventData pData = data as PointerEventData;
        var highPolyCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.HighPolyCamera);
        Ray ray;
        var check = CameraManager.Instance.IsCameraOpen(CameraManager.CameraType.HighPolyCamera);
        if (!check)
            ray = shootCamera.ScreenPointToRay(pData.position);
        else
            ray = highPolyCamera.ScreenPointToRay(pData.position);
        RaycastHit hit;

        if (!check && Physics.Raycast(ray, out hit))
        {
            if (hit.transform.name.Equals("ball"))
            {
                rapidBulrEffect.enabled = true;
                shootCamera.cullingMask &= ~(1 << LayerMask.NameToLayer("Particles"));
                CameraManager.Instance.OpenCamera(CameraManager.CameraType.HighPolyCamera);

                startAjustAcc = true;
                clickBallBg.gameObject.SetActive(true);
                ClientInnerMsg msg = new ClientInnerMsg(OPCODE_GAME.MsgHideSkill);
                msg.Put("hide", true);
                List<float> numberArray = new List<float>();
                numberArray.Add(pData.position.x);
                numberArray.Add(pData.position.y);
                msg.Put("uIClickHintPos", numberArray);
                Singleton<MessageDispatcher>.Instance.DispatchMessage(msg);
                lastTouchPoint = new KeyValuePair<Vector3, RaycastHit?>(Vector3.zero, null);
                // The hit is not stored here, so a press released without a drag leaves
                // lastTouchPoint empty and OnPointUp just closes the close-up.
                TouchHolyBall(pData);
            }
        }
    }

    /// <summary>
    /// Replays the contact effect, waits 0.5 s, then turns the contact into normalised offsets,
    /// spin and a speed limit before closing the close-up.
    /// </summary>
    IEnumerator CalDir(Vector3 rayOrign, RaycastHit hitpoint)
    {
        if (currentHintPar != null)
        {
            currentHintPar.Simulate(0);
            currentHintPar.Play(true);
        }
        var highPolyCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.HighPolyCamera);
        var highPolyBall = highPolyCamera.transform.Find("ball_highpoly");
        yield return new WaitForSeconds(0.5f);
        Vector3 highPolyBallCenter = highPolyBall.GetComponent<Renderer>().bounds.center;
        float touchY;
        // 取得投影的长度
        Vector2 clickScreenPoint = highPolyCamera.WorldToScreenPoint(hitpoint.point);
        // Offsets are pixel distances from the centre divided by the radius: a hit 30 px right and
        // 15 px below with radius 60 gives touchX 0.5 and touchY -0.25.
        touchY = Vector2.Dot(Vector2.up, clickScreenPoint - highPolyBallScreenPoint) / highPolyBallScreenRadius;
        float touchX = Vector2.Dot(Vector2.right, clickScreenPoint - highPolyBallScreenPoint) / highPolyBallScreenRadius;
        touchPoint = new Vector3(touchX, touchY, 0);
        // Spin is the rotation from the ray towards the hit point to the ray towards the ball
        // centre, so a centre hit gives almost no rotation.
        ballRotateSpeed = Quaternion.FromToRotation((hitpoint.point - rayOrign).normalized, (highPolyBallCenter - rayOrign).normalized);

        if (touchY < 0)
        {
            float factor = Player.GetShooterConfig<float>("BallElevationAngleTooHighDampFactor");
            // Touches below the centre cap the speed: touchY -0.25 with a damp factor of 0.4 gives
            // 1 - 0.25 * 0.4 = 0.9.
            maxSpeedFactor = 1 - Mathf.Abs(touchY) * factor;
        }
        else
        {
            maxSpeedFactor = 1;
        }
        CloseBg();
    }

    /// <summary>
    /// Reverses what OnPointerDown turned on: blur, the hidden Particles layer, the high-poly
    /// camera, the background, hidden skills and contact mode.
    /// </summary>
    void CloseBg()
    {
        shootCamera.GetComponent<RapidBlurEffect>().enabled = false;
        shootCamera.cullingMask |= 1 << LayerMask.NameToLayer("Particles");
        CameraManager.Instance.CloseCamera(CameraManager.CameraType.HighPolyCamera);
        clickBallBg.gameObject.SetActive(false);
        ClientInnerMsg msg = new ClientInnerMsg(OPCODE_GAME.MsgHideSkill);
        msg.Put("hide", false);


        Singleton<MessageDispatcher>.Instance.DispatchMessage(msg);
        startAjustAcc = false;
    }

    /// <summary>
    /// Returns the kick flag, slider, touch timing fields, fill scale and fill sprite to their
    /// starting values.
    /// </summary>
    void ResetAllShootPara()
    {
        haveKick = false;
        powerSlider.value = 0;
        curedUiSetting.enabled = false;
        curedUiSetting.Angle = 0;
        startY = -1;
        startTouchTime = -1;
        endY = -1;
        touspeed = 0;

        powerFill.transform.localScale = Vector3.one;
        powerFill.sprite = powerFillSprite;
    }

    /// <summary>
    /// Takes the shot locally and sends it. It ends the aim phase, scales the speed cap, builds
    /// parameters along the arrow's forward, sends them, adds tiredness and sets the spin from
    /// ballRotateSpeed.
    /// </summary>
    void Kick(Vector2 touchPoint, float speedFactor, Quaternion ballRotateSpeed)
    {
        haveKick = true;
        // The slider value becomes a strength peaking in the middle: 0.5 gives 1, 0.2 gives 0.7,
        // and 0 or 1 give 0.5.
        speedFactor = 1 - Mathf.Abs(speedFactor - 0.5f);
        arrowMoveDirection = MoveDirection.None;
        shooter.haveOperateChance = false;
        ballShooted = true;
        myPlayer.ShootStrength = speedFactor;
        // 限制抛球最大速度比
        float initialSpeed = Player.GetShooterConfig<float>("Att_BallSpeed_Max");
        initialSpeed *= maxSpeedFactor;
        // The capped speed is written back before CalShootParas runs.
        Player.GetShooter().SetConfig("Att_BallSpeed_Max", initialSpeed);
        var ballParams = shooter.CalShootParas(touchPoint, speedFactor, (arrows.transform.forward));
        keeper.haveOperateChance = true;

        SyncShootingCmdMsg msg = new SyncShootingCmdMsg();
        msg.Failed = false;
        msg.BallParams = ballParams;
        msg.BallParams.IsSpoonBall = ballParams.IsSpoonBall;
        Singleton<Game>.Instance.SendExternalMsg(msg);
        Debug.Log("send shoot paras");

        float maxSpeed = Player.GetShooterConfig<float>("Att_BallSpeed_Max");
        float TiredValueLeapFactor = Player.GetShooterConfig<float>("TiredValueLeapFactor");
        // Tiredness grows with the initial speed as a fraction of the maximum: speed 20 of 30 with
        // a factor of 3 adds 2, which widens the arrow limits on the next entry.
        Singleton<DataCenter>.Instance.MyTiredValue += (ball.m_initSpeed.Speed / maxSpeed) * TiredValueLeapFactor;

        float curvCtrlMaxSpeed = Player.GetShooterConfig<float>("MaxBallSpeed_CurvCtrl");
        float ballSpeed = ball.m_initSpeed.Speed;
        // Spin scales with ball speed relative to "MaxBallSpeed_CurvCtrl"; each of pitch and yaw
        // in degrees is divided by 180, e.g. 18 degrees with a max of 50 gives 5, and roll is
        // dropped.
        float maxRotateSpeed = Player.GetShooterConfig<float>("BallMaxRotateSpeed") * ballSpeed / curvCtrlMaxSpeed;
        Quaternion rotateSpeed = ballRotateSpeed;
        float rotateX = AITool.RoundAngle(rotateSpeed.eulerAngles.x) / 180f * maxRotateSpeed;
        float rotateY = AITool.RoundAngle(rotateSpeed.eulerAngles.y) / 180f * maxRotateSpeed;
        float rotateZ = 0;
        rotateSpeed = Quaternion.Euler(rotateX, rotateY, rotateZ);
        ball.SetRotateSpeed(rotateSpeed.ToMyRotation());
        // The camera is taken off the pivot so it no longer follows drags once the ball is in
        // flight.
        shootCamera.transform.SetParent(CameraManager.Instance.transform.Find("DummyShootCamera"));

		CameraManager.Instance.ShooterCameraFreedom = true;
	}

    /// <summary>
    /// The shooter is fetched again on every step, and the result check runs before lastResult is
    /// updated so each change is seen exactly once.
    /// </summary>
    public override void OnFixedUpdate(uint deltaTime)
    {
        base.OnFixedUpdate(deltaTime);

        shooter = GetShooter();
        shooter.StateMachine.OnFixedUpdate(deltaTime);
        ball.OnFixedUpdate(deltaTime);
        if (ball.BallState != BallState.Released)
        {
            if (ball.BallResult != lastResult)
            {
                // The result is reported only once the keeper has keeping parameters;
                // ShooterSendResult then also waits for the keeper to finish.
                if (keeper.HasGKeepingParams())
                {
                    StartCoroutine(ShooterSendResult());
                }
            }
        }
        lastResult = ball.BallResult;
        CountDown(deltaTime);
        LerpArrowAngle(deltaTime);
        AutoAjustPowerVal(deltaTime);
    }

    /// <summary>
    /// Moves the slider only after OnClickKick has opened it and before the kick. The value is
    /// sampled before the time advances, so the first sample uses the start time.
    /// </summary>
    void AutoAjustPowerVal(uint deltaTime)
    {
        if (haveKick)
            return;
        if (powerSliderBg.localScale != Vector3.one)
            return;
        powerSlider.value = GetPowerValByTime(currentPowrDeltaTime);
        currentPowrDeltaTime += (float)deltaTime / Constants.SecondToMs;

    }

    /// <summary>
    /// Maps time to a sine between 0 and 1 with period w = "powerSliderOnceTime": with w 2, t -0.5
    /// gives 0, t 0 gives 0.5 and t 0.5 gives 1.
    /// </summary>
    float GetPowerValByTime(float t)
    {
        float halfValue = 0.5f;
        float w = Player.GetShooterConfig<float>("powerSliderOnceTime");
        float offsetValue = halfValue * Mathf.Sin(2 * Mathf.PI / w * t) + halfValue;
        return offsetValue;
    }

    float GetPowerInitalTime()
    {
        float halfValue = 0.5f;
        float w = Player.GetShooterConfig<float>("powerSliderOnceTime");
        // Asin(-1) is -pi/2, so t = -w/4, where the sine in GetPowerValByTime is -1 and the value
        // is 0.
        float t = Mathf.Asin(-1) / 2 / Mathf.PI * w;
        return t;
    }
    /// <summary>
    /// Swings the arrow by currentSwingVel.y times the step time, clamped to the limits, e.g. 30
    /// degrees per second over 0.02 s moves 0.6 degrees. It reverses within 1 degree of a limit.
    /// </summary>
    void LerpArrowAngle(uint deltaTime)
    {
        if (arrowMoveDirection == MoveDirection.Left)
        {

            float t = (float)deltaTime / Constants.SecondToMs;
            Vector3 eluer = currentSwingVel * t;
            currentArrowAngleEluer -= eluer;
            currentArrowAngleEluer = new Vector3(0, Mathf.Clamp(currentArrowAngleEluer.y, LeftAngle, RightAngle), 0);
            arrows.transform.rotation = Quaternion.Euler(currentArrowAngleEluer);
            if (Math.Abs(currentArrowAngleEluer.y - LeftAngle) < 1)
            {
                arrowMoveDirection = MoveDirection.Right;
                currentSwingVel = initialSwingSpeed;
            }
        }
        if (arrowMoveDirection == MoveDirection.Right)
        {
            float t1 = (float)deltaTime / Constants.SecondToMs;
            Vector3 eluer1 = currentSwingVel * t1;
            currentArrowAngleEluer += eluer1;
            currentArrowAngleEluer = new Vector3(0, Mathf.Clamp(currentArrowAngleEluer.y, LeftAngle, RightAngle), 0);
            arrows.transform.rotation = Quaternion.Euler(currentArrowAngleEluer);
            if (Math.Abs(currentArrowAngleEluer.y - RightAngle) < 1)
            {
                arrowMoveDirection = MoveDirection.Left;
                currentSwingVel = initialSwingSpeed;
            }
        }
    }

    /// <summary>
    /// Updates the countdown masks while the ball is unshot and forces a kick at zero. The text
    /// shows only below 5 seconds: 15 allowed and 12.4 used leave 2.6, a fill of about 0.17 and the
    /// text "2".
    /// </summary>
    void CountDown(uint deltatime)
    {
        if (!NeedCountDown)
            return;

        float reamainTime = Mathf.Clamp(operateAllTime - haveOperatedTime, 0, operateAllTime);
        float fillAmount = reamainTime / operateAllTime;
        if (!ballShooted)
        {
            if (myPlayer.IsShooting)
            {
                myHeadSculpture.SetMaskProgress(fillAmount);
                if (((int)reamainTime) < 5)
                    myHeadSculpture.SetMaskText(((int)reamainTime).ToString());
                else
                    myHeadSculpture.SetMaskText(string.Empty);
                oppHeadSculpture.IsMask(false);
            }
            else
            {
                oppHeadSculpture.SetMaskProgress(fillAmount);
                if (((int)reamainTime) < 5)
                    oppHeadSculpture.SetMaskText(((int)reamainTime).ToString());
                else
                    oppHeadSculpture.SetMaskText(string.Empty);
                myHeadSculpture.IsMask(false);
            }

            if (reamainTime == 0)
            {
                if (myPlayer.IsShooting)
                {
                    if (countDownBling != null)
                    {
                        countDownBling.Kill();
                        countDownBling = null;
                    }
                }
                // The forced kick runs on the shooter's client, or on the keeper's client when the
                // opponent is offline.
                if (myPlayer.IsShooter || (myPlayer.IsKeeper && !oppPlayer.IsOnline))
                {
                    AutoClumsyKick();
                }
            }
            // The red blinking tween starts once, when the whole seconds left reach 3; it yoyos
            // forever until killed here, on the forced kick or in OnLeave.
            if ((int)reamainTime == 3 && countDownBling == null)
            {
                if (myPlayer.IsShooting)
                {
                    var sprite = myHeadSculpture.GetMask();
                    countDownBling = sprite.DOBlendableColor(Color.red, 0.5f).SetLoops(-1, LoopType.Yoyo);
                }
                else
                {
                    var sprite = oppHeadSculpture.GetMask();
                    countDownBling = sprite.DOBlendableColor(Color.red, 0.3f).SetLoops(-1, LoopType.Yoyo);
                }
            }
            // Time keeps counting after reaching zero until the kick sets ballShooted, which sends
            // later calls to the branch that kills the tween.
            haveOperatedTime += (float)deltatime / Constants.SecondToMs;

        }
        else
        {
            if (countDownBling != null)
            {
                countDownBling.Kill();
                countDownBling = null;
            }
        }

    }
    /// <summary>
    /// Setting it shows the countdown mask on the side whose turn it is, or clears both masks;
    /// before Intial caches the sculptures only the flag is stored.
    /// </summary>
    public bool NeedCountDown
    {
        get { return needCountDown; }
        set
        {
            needCountDown = value;
            if (oppHeadSculpture == null || myHeadSculpture == null)
                return;
            if (!needCountDown)
            {
                oppHeadSculpture.IsMask(false);
                myHeadSculpture.IsMask(false);
            }
            else
            {
                if (myPlayer.IsShooting)
                {
                    myHeadSculpture.IsMask(true);
                    oppHeadSculpture.IsMask(false);
                }
                else
                {
                    myHeadSculpture.IsMask(false);
                    oppHeadSculpture.IsMask(true);
                }
            }
        }
    }

    /// <summary>
    /// Eases the pivot 10% of the remaining gap each render frame, e.g. a 10 degree gap becomes 9,
    /// then 8.1.
    /// </summary>
    public override void OnRenderUpdate()
    {
        if (shootCameraRotatePivot != null)
        {
            if (newRotation != null)
            {
                shootCameraRotatePivot.transform.rotation = Quaternion.Lerp(shootCameraRotatePivot.transform.rotation, newRotation.Value, 0.1f);
            }
        }
    }

    /// <summary>
    /// Forced shot when time runs out: close-up closed, no contact point, slider value 0.5 and a
    /// fixed 30 degree pitch spin. ShootStrength -1 then replaces the strength Kick stored.
    /// </summary>
    void AutoClumsyKick()
    {
        CloseBg();
        // 跳过动画 直接失败
        Kick(Vector2.zero, 0.5f, Quaternion.Euler(30, 0, 0));
        shooter.ShootStrength = -1;
        ballShooted = true;
        keeper.haveOperateChance = true;

    }

    /// <summary>
    /// Only the client controlling the shooter reports; it waits each frame until the keeper has
    /// used its chance, and in local test mode it clears that chance itself.
    /// </summary>
    IEnumerator ShooterSendResult()
    {
        var keeper = GetKeeper();
        var shooter = GetShooter();
        if (!shooter.IsMyPlayer())
            yield break;
        while (keeper.haveOperateChance)
        {
            Debug.Log("wait keeping paras");
            if (Constants.LocalTest)
            {
                keeper.haveOperateChance = false;
            }
            yield return null;
        }

        ShootingResultMsg msg = new ShootingResultMsg();
        msg.IsGoal = (ball.BallResult == BallResult.Goal);
        Debug.Log("is goal:" + msg.IsGoal);
        Singleton<Game>.Instance.SendExternalMsg(msg);
    }

    public override void ReciveMessage(Google.Protobuf.IMessage message)
    {
        base.ReciveMessage(message);
        switch (message.OpCode())
        {
            // Replays a shot received from the other side. Strength is marked -1 if it came at or
            // after the time limit, spin is rebuilt from the sent direction and rotation speed,
            // and then the shot is made.
            case OPCODE_GAME.OpSyncShootingCmd:
                {
                    keeper.haveOperateChance = true;
                    Debug.Log("receive sync shoot cmd");
                    SyncShootingCmdMsg msg = message as SyncShootingCmdMsg;
                    SShootingParams shootParams = msg.BallParams;
                    if (msg.DeltaTimeBaseRound >= operateAllTime)
                    {
                        shooter.ShootStrength = -1;
                    }
                    Vector3 forward = new Vector3(msg.BallParams.Direction[0], msg.BallParams.Direction[1], msg.BallParams.Direction[2]);
                    float rotateSpeed = msg.BallParams.RotSpeed;
                    float maxRightAcc = Player.GetShooterConfig<float>("MaxHorRightAcc");
                    float maxLeftAcc = Player.GetShooterConfig<float>("MaxHorLeftAcc");
                    float maxAcc = 0;
                    if (maxLeftAcc > maxRightAcc)
                    {
                        maxAcc = maxLeftAcc * 1000;
                    }
                    else
                    {
                        maxAcc = maxRightAcc * 1000;
                    }
                    // Direction components are reordered to (-y, z, x) and x is dropped before the
                    // elevation is measured.
                    Vector3 forwardWithOutY = new Vector3(-forward.y, forward.z, forward.x);
                    forwardWithOutY = new Vector3(0, forwardWithOutY.y, forwardWithOutY.z);
                    // Curl becomes up to about 30 degrees of the larger horizontal acceleration
                    // limit times 1000, e.g. 500 over 2000 gives 7.5; it is used as the Euler y
                    // below.
                    float rotZ = ((rotateSpeed / maxAcc) * 30);

                    // 仰角
                    float elevationAngle = Vector3.Angle(forwardWithOutY, Vector3.forward) * Mathf.Sign(Vector3.Dot(forwardWithOutY, Vector3.forward));
                    float minElevationAngle = Player.GetShooterConfig<float>("minElevationAngle");
                    float maxElevationAngle = Player.GetShooterConfig<float>("maxElevationAngle");
                    if (elevationAngle < minElevationAngle)
                    {
                        // Below the minimum the angle maps to a positive pitch; otherwise the
                        // range min..max maps to 0..-30, e.g. min 5, max 45 and an angle of 25
                        // give -15.
                        elevationAngle = (minElevationAngle - elevationAngle) / minElevationAngle * 30;
                    }
                    else
                    {
                        elevationAngle = (elevationAngle - minElevationAngle) / (maxElevationAngle - minElevationAngle) * 30;
                        elevationAngle = -elevationAngle;
                    }
                    var roQuaternion = Quaternion.Euler(
                        elevationAngle,rotZ,0
                        );
                    float qx = AITool.RoundAngle(roQuaternion.eulerAngles.x);
                    float qy = AITool.RoundAngle(roQuaternion.eulerAngles.y);
                    float qz = 0;
                    Quaternion rotateSpeedMsg =
                        Quaternion.Euler(
                        qx,
                        qy,
                        qz
                            );
                    Ball.GetBall().SetRotateSpeed(rotateSpeedMsg.ToMyRotation());

                    shooter.Shoot(shootParams);
                    ballShooted = true;
                    Debug.Log("sync shoot time:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                    // Against a robot this client also adds the opponent's tiredness, with the
                    // same formula Kick uses for the local player.
                    if (oppPlayer.IsRobot)
                    {
                        float maxSpeed = Player.GetShooterConfig<float>("Att_BallSpeed_Max");
                        float TiredValueLeapFactor = Player.GetShooterConfig<float>("TiredValueLeapFactor");
                        Singleton<DataCenter>.Instance.OppTiredValue += (ball.m_initSpeed.Speed / maxSpeed) * TiredValueLeapFactor;
                    }
                }
                break;
            case OPCODE_GAME.OpRoundFinished:
                // Only the shooter's client shows the goal or miss text, but every client moves on
                // to the round result view.
                var isShooter = shooter.IsMyPlayer();
                RoundFinishedMsg msg1 = message as RoundFinishedMsg;
                if (isShooter && msg1 != null)
                {
                    if (ball.BallResult == BallResult.Goal)
                    {
                        GoalResultText.Show(GoalResultText.GoalResult.Goal);
                    }
                    else
                    {
                        GoalResultText.Show(GoalResultText.GoalResult.OhNo);
                    }
                }

                StartCoroutine(GoToRoundResultView());
                break;
            case OPCODE_GAME.MsgBallShooted:
                {
                    arrows.gameObject.SetActive(false);
                }
                break;
            case OPCODE_GAME.MsgShootReplay:
                var msg2 = message as ClientInnerMsg;
                // The flag is read but no branch acts on it.
                bool replay = msg2.Get<bool>("replay");
                if (replay)
                {
                }
                break;
            case OPCODE_GAME.MsgBallModelChanged:
                {
                    RefreshHighBall();
                }
                break;
            default:
                break;
        }
    }

    IEnumerator GoToRoundResultView()
    {
        // The "STResultDelay" config value is divided by Constants.SecondToMs to get the wait
        // passed to WaitForSeconds.
        float waitSecond = Player.GetShooterConfig<int>("STResultDelay") / Constants.SecondToMs;
        yield return new WaitForSeconds(waitSecond);
        Singleton<ViewManager>.Instance.SwitchView(ViewID.RoundResultView);
    }

    /// <summary>
    /// Ends the turn: unhooks the camera, drops per-entry objects and listeners, stops the arrow
    /// and the state machine, and resets the fields Intial and the aim phase depend on.
    /// </summary>
    public override void OnLeave()
    {
        base.OnLeave();
        if (powerSlider != null)
        {
            powerSlider.gameObject.SetActive(false);
        }
        // The camera is moved off the pivot first, since destroying the pivot would also destroy
        // its child camera.
        shootCamera.transform.SetParent(CameraManager.Instance.transform.Find("DummyShootCamera"));

        if (shootCameraRotatePivot != null)
            Destroy(shootCameraRotatePivot);
        arrowMoveDirection = MoveDirection.None;
        shooter.StateMachine.Stop();
        GameConfigurations.Instance.OnMyConfigChanged -= InstanceOnMyConfigChanged;

        if (highPolyBall != null)
            Destroy(highPolyBall.gameObject);
        // These triggers are added anew by each Intial, so removing them here prevents handlers
        // from piling up.
        trigger.triggers.Clear();
        Destroy(trigger);
        touchTrigger.triggers.Clear();
        Destroy(touchTrigger);
        if (countDownBling != null)
        {
            countDownBling.Kill();
        }
        currentArrowAngleEluer = Vector3.zero;
        currentSwingVel = new Vector3(0, 2, 0);
        operateTime = 0;
        startY = -1;
        startTouchTime = -1;
        endY = -1;
        touspeed = 0;
        preTouchy = -1;
        CanOverSpeed = false;
        slide = false;
        touchStartTime = null;
        slideTime = 0;
        operateAllTime = Player.GetShooterConfig<float>("ShooterOperateAllTime");
        haveOperatedTime = 0;
        ballShooted = false;
        lastResult = BallResult.Unknow;
        touchPoint = Vector3.zero;
        ballRotateSpeed = Quaternion.Euler(-10, 0, 0);
        maxSpeedFactor = 1;
        initialSwingSpeed = Vector3.zero;
        startAjustAcc = false;
        shootCameraNewPos = Vector3.zero;
        haveKick = false;
        newRotation = null;
        currentHintPar = null;
        // The backing field is set directly, so the setter's mask changes do not run here; Intial
        // sets NeedCountDown again.
        needCountDown = true;

        // Mask colours are set back to black, clearing any red tint left by the blinking tween.
        var circle = myHeadSculpture.GetMask();
        circle.color = new Color(0, 0, 0, 180);

        haveNotifyPowerChanged = false;
        var circle1 = oppHeadSculpture.GetMask();
        circle1.color = new Color(0, 0, 0, 180);
    }
}
