/*
 * Runs one shooting round for both sides. For the local shooter, an aiming arrow swings between
 * two yaw limits. A horizontal drag turns the camera around the ball. Tapping the ball opens a
 * high-poly close-up where a contact point is picked, and an upward drag on the touch area sets
 * power. Kick turns the contact, power and arrow direction into shot parameters; the ball's
 * shooted callback then sends them to the opponent, and ReciveMessage replays the opponent's shot
 * or ends the round. OnFixedUpdate ticks the state machine, ball, countdown and arrow swing, and
 * OnLeave undoes everything Intial set up.
 */
using DG.Tweening;
using Google.Protobuf;
using SelveNo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Uses ball, goal, myPlayer and oppPlayer without declaring them, so they come from the VC_Fight
/// base; Intial must run before any handler or tick here touches the cached objects.
/// </summary>
public class VC_Shooting : VC_Fight
{
    private Transform result = null;
    /// <summary>
    /// Both are re-read in every Intial, and shooter is also re-read on every fixed tick, so a
    /// change of roles between rounds is picked up.
    /// </summary>
    Player shooter = null;
    Player keeper = null;

    Camera shootCamera = null;
    Slider powerSlider = null;
    private Image powerFill;
    EventTrigger trigger = null;
    private Text powerVal;
    private Transform clickBallBg = null;
    private VC_HeadSculpture myHeadSculpture = null;
    private VC_HeadSculpture oppHeadSculpture = null;

    /// <summary>
    /// Yaw swing speed in degrees per second; LerpArrowAngle multiplies it by the tick length in
    /// seconds, and SwingArrow replaces it with the configured ArrowSwingSpeed.
    /// </summary>
    private Vector3 currentSwingVel = new Vector3(0, 2, 0);
    private GameObject powerSliderGo;
    private GameObject shootCameraRotatePivot;
    private Transform arrows;
    private Transform touchArea;
    private EventTrigger touchTrigger;
    private float touchAreaHeight;

    /// <summary>
    /// A value of -1 means no power drag has started yet; AjustPower uses startY == -1 to detect
    /// the first drag event of a stroke.
    /// </summary>
    private float startY = -1;
    private float startTouchTime = -1;
    private float endY = -1;
    /// <summary>
    /// Highest Y seen so far in the current power drag; a later event with a lower Y is ignored, so
    /// power can only grow during one stroke.
    /// </summary>
    private float preTouchy = -1;
    private CurvedUISettings curedUiSetting;
    private string powerSliderUint = "km/h";
    /// <summary>
    /// Countdown length in seconds, replaced from the ShooterOperateAllTime config on the first
    /// Intial and again in OnLeave.
    /// </summary>
    private float operateAllTime = 15;
    private VC_Keeping keeping;
    private RectTransform powerBg;
    private RectTransform powerSliderHandle;
    private Sprite powerFillSprite;
    private Sprite powerFillNoBlendSprite;
    private Sprite powerFillExceedSprite;

    private Image bg;

    /// <summary>
    /// Yaw limits in degrees for both the arrow and the camera pivot, set in Intial from the goal
    /// edges and the tiredness value.
    /// </summary>
    public float LeftAngle { get; set; }

    public float RightAngle { get; set; }

    /// <summary>
    /// When false, Kick rejects a power factor above 1 instead of shooting; Intial sets it true and
    /// OnLeave false.
    /// </summary>
    public bool CanOverSpeed { get; set; }

    private RectTransform dymanicPower;
    private Vector3 powerBgPreLocalScale;
    private Vector3 blendSliderPreLocalScale;

    private Transform highPolyBall;
    /// <summary>
    /// Current arrow yaw, kept as an Euler vector with only Y used, so clamping and stepping work
    /// in plain degrees.
    /// </summary>
    private Vector3 currentArrowAngleEluer;
    private float operateTime = 0;
    private float touspeed;
    private bool slide;
    private uint? touchStartTime = null;
    private float slideTime = 0f;
    private float haveOperatedTime = 0;
    private bool ballShooted = false;
    private Tweener countDownBling = null;
    /// <summary>
    /// Ball result seen on the previous fixed tick; OnFixedUpdate compares against it to react only
    /// when the result changes.
    /// </summary>
    private BallResult lastResult = BallResult.Unknow;
    /// <summary>
    /// Contact offset from CalDir in units of the close-up ball's screen radius: X to the right, Y
    /// upward, Z unused.
    /// </summary>
    private Vector3 touchPoint = Vector3.zero;
    /// <summary>
    /// Spin rotation passed to Kick; the default of -10 degrees about X stays in use if no contact
    /// point is picked.
    /// </summary>
    private Quaternion ballRotateSpeed = Quaternion.Euler(-10, 0, 0);
    /// <summary>
    /// 1 for contacts on or above the ball's centre, lower for contacts below it; scales both the
    /// power widget and the maximum ball speed in Kick.
    /// </summary>
    private float maxSpeedFactor = 1;
    /// <summary>
    /// None stops LerpArrowAngle; Left and Right pick which limit the arrow moves toward.
    /// </summary>
    private MoveDirection arrowMoveDirection = MoveDirection.None;
    private Vector3 initialSwingSpeed = Vector3.zero;
    /// <summary>
    /// True while the high-poly close-up is open; it switches OnDrag from turning the camera to
    /// picking a contact point.
    /// </summary>
    private bool startAjustAcc = false;
    private Vector3 shootCameraNewPos = Vector3.zero;
    /// <summary>
    /// Set once a power stroke has produced a kick, after which AjustPower and AjustPowerEnd return
    /// at once.
    /// </summary>
    private bool haveKick = false;
    /// <summary>
    /// Target pivot rotation written by OnDrag and approached gradually in OnRenderUpdate; null
    /// means no camera turn has been requested.
    /// </summary>
    private Quaternion? newRotation = null;
    private ParticleSystem currentHintPar = null;

    //中间过程，用于存储最后一次点击的相关数据，便于射门击球
    KeyValuePair<Vector3, RaycastHit?> lastTouchPoint;

    RapidBlurEffect rapidBulrEffect = null;
    private GameObject powerObj;
    /// <summary>
    /// Set at the end of the first Intial, so child lookups, sprites and the countdown config are
    /// fetched only once across repeated entries.
    /// </summary>
    private bool cacheFlag = false;
    private bool needCountDown = true;
    /// <summary>
    /// True in all the code here, so power above 1 is allowed to stretch and bend the slider rather
    /// than being clamped to 1.
    /// </summary>
    private bool needBlendSpeedSlider = true;
    private RectTransform blendSliderRect;
    /// <summary>
    /// Centre of the close-up ball in high-poly camera screen pixels; together with the radius
    /// below it defines the circle that touches are clamped to.
    /// </summary>
    private Vector2 highPolyBallScreenPoint;

    private float highPolyBallScreenRadius;


    public override void Intial(params object[] paras)
    {
        // Base initialisation runs first, so the inherited ball, goal and player fields are ready
        // before anything below reads them.
        base.Intial();

        if (!cacheFlag)
        {
            bg = GetComponent<Image>();

            keeping = GetComponetInView<VC_Keeping>();
            operateAllTime = Player.GetShooterConfig<float>("ShooterOperateAllTime");
            shootCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.ShootCamera);
            touchArea = CoordinateSysExt.FindChildRecursive(transform, "TouchArea");
            touchAreaHeight = touchArea.GetComponent<RectTransform>().rect.height;

            var headSculptures = GetComponetsInView<VC_HeadSculpture>();
            // Single throws unless exactly one head sculpture of each type exists in the view.
            myHeadSculpture = headSculptures.Single(V => V.headSculptureType == VC_HeadSculpture.HeadSculptureTye.MySculpture);
            oppHeadSculpture = headSculptures.Single(V => V.headSculptureType == VC_HeadSculpture.HeadSculptureTye.OppSculpture);

            result = transform.Find("Result");
            clickBallBg = transform.Find("ClickBallBg");
            rapidBulrEffect = shootCamera.GetComponent<RapidBlurEffect>();

            powerFillSprite = Singleton<SpritePool>.Instance.GetSprite("UI/Match/powerfill");
            powerFillExceedSprite = Singleton<SpritePool>.Instance.GetSprite("UI/Match/powerfill_exceed");
            powerFillNoBlendSprite = Singleton<SpritePool>.Instance.GetSprite("UI/Match/powerfill01");
            arrows = ball.transform.Find("Arrows");

            
        }
        // A new EventTrigger is added on every entry and OnLeave destroys it, so each Intial must
        // be paired with exactly one OnLeave.
        touchTrigger = touchArea.gameObject.AddComponent<EventTrigger>();
        // The countdown mask is shown on whichever side is shooting, starting with the full
        // duration as its text.
        if (myPlayer.IsShooting)
        {
            bg.enabled = true;
            oppHeadSculpture.IsMask(false);
            myHeadSculpture.SetMaskText(operateAllTime.ToString());
        }
        else
        {
            oppHeadSculpture.SetMaskText(operateAllTime.ToString());
            myHeadSculpture.IsMask(false);
            bg.enabled = false;
        }

        trigger = this.gameObject.AddComponent<EventTrigger>();
        slideTime = 0f;
        shooter = GetShooter();
        keeper = GetKeeper();
        // Opens input for this round; OnPointerDown, AjustPower and AjustPowerEnd all refuse to
        // act once it has been cleared.
        shooter.haveOperateChance = true;
        CanOverSpeed = true;
       
        clickBallBg.gameObject.SetActive(false);

        // Only the local shooter gets the camera pivot and the input listeners; on the other side
        // the arrow and touch area are hidden.
        if (shooter.IsMyPlayer())
        {
            touchArea.gameObject.SetActive(true);
            CameraManager.Instance.SwitchCamera(new CameraManager.CameraType[] { CameraManager.CameraType.ShootCamera });
            arrows.transform.GetChild(0).GetComponent<Renderer>().sharedMaterial.SetColor("_TintColor", new Color(0.3529412f, 0.3529412f, 0.3529412f));


            // The pivot sits at the ball and faces the camera's forward direction flattened onto
            // the XZ plane. Once SwingArrow parents the camera under it, rotating the pivot's yaw
            // orbits the camera around the ball.
            shootCameraRotatePivot = new GameObject("ShootCameraRotatePivot");
            shootCameraRotatePivot.transform.position = ball.transform.position;
            var pivotFoward = shootCamera.transform.forward;
            pivotFoward = new Vector3(pivotFoward.x, 0, pivotFoward.z);

            shootCameraRotatePivot.transform.forward = pivotFoward;

            // Pointer down, drag and up on the whole view drive camera turning and contact
            // picking; begin drag, drag and end drag on the touch area drive power.
            EventTrigger.Entry entry_drag = new EventTrigger.Entry();
            entry_drag.eventID = EventTriggerType.Drag;
            entry_drag.callback.AddListener(OnDrag);
            trigger.triggers.Add(entry_drag);


            EventTrigger.Entry down = new EventTrigger.Entry();
            down.eventID = EventTriggerType.PointerDown;
            down.callback.AddListener(OnPointerDown);
            trigger.triggers.Add(down);

            EventTrigger.Entry up = new EventTrigger.Entry();
            up.eventID = EventTriggerType.PointerUp;
            up.callback.AddListener(OnPointUp);
            trigger.triggers.Add(up);

            EventTrigger.Entry beginAjustSpeed = new EventTrigger.Entry();
            beginAjustSpeed.eventID = EventTriggerType.BeginDrag;
            beginAjustSpeed.callback.AddListener(BeginAjustPower);
            touchTrigger.triggers.Add(beginAjustSpeed);

            EventTrigger.Entry ajustSpeed = new EventTrigger.Entry();
            ajustSpeed.eventID = EventTriggerType.Drag;
            ajustSpeed.callback.AddListener(AjustPower);
            touchTrigger.triggers.Add(ajustSpeed);

            EventTrigger.Entry endAjustSpeed = new EventTrigger.Entry();
            endAjustSpeed.eventID = EventTriggerType.EndDrag;
            endAjustSpeed.callback.AddListener(AjustPowerEnd);
            touchTrigger.triggers.Add(endAjustSpeed);


        }
        else
        {
            arrows.gameObject.SetActive(false);
            touchArea.gameObject.SetActive(false);
        }

      

        shooter.StateMachine.StartPlayerStateMachine();
        rapidBulrEffect.enabled = false;

        // The keeper side never registers the shot callback, so only the shooter's client sends
        // shot parameters.
        if (!myPlayer.IsKeeper)
        {
            ball.shooted = myPlayer_shooted;
        }

        // Yaw limits are measured on the XZ plane. Vector2.Angle returns an unsigned angle to +Z,
        // and the sign comes from which side of the ball each goal edge lies on. Example: ball at
        // x 0, left edge at (-3, 10) gives about 16.7 degrees with sign -1, i.e. -16.7.
        Vector2 shootPoint = new Vector2(ball.transform.position.x, ball.transform.position.z);
        Vector2 left = new Vector2(-goal.MinEdge.ToUnityVector3().x, goal.MinEdge.ToUnityVector3().z);
        Vector2 right = new Vector2(-goal.MaxEdge.ToUnityVector3().x, left.y);

        var t_dir = left - shootPoint;
        var t_dir2 = right - shootPoint;
        var t_dir3 = new Vector2(0, 1);

        float maxTiredValue = Player.GetShooterConfig<float>("Global_TiredValueMax");
        float maxExAngle = Player.GetShooterConfig<float>("Global_ArrowSwingExAngleMax");
        // Tiredness widens the swing range on both sides. Example: tired value 50 of 100 with a
        // max extra angle of 10 gives 5, so -16.7 becomes -21.7 and the right limit grows by 5.
        float exAngle = Singleton<DataCenter>.Instance.MyTiredValue / maxTiredValue * maxExAngle;

        LeftAngle = Vector2.Angle(t_dir, t_dir3) * Mathf.Sign(left.x - ball.transform.position.x) - exAngle;
        RightAngle = Vector2.Angle(t_dir2, t_dir3) * Mathf.Sign(right.x - ball.transform.position.x) + exAngle;

        if (myPlayer.IsShooter)
        {
            StartCoroutine(SwingArrow());
        }

        if (myPlayer.IsShooter)
        {
            // The power widget is taken from the pool, placed 0.5 units to the ball's +X side at
            // ground height, turned to face the camera and kept hidden until the first power drag.
            // The original scales are saved so CalDir and OnLeave can restore them.
            this.powerObj = Singleton<ObjectPool>.Instance.Pop("GamePlay/Power");
            dymanicPower = this.powerObj.GetComponent<RectTransform>();
            powerBg = CoordinateSysExt.FindChildRecursive(dymanicPower.transform, "PowerBg").GetComponent<RectTransform>();
            powerBgPreLocalScale = powerBg.localScale;
            powerSliderGo = CoordinateSysExt.FindChildRecursive(dymanicPower.transform, "Power").gameObject;
            powerSlider = powerSliderGo.GetComponent<Slider>();
            powerSliderHandle = CoordinateSysExt.FindChildRecursive(powerSliderGo.transform, "Handle").GetComponent<RectTransform>();
            powerVal = CoordinateSysExt.FindChildRecursive(dymanicPower.transform, "PowerVal").GetComponent<Text>();
            powerVal.gameObject.SetActive(false);
            powerSlider.value = 0;

            var powerObjPos = new Vector3(ball.transform.position.x + 0.5f, 0, ball.transform.position.z);

            powerObj.transform.position = powerObjPos;

            powerSlider.gameObject.SetActive(true);
            powerFill = CoordinateSysExt.FindChildRecursive(powerSlider.transform, "Fill").GetComponent<Image>();

            if (needBlendSpeedSlider)
            {
                powerFill.sprite = powerFillSprite;
            }
            else
            {
                powerFill.sprite = powerFillNoBlendSprite;
            }

            // The widget popped from the pool is still inactive, so inactive objects are searched too.
            curedUiSetting = dymanicPower.GetComponentInChildren<CurvedUISettings>(true);
            blendSliderRect = curedUiSetting.GetComponent<RectTransform>();
            blendSliderPreLocalScale = blendSliderRect.localScale;
            curedUiSetting.enabled = false;
            dymanicPower.gameObject.SetActive(false);
            dymanicPower.transform.rotation = shootCamera.transform.rotation;
        }



        // Unsubscribed in OnLeave; without that, handlers from earlier rounds would keep
        // restarting the swing.
        GameConfigurations.Instance.OnMyConfigChanged += InstanceOnMyConfigChanged;

        RefreshHighBall();

        // The arrow starts at zero rotation; SwingArrow sets the real random start angle one frame
        // later.
        arrows.transform.rotation = Quaternion.Euler(Vector3.zero);
        cacheFlag = true;
    }

    /// <summary>
    /// Rebuilds the close-up ball. Any previous copy is destroyed, the ball model is cloned under
    /// the high-poly camera at the pin's local position, and the clone is named and layered so
    /// TouchHolyBall and CalDir can find and hit it.
    /// </summary>
    private void RefreshHighBall()
    {
        var highPolyCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.HighPolyCamera);
        if (highPolyBall != null)
        {
            DestroyImmediate(highPolyBall.gameObject);
        }

        var model = ball.GetModel();
        highPolyBall = Instantiate(model, highPolyCamera.transform);
        var highpolyTran = highPolyCamera.transform.Find("ball_highpolyPin");
        highPolyBall.localPosition = highpolyTran.localPosition;
        highPolyBall.name = "ball_highpoly";
        highPolyBall.gameObject.layer = LayerMask.NameToLayer("HighPolyCamera");
        highPolyBall.gameObject.SetActive(true);
        model.GetComponent<SphereCollider>().radius = 0.8f;

        //计算2D 包围圆
        var center = highPolyBall.transform.position;
        var extX = highPolyBall.GetComponent<Renderer>().bounds.extents.x - 0.005f;
        var pointOnCycle = new Vector3(center.x - extX, center.y, center.z);

        this.highPolyBallScreenPoint = highPolyCamera.WorldToScreenPoint(center);
        var pointOnCycleScreenPoint = highPolyCamera.WorldToScreenPoint(pointOnCycle);
        this.highPolyBallScreenRadius = Math.Abs(pointOnCycleScreenPoint.x - this.highPolyBallScreenPoint.x);
    }

    /// <summary>
    /// Shows the power widget as soon as a drag begins on the touch area, before any power is
    /// computed.
    /// </summary>
    void BeginAjustPower(BaseEventData arg0)
    {
        if (!this.dymanicPower.gameObject.activeSelf)
        {
            this.dymanicPower.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Only ArrowSwingSpeed is handled. Restarting SwingArrow reloads the speed and also picks a
    /// new random start angle and direction.
    /// </summary>
    private void InstanceOnMyConfigChanged(string arg1, object arg2)
    {
        switch (arg1)
        {
            case "ArrowSwingSpeed":
                arrowMoveDirection = MoveDirection.None;
                if (myPlayer.IsShooter)
                {
                    StartCoroutine(SwingArrow());
                }
                break;
        }
    }

    /// <summary>
    /// Handles each drag event of a power stroke. Power is the upward distance from the first touch
    /// as a fraction of the touch area's height, times the sensitivity. The stroke kicks
    /// automatically once AjustPowerMaxTime has passed since its first event.
    /// </summary>
    void AjustPower(BaseEventData data)
    {
        if (haveKick || !shooter.haveOperateChance)
        {
            return;
        }

        if (!this.dymanicPower.gameObject.activeSelf)
        {
            this.dymanicPower.gameObject.SetActive(true);
        }

        PointerEventData eventData = data as PointerEventData;
        // The first event of a stroke stops the arrow, records the start position and time, and
        // announces the start of power adjustment.
        if (startY == -1)
        {
            arrowMoveDirection = MoveDirection.None;
            startY = eventData.position.y;
            preTouchy = startY;
            startTouchTime = Time.time;
            var drag = new ClientInnerMsg(OPCODE_GAME.MsgShootBeginAjustPower);
            Singleton<MessageDispatcher>.Instance.DispatchMessage(drag);
        }

        float maxPowerTime = Player.GetShooterConfig<float>("AjustPowerMaxTime");
        if (Time.time - startTouchTime < maxPowerTime)
        {
            endY = eventData.position.y;
            if (preTouchy > endY)
            {
                return;
            }
            preTouchy = endY;
            // Example: touch area 400 px high, 200 px upward drag, sensitivity 1.5 gives 0.75,
            // which goes straight to the slider. A 300 px drag gives 1.125 and takes the
            // over-power branch.
            float speed = (endY - startY) / touchAreaHeight * Player.GetShooterConfig<float>("AjustPowerSensitivity");
            if (!needBlendSpeedSlider)
            {
                speed = Mathf.Clamp01(speed);
            }
            // Above 1 the slider stays full, and the fill is stretched horizontally up to
            // PowerSliderMaxScale and bent by the curved UI.
            if (speed > 1)
            {
                curedUiSetting.enabled = true;
                powerSlider.value = 1;
                powerFill.transform.localScale = new Vector3(Mathf.Clamp(speed, 0f, Player.GetShooterConfig<float>("PowerSliderMaxScale")), 1f, 1f);
                touspeed = Mathf.Clamp(speed, 0f, Player.GetShooterConfig<float>("PowerSliderMaxScale"));

                // The Y of Cross(arrow forward, world forward) equals minus the arrow's X
                // component, so it is positive when the arrow points toward -X. That side bends by
                // the negative maximum angle, and the other side by the positive one.
                var dir = Mathf.Sign((Vector3.Cross(arrows.transform.forward, Vector3.forward)).y);
                if (dir > 0 && touspeed > 1)
                {
                    powerFill.sprite = powerFillExceedSprite;
                    curedUiSetting.Angle = -(int)Player.GetShooterConfig<float>("PowerSliderMaxBendAngle");
                }
                if (dir < 0 && touspeed > 1)
                {
                    powerFill.sprite = powerFillExceedSprite;
                    curedUiSetting.Angle = (int)Player.GetShooterConfig<float>("PowerSliderMaxBendAngle");
                }
            }
            else
            {
                powerSlider.value = speed;
                touspeed = speed;
            }
        }
        else
        {
            shootCamera.GetComponent<RapidBlurEffect>().enabled = false;
            if (touspeed <= 1)
            {
                powerVal.gameObject.SetActive(true);
                var y = powerSliderHandle.transform.position.y;
                // For power up to 1 the label shows the speed converted by the ball, with one
                // decimal and the unit string; above 1 it shows a text-table entry instead. The
                // label is moved to the slider handle's height.
                powerVal.text = (this.ball.TouchFactorToSpeed(powerSlider.value, this.maxSpeedFactor) * 36).ToString("f1") + this.powerSliderUint;
                var powerValPos = powerVal.transform.position;
                powerVal.transform.position = new Vector3(powerValPos.x, y, powerValPos.z);
            }
            else
            {
                powerVal.gameObject.SetActive(true);
                var y = powerSliderHandle.transform.position.y;
                powerVal.text = (string)Singleton<TextManager>.Instance["TXT_00104"];
                var powerVal1Pos = powerVal.transform.position;
                powerVal.transform.position = new Vector3(powerVal1Pos.x, y, powerVal1Pos.z);
            }
            haveKick = true;

            shooter.haveOperateChance = false;
            Debug.Log("kick");
            Kick(touchPoint, touspeed, ballRotateSpeed);
        }
    }

    /// <summary>
    /// Releasing the drag before the time limit kicks with the last accepted power. A stroke that
    /// never moved upward kicks with 0, because touspeed is reset to 0 in OnLeave and
    /// ResetAllShootPara.
    /// </summary>
    void AjustPowerEnd(BaseEventData data)
    {
        if (haveKick || !shooter.haveOperateChance)
        {
            return;
        }

        if (touspeed <= 1)
        {
            powerVal.gameObject.SetActive(true);
            var y = powerSliderHandle.transform.position.y;
            powerVal.text = (this.ball.TouchFactorToSpeed(touspeed, this.maxSpeedFactor) * 36).ToString("f1") + this.powerSliderUint;
            var powerValPos = powerVal.transform.position;
            powerVal.transform.position = new Vector3(powerValPos.x, y, powerValPos.z);
        }
        else
        {
            powerVal.gameObject.SetActive(true);
            var y = powerSliderHandle.transform.position.y;
            powerVal.text = (string)Singleton<TextManager>.Instance["TXT_00104"];
            var powerValPos = powerVal.transform.position;
            powerVal.transform.position = new Vector3(powerValPos.x, y, powerValPos.z);
        }

        haveKick = true;
        shootCamera.GetComponent<RapidBlurEffect>().enabled = false;
        shooter.haveOperateChance = false;
        Kick(touchPoint, touspeed, ballRotateSpeed);
    }

    /// <summary>
    /// Waits one frame, then parents the camera under the pivot and starts the swing.
    /// Random.Range(0, 10) returns 0 to 9, so values 6 to 9 (4 in 10) start moving Left and the
    /// rest Right. The start yaw is random within the limits.
    /// </summary>
    IEnumerator SwingArrow()
    {
        yield return null;
        var speed = Player.GetShooterConfig<float>("ArrowSwingSpeed");
        arrowMoveDirection = MoveDirection.None;
        //角度旋转器跟着相机转
        shootCamera.transform.SetParent(shootCameraRotatePivot.transform);
        arrowMoveDirection = UnityEngine.Random.Range(0, 10) > 5 ? MoveDirection.Left : MoveDirection.Right;
        currentSwingVel = new Vector3(0, speed, 0);
        initialSwingSpeed = currentSwingVel;
        currentArrowAngleEluer = new Vector3(0, UnityEngine.Random.Range(LeftAngle, RightAngle), 0);
        arrows.gameObject.SetActive(true);
        arrows.transform.rotation = Quaternion.Euler(currentArrowAngleEluer);
    }

    /// <summary>
    /// Same setup as SwingArrow but without the frame delay, using a given direction and a given
    /// angle clamped to the limits; e.g. 40 with a right limit of 25 gives 25.
    /// </summary>
    public void SetCurrentArrowAngle(float angle, MoveDirection moveDirection)
    {
        var speed = Player.GetShooterConfig<float>("ArrowSwingSpeed");
        arrowMoveDirection = moveDirection;
        shootCamera.transform.SetParent(shootCameraRotatePivot.transform);
        currentSwingVel = new Vector3(0, speed, 0);
        initialSwingSpeed = currentSwingVel;
        currentArrowAngleEluer = new Vector3(0, Mathf.Clamp(angle, LeftAngle, RightAngle), 0);
        arrows.gameObject.SetActive(true);
        arrows.transform.rotation = Quaternion.Euler(currentArrowAngleEluer);
    }


    /// <summary>
    /// Returns the arrow's Euler angles mapped to -180 to 180, so 350 is reported as -10.
    /// </summary>
    public Vector3 GetArrowRotation()
    {
        var arrEur = arrows.transform.rotation.eulerAngles;
        return new Vector3(RoundAngle(arrEur.x), RoundAngle(arrEur.y), RoundAngle(arrEur.z));
    }


    /// <summary>
    /// Stops the swing where it is; the arrow keeps its current rotation until a direction is set
    /// again.
    /// </summary>
    public void PauseRotateArrow()
    {
        arrowMoveDirection = MoveDirection.None;
    }

    public void OnDrag(BaseEventData data)
    {
        PointerEventData eventData = data as PointerEventData;

        // While the close-up is open, only hits on the ball replace the stored contact, so
        // dragging off the ball keeps the last good point.
        if (startAjustAcc)
        {
            var ret = TouchHolyBall(eventData);
            if (ret.Value != null)
            {
                lastTouchPoint = ret;
            }
        }
        else
        {
            // Otherwise every 5 px of horizontal drag turns the camera 1 degree. The new yaw is
            // the pivot's current yaw plus delta, clamped to the limits; e.g. delta.x 50 at yaw -5
            // gives 5.
            var delta = eventData.delta.x / 5;

            Vector3 shootCameraPivotEular = shootCameraRotatePivot.transform.rotation.eulerAngles;
            shootCameraPivotEular = new Vector3(0, RoundAngle(shootCameraPivotEular.y), 0);

            Vector3 shootCamEular = new Vector3(0, Mathf.Clamp(shootCameraPivotEular.y + delta, LeftAngle, RightAngle), 0);
            this.newRotation = Quaternion.Euler(shootCamEular);
        }
    }

    /// <summary>
    /// Maps an angle to the range -180 to 180: 270 becomes -90 and -270 becomes 90, while 180 stays
    /// 180.
    /// </summary>
    private float RoundAngle(float angle)
    {
        angle %= 360;
        if (angle > 180) angle = -(360 - angle);
        if (angle < -180) angle = angle + 360;
        return angle;
    }

    /// <summary>
    /// Raycasts the touch against the close-up ball. On a hit it plays the contact effect at the
    /// hit point and returns the ray origin and hit; anything else returns Vector3.zero and null.
    /// </summary>
    public KeyValuePair<Vector3, RaycastHit?> TouchHolyBall(PointerEventData pointData, EffectID parType = EffectID.ContactPoint)
    {
        var highPolyCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.HighPolyCamera);
         

        Vector3 valuedPos;
        // Touches outside the ball's screen circle are pulled onto its edge along the line from
        // the centre. Example: centre (500, 300), radius 100, touch (700, 300) becomes (600, 300).
        if (Vector2.Distance(this.highPolyBallScreenPoint, pointData.position) > this.highPolyBallScreenRadius)
        {
            var offsetPoint = pointData.position - this.highPolyBallScreenPoint;
            var normalizedOffset = offsetPoint.normalized;

            valuedPos = this.highPolyBallScreenPoint + normalizedOffset * this.highPolyBallScreenRadius;
        }
        else
        {
            valuedPos = pointData.position;
        }

        Ray ray = highPolyCamera.ScreenPointToRay(valuedPos);
        
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
            // Only the clone named in RefreshHighBall or its pin count as the ball; hits on any
            // other object are treated as a miss.
            if (hit.transform.name.Equals("ball_highpoly") || hit.transform.name.Equals("ball_highpolyPin"))
            {
                var ball = highPolyCamera.transform.Find("ball_highpoly");
                var dir = ball.position - hit.point;
                // The effect faces from the hit point toward the ball's centre and is advanced 0.1
                // s so it is visible at once; CalDir restarts it on release.
                this.currentHintPar = Effects.Instance.Play(parType,hit.point, 0.15f, Quaternion.LookRotation(dir), false);
                this.currentHintPar.Simulate(0.1f);
                return new KeyValuePair<Vector3, RaycastHit?>(ray.origin, hit);
            }
            else
            {
                return new KeyValuePair<Vector3, RaycastHit?>(Vector3.zero, null);
            }
        }
        else
        {
            return new KeyValuePair<Vector3, RaycastHit?>(Vector3.zero, null);
        }
    }

    /// <summary>
    /// Ignored unless the close-up is open. With no valid contact it stops the hint and closes the
    /// close-up, leaving the previous contact and spin unchanged.
    /// </summary>
    void OnPointUp(BaseEventData data)
    {
        var isOpen = CameraManager.Instance.IsCameraOpen(CameraManager.CameraType.HighPolyCamera);
        if (!isOpen)
        {
            return;
        }

        if (lastTouchPoint.Value == null)
        {
            if (this.currentHintPar != null)
            {
                currentHintPar.Stop(true);
            }
            CloseBg();
            return;
        }

        // A valid contact is turned into touchPoint, spin and the speed cap in CalDir, which also
        // closes the close-up when done.
        StartCoroutine(CalDir(lastTouchPoint.Key, lastTouchPoint.Value.Value));
    }

    /// <summary>
    /// Opens the close-up when the ball is tapped in the shoot camera view. The tap itself only
    /// shows the hint effect, because the returned contact is discarded; a contact is stored only
    /// by a following OnDrag.
    /// </summary>
    void OnPointerDown(BaseEventData data)
    {
        if (!shooter.haveOperateChance)
        {
            return;
        }

        PointerEventData eventData = data as PointerEventData;
        var highPolyCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.HighPolyCamera);

        Ray ray;
        var isHighBallCameraOpen = CameraManager.Instance.IsCameraOpen(CameraManager.CameraType.HighPolyCamera);
        if (!isHighBallCameraOpen)
        {
            ray = shootCamera.ScreenPointToRay(eventData.position);
        }
        else
        {
            ray = highPolyCamera.ScreenPointToRay(eventData.position);
        }

        RaycastHit hit;
        // The raycast runs only while the close-up is closed, so taps inside an open close-up are
        // left to OnDrag and OnPointUp.
        if (!isHighBallCameraOpen && Physics.Raycast(ray, out hit))
        {
            if (hit.transform.name.Equals("ball"))
            {
                shootCamera.GetComponent<RapidBlurEffect>().enabled = true;
                // Particles are removed from the shoot camera while the close-up is open; CloseBg
                // adds the layer back.
                shootCamera.cullingMask &= ~(1 << LayerMask.NameToLayer("Particles"));

                CameraManager.Instance.OpenCamera(CameraManager.CameraType.HighPolyCamera);
                startAjustAcc = true;

                clickBallBg.gameObject.SetActive(true);
                var ti = new ClientInnerMsg(OPCODE_GAME.MsgHideSkill);
                // Skills are hidden and the tap position is sent along so the UI can place its
                // click hint.
                ti.Put("hide", true);
                var posList = new List<float>();
                posList.Add(eventData.position.x);
                posList.Add(eventData.position.y);
                ti.Put("uIClickHintPos", posList);

                Singleton<MessageDispatcher>.Instance.DispatchMessage(ti);
                // Clears any earlier contact, so releasing without dragging counts as a cancel in
                // OnPointUp.
                lastTouchPoint = new KeyValuePair<Vector3, RaycastHit?>(Vector3.zero, null);
                TouchHolyBall(eventData);
            }
        }
    }

    /// <summary>
    /// Waits half a second with the close-up still open, then derives the contact offset, the spin
    /// and the speed cap from the chosen hit, and finally closes the close-up.
    /// </summary>
    IEnumerator CalDir(Vector3 rayOrign, RaycastHit hitpoint)
    {
        if (this.currentHintPar != null)
        {
            currentHintPar.Simulate(0f);
            currentHintPar.Play(true);
        }
        var highPolyCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.HighPolyCamera);
        var highPolyBall = highPolyCamera.transform.Find("ball_highpoly");
        float sliderVal = this.powerSlider.value;

        yield return new WaitForSeconds(0.5f);
        var highPolyBallCenter = highPolyBall.GetComponent<Renderer>().bounds.center;

        float touchY = 0;
        Vector2 clickScreenPoint = highPolyCamera.WorldToScreenPoint(hitpoint.point);
        touchY = Vector2.Distance(clickScreenPoint, this.highPolyBallScreenPoint) / this.highPolyBallScreenRadius;

        //判断点击点在开球点那边
        touchY = Vector2.Dot(Vector2.up, (clickScreenPoint - this.highPolyBallScreenPoint)) / this.highPolyBallScreenRadius;
        // Offsets are measured in radius units, with Y positive above the centre. Example: radius
        // 100 and a hit 50 px right and 30 px below the centre give touchPoint (0.5, -0.3, 0).
        float touchX = Vector2.Dot(Vector2.right, clickScreenPoint - this.highPolyBallScreenPoint) / this.highPolyBallScreenRadius;
        touchPoint = new Vector3(touchX, touchY, 0);

        var start2CenterDir = (highPolyBallCenter - rayOrign).normalized;
        var start2HitpointDir = (hitpoint.point - rayOrign).normalized;

        // The spin is the rotation that turns the direction toward the hit into the direction
        // toward the centre, both seen from the camera's ray origin.
        ballRotateSpeed = Quaternion.FromToRotation(start2HitpointDir, start2CenterDir);

        Debug.Log(touchPoint);
        //高吊 最高速度影响因子
        if (touchY < 0)
        {
            float damp = Player.GetShooterConfig<float>("BallElevationAngleTooHighDampFactor");
            maxSpeedFactor = 1 - Mathf.Abs(touchY) * damp;
            powerBg.GetComponent<RectTransform>().localScale = new Vector3(powerBgPreLocalScale.x, maxSpeedFactor * powerBgPreLocalScale.y, powerBgPreLocalScale.z);
            curedUiSetting.GetComponent<RectTransform>().localScale = new Vector3(blendSliderPreLocalScale.x * maxSpeedFactor, blendSliderPreLocalScale.y, blendSliderPreLocalScale.z);
        }
        else
        {
            // Contacts on or above the centre restore the full cap and the original widget scales.
            maxSpeedFactor = 1;
            powerBg.GetComponent<RectTransform>().localScale = powerBgPreLocalScale;
            curedUiSetting.GetComponent<RectTransform>().localScale = new Vector3(blendSliderPreLocalScale.x, blendSliderPreLocalScale.y, blendSliderPreLocalScale.z);
        }

        CloseBg();
    }

    /// <summary>
    /// Undoes everything OnPointerDown turned on, and clears startAjustAcc so OnDrag turns the
    /// camera again.
    /// </summary>
    private void CloseBg()
    {
        shootCamera.GetComponent<RapidBlurEffect>().enabled = false;
        shootCamera.cullingMask |= 1 << LayerMask.NameToLayer("Particles");

        CameraManager.Instance.CloseCamera(CameraManager.CameraType.HighPolyCamera);
        clickBallBg.gameObject.SetActive(false);

        var show = new ClientInnerMsg(OPCODE_GAME.MsgHideSkill);
        show.Put("hide", false);
        Singleton<MessageDispatcher>.Instance.DispatchMessage(show);
        startAjustAcc = false;
    }

    /// <summary>
    /// Puts the power widget and the stroke tracking fields back to their starting values; Kick
    /// calls it when over-power is rejected.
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
        touspeed = 0f;
        powerFill.transform.localScale = Vector3.one;
        powerFill.sprite = powerFillSprite;
    }

    /// <summary>
    /// Turns the stored inputs into a shot. It scales the shooter's maximum ball speed by
    /// maxSpeedFactor, computes shot parameters along the arrow, adds to tiredness and sets spin,
    /// then frees the camera from the pivot.
    /// </summary>
    private void Kick(Vector2 touchPoint, float speedFactor, Quaternion ballRotateSpeed)
    {
        // With over-power disabled, a factor above 1 sends a warning message and resets the stroke
        // instead of shooting.
        if (speedFactor > 1 && !CanOverSpeed)
        {
            var show = new ClientInnerMsg(OPCODE_GAME.MsgShooterOverSpeed);
            Singleton<MessageDispatcher>.Instance.DispatchMessage(show);
            ResetAllShootPara();
            return;
        }

        arrowMoveDirection = MoveDirection.None;
        shooter.haveOperateChance = false;
        ballShooted = true;
        myPlayer.ShootStrength = speedFactor;
        //用于出界修改影响球的最大初速度
        var tempMaxSpeed = Player.GetShooterConfig<float>("Att_BallSpeed_Max");
        tempMaxSpeed *= maxSpeedFactor;
        // The maximum ball speed is written back scaled before CalShootParas, so the computed shot
        // uses the reduced limit.
        Player.GetShooter().SetConfig("Att_BallSpeed_Max", tempMaxSpeed);
        shooter.CalShootParas(touchPoint,speedFactor, arrows.transform.forward);

        float maxTiredValue = Player.GetShooterConfig<float>("Att_BallSpeed_Max");
        float diredValueLeapFactor = Player.GetShooterConfig<float>("TiredValueLeapFactor");
        // Tiredness grows with the shot's speed relative to that limit. Example: speed 20, limit
        // 30, leap factor 0.9 adds 0.6.
        Singleton<DataCenter>.Instance.MyTiredValue += ball.m_initSpeed.Speed / maxTiredValue * diredValueLeapFactor;

        var maxSpeed = Player.GetShooterConfig<float>("MaxBallSpeed_CurvCtrl");
        var mySpeed = ball.m_initSpeed.Speed;
        // Spin scales with how fast the shot is. Example: BallMaxRotateSpeed 720, speed 20 and
        // MaxBallSpeed_CurvCtrl 40 give a factor of 360.
        var realRotateSpeedFactor = Player.GetShooterConfig<float>("BallMaxRotateSpeed") * mySpeed / maxSpeed;
        var rotateSpeedFinal = ballRotateSpeed;

        // Each Euler component is mapped to -180 to 180 and divided by 180 before scaling.
        // Example: X of 350 becomes -10, and -10 / 180 * 360 = -20; Z spin is always 0.
        var xRotateSpeed = RoundAngle(rotateSpeedFinal.eulerAngles.x) / 180 * realRotateSpeedFactor;
        var yRotateSpeed = RoundAngle(rotateSpeedFinal.eulerAngles.y) / 180 * realRotateSpeedFactor;
        var zRotateSpeed = 0f;

        rotateSpeedFinal = Quaternion.Euler(xRotateSpeed, yRotateSpeed, zRotateSpeed);

        ball.SetRotateSpeed(rotateSpeedFinal.ToMyRotation());

        // Moving the camera off the pivot stops later pivot rotations from affecting it after the
        // kick.
        shootCamera.transform.SetParent(CameraManager.Instance.transform.Find("DummyShootCamera"));
        CameraManager.Instance.ShooterCameraFreedom = true;
    }

    //球被踢出之后，将踢球力度和方向发给对方，告知对方，对方再计算球路等
    void myPlayer_shooted(SShootingParams shootParas)
    {
        if (myPlayer.IsKeeper)
        {
            Debug.LogError("i am a keeper and i want send shoot paras ,invalid paras");
            return;
        }

        keeper.haveOperateChance = true;

        var syncCmd = new SyncShootingCmdMsg();
        syncCmd.Failed = false;
        syncCmd.BallParams = shootParas;
        syncCmd.BallParams.IsSpoonBall = shootParas.IsSpoonBall;

        Singleton<Game>.Instance.SendExternalMsg(syncCmd);
        Debug.Log("send shoot paras");
    }

    /// <summary>
    /// deltaTime is in milliseconds. Each tick advances the shooter's state machine and the ball,
    /// checks for a new ball result, then runs the countdown and the arrow swing.
    /// </summary>
    public override void OnFixedUpdate(uint deltaTime)
    {
        base.OnFixedUpdate(deltaTime);
        shooter = GetShooter();
        shooter.StateMachine.OnFixedUpdate(deltaTime);
        ball.OnFixedUpdate(deltaTime);
        // A changed result while the ball is still moving starts the send coroutine, but only once
        // the keeper's parameters exist; each further change can start it again.
        if (ball.BallState != BallState.Stoped && ball.BallResult != lastResult)
        {
            if (keeper.HasGKeepingParams())
            {
                StartCoroutine(ShooterSendResult());
            }
        }

        lastResult = ball.BallResult;

        CountDown(deltaTime);

        LerpArrowAngle(deltaTime);
    }

    /// <summary>
    /// Moves the arrow back and forth between the limits. Example: 30 degrees per second and a 20
    /// ms tick move it 0.6 degrees. Direction flips once the yaw is within 1 degree of the limit it
    /// is heading to.
    /// </summary>
    private void LerpArrowAngle(uint deltaTime)
    {
        if (arrowMoveDirection == MoveDirection.Left)
        {
            float t = (float)deltaTime / Constants.SecondToMs;
            Vector3 speed = currentSwingVel * t;

            currentArrowAngleEluer = currentArrowAngleEluer - speed;

            currentArrowAngleEluer = new Vector3(0, Mathf.Clamp(currentArrowAngleEluer.y, LeftAngle, RightAngle), 0);
            arrows.transform.rotation = Quaternion.Euler(currentArrowAngleEluer);

            if (Math.Abs(currentArrowAngleEluer.y - LeftAngle) < 1)
            {
                arrowMoveDirection = MoveDirection.Right;
                currentSwingVel = initialSwingSpeed;
            }
        }

        // The two checks run one after the other, so a flip from Left to Right also takes one step
        // to the right in the same tick.
        if (arrowMoveDirection == MoveDirection.Right)
        {
            float t = (float)deltaTime / Constants.SecondToMs;
            Vector3 speed = currentSwingVel * t;

            currentArrowAngleEluer = currentArrowAngleEluer + speed;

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
    /// Counts down the shooter's time on the head-sculpture mask and auto-kicks at zero. Example:
    /// 15 s total and 11.4 s used leave 3.6 s, progress 0.24; the text shows 3 and blinking starts
    /// because the whole part is 3.
    /// </summary>
    void CountDown(uint deltatime)
    {
        if (!this.NeedCountDown)
        {
            return;
        }
        // Time only advances before the shot, and the clamp keeps remaining time between 0 and the
        // total.
        var currentTime = Mathf.Clamp(operateAllTime - haveOperatedTime, 0, operateAllTime);
        var proggress = currentTime / operateAllTime;

        if (!ballShooted)
        {
            if (myPlayer.IsShooting)
            {
                myHeadSculpture.SetMaskProgress(proggress);
                if ((int)(currentTime) < 5)
                {
                    myHeadSculpture.SetMaskText(((int)(currentTime)).ToString());
                }
                else
                {
                    myHeadSculpture.SetMaskText(string.Empty);
                }
                oppHeadSculpture.IsMask(false);
            }
            else
            {
                oppHeadSculpture.SetMaskProgress(proggress);
                if ((int)(currentTime) < 5)
                {
                    oppHeadSculpture.SetMaskText(((int)(currentTime)).ToString());
                }
                else
                {
                    oppHeadSculpture.SetMaskText(string.Empty);
                }
                myHeadSculpture.IsMask(false);
            }

            if (currentTime == 0)
            {
                if (myPlayer.IsShooting && countDownBling != null)
                {
                    countDownBling.Kill();
                    countDownBling = null;
                }

                //自由球Shooter不操作，则将自定义方向射出,客场不操作也直接射出
                if (myPlayer.IsShooter || (myPlayer.IsKeeper && !oppPlayer.IsOnline))
                {
                    AutoClumsyKick();
                }
            }

            // The mask blinks red in a looping yoyo, every 0.5 s on the local side and every 0.3 s
            // on the opponent's side; countDownBling keeps it from being started twice.
            if ((int)currentTime == 3 && this.countDownBling == null)
            {
                if (myPlayer.IsShooting)
                {
                    var img = myHeadSculpture.GetMask();
                    countDownBling = img.DOBlendableColor(Color.red, 0.5f).SetLoops(-1, LoopType.Yoyo);
                }
                else
                {
                    var img = oppHeadSculpture.GetMask();
                    countDownBling = img.DOBlendableColor(Color.red, 0.3f).SetLoops(-1, LoopType.Yoyo);
                }
            }

            haveOperatedTime += (float)deltatime / Constants.SecondToMs;
        }
        else
        {
            // After the shot, any running blink is stopped.
            if (countDownBling != null)
            {
                countDownBling.Kill();
                countDownBling = null;
            }
        }
    }

    /// <summary>
    /// Turning the countdown off hides both masks, and turning it on shows only the shooting side's
    /// mask. Before the first Intial has found the sculptures, only the flag is stored.
    /// </summary>
    public bool NeedCountDown
    {
        get { return needCountDown; }
        set
        {
            needCountDown = value;
            if (oppHeadSculpture == null || myHeadSculpture == null)
            {
                return;
            }

            if (!needCountDown)
            {
                oppHeadSculpture.IsMask(false);
                myHeadSculpture.IsMask(false);
            }
            else if (myPlayer.IsShooting)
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

    /// <summary>
    /// Moves the pivot 10 percent of the way toward the requested rotation each render frame, so
    /// camera turns are smoothed; the pivot exists only for the local shooter.
    /// </summary>
    public override void OnRenderUpdate()
    {
        if (shootCameraRotatePivot != null)
        {
            if (this.newRotation != null)
            {
                shootCameraRotatePivot.transform.rotation = Quaternion.Lerp(shootCameraRotatePivot.transform.rotation, (Quaternion)this.newRotation, 0.1f);
            }
        }
    }

    /// <summary>
    /// Used when time runs out: closes any open close-up and kicks at the ball's centre with half
    /// power and a 30 degree X spin. The shooter's ShootStrength is then set to -1 and the keeper
    /// may act.
    /// </summary>
    void AutoClumsyKick()
    {
        CloseBg();
        Kick(Vector2.zero, 0.5f, Quaternion.Euler(30, 0, 0));
        shooter.ShootStrength = -1;
        ballShooted = true;
        keeper.haveOperateChance = true;
    }


    /// <summary>
    /// Shooter发送比分结果ResultMsg
    /// </summary>
    IEnumerator ShooterSendResult()
    {
        // Local copies shadow the fields, so the current roles are read again when the coroutine
        // starts.
        Player keeper = GetKeeper();
        Player shooter = GetShooter();
        if (!shooter.IsMyPlayer())
        {
            yield break;
        }

        //Keeper发送结果，确保keeping的参数到达
        while (keeper.haveOperateChance)
        {
            Debug.Log("wait keeping paras");

            if (Constants.LocalTest)
            {
                keeper.haveOperateChance = false;
            }
            yield return null;
        }

        var resultMsg = new ShootingResultMsg();
        resultMsg.IsGoal = (ball.BallResult == BallResult.Goal);
        Debug.Log("is goal:" + resultMsg.IsGoal);
        Singleton<Game>.Instance.SendExternalMsg(resultMsg);
    }

    /// <summary>
    /// Handles round messages. The opponent's shot is replayed here, the round result is shown and
    /// the view changes, and the arrow, power widget and close-up ball are updated on the matching
    /// messages.
    /// </summary>
    public override void ReciveMessage(IMessage message)
    {
        base.ReciveMessage(message);
        switch (message.OpCode())
        {
            case OPCODE_GAME.OpSyncShootingCmd:
                keeper.haveOperateChance = true;
                Debug.Log("receive sync shoot cmd");
                var syncmsg = message as SyncShootingCmdMsg;
                var shootParas = syncmsg.BallParams;

                // The shot is replayed only when the opponent is the shooter, since the local
                // shooter has already shot.
                if (shooter.IsOppPlayer())
                {
                    shooter.Shoot(shootParas);
                    ballShooted = true;
                    Debug.Log("sync shoot time:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                }
                // A robot opponent's tiredness grows by the same formula Kick uses for the local
                // player.
                if (oppPlayer.IsRobot)
                {
                    float maxTiredValue = Player.GetShooterConfig<float>("Att_BallSpeed_Max");
                    float diredValueLeapFactor = Player.GetShooterConfig<float>("TiredValueLeapFactor");
                    Singleton<DataCenter>.Instance.OppTiredValue += ball.m_initSpeed.Speed / maxTiredValue * diredValueLeapFactor;
                }
                break;
            case OPCODE_GAME.OpRoundFinished:
                var amIShooter = shooter.IsMyPlayer();
                var finish = message as RoundFinishedMsg;
                // Only the shooter's side shows the goal or miss text; both sides move on to the
                // result view.
                if (amIShooter && finish != null)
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
                arrows.gameObject.SetActive(false);
                break;
            case OPCODE_GAME.MsgShootReplay:
                var replay = message as ClientInnerMsg;
                var isReplay = replay.Get<bool>("replay");
                if (isReplay)
                {
                    this.dymanicPower.gameObject.SetActive(false);
                }
                break;
            case OPCODE_GAME.MsgBallModelChanged:
                RefreshHighBall();
                break;
        }
    }

    /// <summary>
    /// Waits the STResultDelay config value divided by Constants.SecondToMs seconds, then switches
    /// to the round result view.
    /// </summary>
    IEnumerator GoToRoundResultView()
    {
        float waitSecond = Player.GetShooterConfig<int>("STResultDelay") / Constants.SecondToMs;
        yield return new WaitForSeconds(waitSecond);
        Singleton<ViewManager>.Instance.SwitchView(ViewID.RoundResultView);
    }

    /// <summary>
    /// Undoes Intial so the view can be entered again. It unhooks callbacks and events, destroys
    /// the added triggers, the pivot and the close-up ball, resets the per-round fields and returns
    /// the power widget to the pool.
    /// </summary>
    public override void OnLeave()
    {
        base.OnLeave();
        if (this.powerSlider != null)
        {
            this.powerSlider.gameObject.SetActive(false);
        }
        // The camera is moved off the pivot before the pivot is destroyed, because destroying a
        // GameObject also destroys its children.
        shootCamera.transform.SetParent(CameraManager.Instance.transform.Find("DummyShootCamera"));
        if (shootCameraRotatePivot != null)
        {
            GameObject.Destroy(shootCameraRotatePivot);
        }

        arrowMoveDirection = MoveDirection.None;

        ball.shooted = null;

        ball.shooted = null;
        shooter.StateMachine.Stop();

        GameConfigurations.Instance.OnMyConfigChanged -= InstanceOnMyConfigChanged;

        if (this.highPolyBall != null)
        {
            GameObject.Destroy(this.highPolyBall.gameObject);
        }

        // Listeners are cleared and the triggers destroyed, because Intial adds new ones on every
        // entry.
        trigger.triggers.Clear();
        GameObject.Destroy(trigger);
        touchTrigger.triggers.Clear();
        GameObject.Destroy(touchTrigger);

        // Stops a blink still running when the view is left.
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
        touspeed = 0f;
        preTouchy = -1;
        CanOverSpeed = false;
        slide = false;
        touchStartTime = null;
        slideTime = 0f;
        // These reset values match the field initialisers, so the next Intial starts from the same
        // state as the first; operateAllTime is read from config again because Intial loads it
        // only once.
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
        needCountDown = true;

        // Both mask colours are reset, since the blink tween changed them.
        var mask = myHeadSculpture.GetMask();
        mask.color = new Color(0, 0, 0, 180);
        var mask01 = oppHeadSculpture.GetMask();
        mask01.color = new Color(0, 0, 0, 180);

        // The widget goes back to the pool with its original scales, since CalDir may have shrunk
        // them for a low contact.
        if (this.powerObj != null)
        {
            Singleton<ObjectPool>.Instance.Push("GamePlay/Power", this.powerObj);
            powerBg.localScale = powerBgPreLocalScale;
            blendSliderRect.localScale = blendSliderPreLocalScale;
            this.powerObj = null;
        }
    }
}
