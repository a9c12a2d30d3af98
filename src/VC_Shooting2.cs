/*
 * Runs one shot round for the shooting side. Intial wires the touch triggers and the power slider
 * and works out the aim arrow's yaw limits. The arrow then swings between LeftAngle and RightAngle
 * on each fixed tick until a tap on the slider handle freezes it. Touching the ball opens a
 * close-up camera where the touch point becomes spin and a speed cap, and ending the slider drag
 * calls Kick, which sends the shot parameters out as an external message. OnFixedUpdate advances
 * the state machine, ball, countdown and arrow, ReciveMessage replays the synced shot and moves on
 * to the result view, and OnLeave tears down and resets state for the next Intial.
 */
using System;
using System.Collections;
using UnityEngine;
 using UnityEngine.Events;
 using UnityEngine.EventSystems;
 using UnityEngine.UI;
using DG.Tweening;
using SelveNo;

using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;


/// <summary>
/// Fields hold per-round state that OnLeave resets. The references looked up inside the cacheFlag
/// block of Intial are found once per instance and reused on every later round.
/// </summary>
public class VC_Shooting2:VC_Fight
{
    private Transform result;
    private Player shooter;
    private Player keeper;
    private Camera shootCamera;
    private Image powerFill;
    private EventTrigger trigger;
    /// <summary>
    /// Only the y component is used, as degrees per step time of yaw. SwingArrow and
    /// SetCurrentArrowAngle replace it with the configured ArrowSwingSpeed, and OnLeave restores
    /// (0,2,0).
    /// </summary>
    private Vector3 currentSwingVel = new Vector3(0,2,0);             //瞄准线的角速度（最后用来旋转足球的角速度）
    private Text powerVal;
    private float startY = -1;

    private float startTouchTime = -1;

    private float endY = -1;

    private float preTouchy = -1;

    private Transform clickBallBg;

    private string powerSliderUint = "km/h";

    private VC_HeadSculpture myHeadSculpture;

    private VC_HeadSculpture oppHeadSculpture;

    /// <summary>
    /// These are the yaw limits in degrees for both the aim arrow and the camera pivot. Intial
    /// computes them from the goal posts and widens each side by a tiredness term.
    /// </summary>
    public float LeftAngle { get; set; }

    public float RightAngle { get; set; }

    private GameObject powerSliderGo;
    private GameObject shootCameraRotatePivot;

    private float operateTime;
    /// <summary>
    /// This is the countdown length in seconds. The config value ShooterOperateAllTime replaces the
    /// default of 15.
    /// </summary>
    private float operateAllTime = 15;

    private Vector3 touchPoint = Vector3.zero;
    private Quaternion ballRotateSpeed = Quaternion.Euler(-10,0,0);//-10是调整瞄准镜中心点到射门中心点的误差
    /// <summary>
    /// This multiplies Att_BallSpeed_Max in Kick. It stays 1 unless CalDir saw a touch below the
    /// ball's centre.
    /// </summary>
    private float maxSpeedFactor = 1f;

    private Transform arrows;
    private Transform touchArea;
    private EventTrigger touchTrigger;
    private float touspeed;
    private float touchAreaHeight;

    private CurvedUISettings curedUiSetting;

    private MoveDirection arrowMoveDirection = MoveDirection.None;
    private VC_Keeping keeping;

    private RectTransform powerBg;
    private RectTransform powerSliderHandle;
    private Sprite powerFillSprite;
    private Sprite powerFillNoBlendSprite;
    private Sprite powerFillExceedSprite;
    private Image bg;

    private bool slide;
    private uint? touchStartTime = null;
    private float slideTime = 0;

    private RectTransform dymanicPower;                     // 进度条视图

    private Vector3 powerBgPreLocalScale;
    private Vector3 blendSliderPreLocalScale;

    private Transform highPolyBall;
    private RectTransform blendSliderRect;
    private bool needBlendSpeedSlider = false;

    private float haveOperatedTime;
    /// <summary>
    /// Once true, CountDown stops the timer and kills any blink tween. Kick, AutoClumsyKick and the
    /// synced shot all set it.
    /// </summary>
    private bool ballShooted = false;


    /// <summary>
    /// Null means no blink is running. CountDown creates it when 3 whole seconds remain and kills
    /// it on timeout or once the ball is shot.
    /// </summary>
    private DG.Tweening.Tweener countDownBling;
    private BallResult lastResult;

    private Slider powerSlider;
    private Vector3 currentArrowAngleEluer;
    private Vector3 initialSwingSpeed;
    private RectTransform powerSliderBg;
    private Button handle;
    /// <summary>
    /// This is true from a pointer-down on the ball until CloseBg. While it is set, OnDrag tracks
    /// the contact point instead of turning the camera.
    /// </summary>
    private bool startAjustAcc;
    private Vector3 shootCameraNewPos;
    /// <summary>
    /// Stops Endrag_OnEndDragEvent from kicking a second time in the same round. ResetAllShootPara
    /// and OnLeave clear it.
    /// </summary>
    private bool haveKick;
    /// <summary>
    /// Target yaw set by OnDrag. OnRenderUpdate eases the camera pivot toward it, and null means no
    /// target yet.
    /// </summary>
    private Quaternion? newRotation;
    private ParticleSystem currentHintPar;
    /// <summary>
    /// The key is the ray origin and the value is the hit on the close-up ball. A null value means
    /// the current touch has no valid hit yet.
    /// </summary>
    private KeyValuePair<Vector3,RaycastHit?> lastTouchPoint;
    private RapidBlurEffect rapidBulrEffect;
    private GameObject powerObj;
    /// <summary>
    /// Set at the end of Intial so the component lookups above run only on the first round.
    /// </summary>
    private bool cacheFlag;
    private bool haveNotifyPowerChanged;
    private EndDragCallBack endrag;
    private RectTransform kickBg;


    /// <summary>
    /// Kick refuses a speed factor above 1 unless this is true. Intial sets it true and OnLeave
    /// sets it false.
    /// </summary>
    public bool CanOverSpeed { get; set; }

    /// <summary>
    /// Each call pairs with a later OnLeave. The EventTriggers, the camera pivot and the config
    /// subscription are created here and removed there, so calling Intial twice without OnLeave
    /// would stack them.
    /// </summary>
    public override void Intial(params object[] paras)
    {
        base.Intial();
        if (!cacheFlag)
        {       
            bg = GetComponent<Image>();
            keeping = GetComponetInView<VC_Keeping>();
            // The config value overrides the field default of 15; OnLeave reads it again for the
            // rounds after the first.
            operateAllTime = Player.GetShooterConfig<float>("ShooterOperateAllTime");
            shootCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.ShootCamera);
            touchArea = transform.FindChildRecursive("TouchArea");
            touchAreaHeight = touchArea.GetComponent<RectTransform>().rect.height;
            var sculptures=GetComponetsInView<VC_HeadSculpture>();
            myHeadSculpture = sculptures.Single(V => V.headSculptureType == VC_HeadSculpture.HeadSculptureTye.MySculpture);
            oppHeadSculpture = sculptures.Single(V => V.headSculptureType == VC_HeadSculpture.HeadSculptureTye.OppSculpture);
            result = transform.Find("Result");
            clickBallBg = transform.Find("ClickBallBg");
            rapidBulrEffect=shootCamera.GetComponent<RapidBlurEffect>();
            powerFillSprite = Singleton<SpritePool>.Instance.GetSprite("UI/Match/powerfill");
            powerFillExceedSprite = Singleton<SpritePool>.Instance.GetSprite("UI/Match/powerfill_exceed");
            powerFillNoBlendSprite = Singleton<SpritePool>.Instance.GetSprite("UI/Match/powerfill01");
            arrows = ball.transform.Find("Arrows");
            powerSlider =
                transform.Find("PowerSlider").GetComponent<UnityEngine.UI.Slider>();
            powerSliderBg = powerSlider.transform.Find("Background").
                GetComponent<RectTransform>();
            handle =
                powerSlider.transform.Find("Handle Slide Area/Handle").
                    GetComponent<UnityEngine.UI.Button>();
            powerSlider.onValueChanged.AddListener(OnPowerValChanged);
            kickBg = powerSlider.transform.Find("Handle Slide Area/Bg")
                .GetComponent<RectTransform>();
        }
        kickBg.gameObject.SetActive(true);        
        // This trigger is added fresh every round with no entries and is destroyed in OnLeave.
        touchTrigger = touchArea.gameObject.AddComponent<EventTrigger>();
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
        // Drag, PointerDown and PointerUp entries are attached only when the local player shoots.
        // Otherwise the trigger stays empty until OnLeave destroys it.
        trigger = gameObject.AddComponent<EventTrigger>();
        slideTime = 0;
        shooter = GetShooter();
        // OnPointerDown only responds while this is true. Kick and Endrag_OnEndDragEvent clear it.
        shooter.haveOperateChance = true;
        keeper = GetKeeper();
        CanOverSpeed = true;
        clickBallBg.gameObject.SetActive(false);
        if (shooter.IsMyPlayer())
        {                
            CameraManager.Instance.SwitchCamera(CameraManager.CameraType.ShootCamera);
            arrows.transform.GetChild(0).GetComponent<Renderer>().sharedMaterial.SetColor("_TintColor", new Color(0.3529412f, 0.3529412f, 0.3529412f));
            // The pivot sits at the ball and faces the camera's forward direction with y removed,
            // so it stays level. Rotating it about y swings the camera around the ball once
            // SwingArrow parents the camera to it.
            shootCameraRotatePivot = new GameObject("ShootCameraRotatePivot");
            shootCameraRotatePivot.transform.position = ball.transform.position;
            var dir = shootCamera.transform.forward;
            dir = new Vector3(dir.x,0,dir.z);
            shootCameraRotatePivot.transform.forward = dir;
            
            EventTrigger.Entry enterTriggerEntry = new EventTrigger.Entry();
            enterTriggerEntry.eventID = EventTriggerType.Drag;
            enterTriggerEntry.callback.AddListener(OnDrag);
            trigger.triggers.Add(enterTriggerEntry);
            EventTrigger.Entry enterTriggerEntry2 = new EventTrigger.Entry();
            enterTriggerEntry2.eventID = EventTriggerType.PointerDown;
            enterTriggerEntry2.callback.AddListener(OnPointerDown);
            trigger.triggers.Add(enterTriggerEntry2);
            EventTrigger.Entry enterTriggerEntry3 = new EventTrigger.Entry();
            enterTriggerEntry3.eventID = EventTriggerType.PointerUp;
            enterTriggerEntry3.callback.AddListener(OnPointUp);
            trigger.triggers.Add(enterTriggerEntry3);
        }
        else
        {
            arrows.gameObject.SetActive(false);
            touchArea.gameObject.SetActive(false);
            powerSlider.gameObject.SetActive(false);
        }
        shooter.StateMachine.StartPlayerStateMachine();
        rapidBulrEffect.enabled=false;
        Vector2 ballXZPos=new Vector2(ball.transform.position.x,ball.transform.position.z);
        // Both posts are flattened onto the XZ plane with their x values negated. The right post
        // reuses the left post's z, so both lie on one line across the goal.
        Vector2 leftFoot=new Vector2(-goal.MinEdge.ToUnityVector3().x,goal.MinEdge.ToUnityVector3().z);
        Vector2 rightFoot=new Vector2(-goal.MaxEdge.ToUnityVector3().x,leftFoot.y);
        
        Vector2 balltoLeft=leftFoot-ballXZPos;
        Vector2 balltoRight=rightFoot-ballXZPos;
        
        // (0,1) is +z in the XZ plane, and both post angles are measured from it.
        Vector2 basedVector=new Vector2(0,1);

        var tiredValueMax = Player.GetShooterConfig<float>("Global_TiredValueMax");
        
        var arrowExtraRotationMax=Player.GetShooterConfig<float>("Global_ArrowSwingExAngleMax");
        
        var currrentTiredValue = Singleton<DataCenter>.Instance.MyTiredValue;
        
        // The extra swing grows linearly with tiredness. For example, a tiredness of 50 out of a
        // max of 100 with a max extra of 10 adds 5 degrees beyond each post.
        var extraRation = (currrentTiredValue / tiredValueMax) * arrowExtraRotationMax;
       
        // Vector2.Angle is unsigned, 0 to 180, so the sign of the post's x relative to the ball
        // chooses the side. For example, with the ball at x 0 and a post at x -3 and 11 ahead, the
        // angle is about 15.3, giving LeftAngle of about -15.3 minus the extra.
        LeftAngle=Vector2.Angle(balltoLeft,basedVector)*Mathf.Sign(leftFoot.x-ball.transform.position.x)-extraRation;
        RightAngle=Vector2.Angle(balltoRight,basedVector)*Mathf.Sign(rightFoot.x-ball.transform.position.x)+extraRation;
        
        if (myPlayer.IsShooter)
        {
            // SwingArrow waits one frame before it parents the camera and starts the swing.
            StartCoroutine(SwingArrow());
        }

        if (myPlayer.IsShooter)
        {
            powerVal = handle.transform.Find("powerVal").GetComponent<UnityEngine.UI.Text>();
            powerVal.gameObject.SetActive(false);
            powerSlider.enabled = false;
            // A zero-scaled background marks the slider as not yet armed. Endrag_OnEndDragEvent
            // ignores drags until OnClickKick sets the scale to one.
            powerSliderBg.localScale = Vector3.zero;
            haveNotifyPowerChanged = false;
            handle.onClick.AddListener(OnClickKick);
            endrag = powerSlider.GetComponent<EndDragCallBack>();
            powerSlider.value = 0f;

            powerSlider.gameObject.SetActive(true);
            // Removing the handler before adding it keeps exactly one subscription, even though
            // this block runs every round on the same EndDragCallBack.
            endrag.OnEndDragEvent -= Endrag_OnEndDragEvent;
            endrag.OnEndDragEvent += Endrag_OnEndDragEvent;
        }        
        
        // Added every round and removed in OnLeave, so each round holds one subscription.
        GameConfigurations.Instance.OnMyConfigChanged += InstanceOnMyConfigChanged;
        RefreshHighBall();
        
        // The arrow is zeroed here and then given a random angle by SwingArrow one frame later.
        arrows.transform.rotation=Quaternion.Euler(Vector3.zero);
        cacheFlag=true;
        // Setting the property, not the field, shows the countdown mask on the side that is
        // shooting.
        NeedCountDown = true;
    }

    /// <summary>
    /// Sends MsgShootBeginAjustPower only on the first value change of a round. The flag is cleared
    /// in Intial and OnLeave.
    /// </summary>
    private void OnPowerValChanged(float arg0)
    {
        if (haveNotifyPowerChanged)
            return;
        var notifyMsg = new ClientInnerMsg(OPCODE_GAME.MsgShootBeginAjustPower);
        Singleton<MessageDispatcher>.Instance.DispatchMessage(notifyMsg);
        haveNotifyPowerChanged = true;
    }

    public Vector3 GetHandlePos()
    {
        return handle.transform.position;
    }


    /// <summary>
    /// Called when the slider drag ends. It does nothing until OnClickKick has armed the slider,
    /// and nothing after the first kick. The slider value becomes the speed factor passed to Kick,
    /// together with the touch point and spin that CalDir worked out.
    /// </summary>
    private void Endrag_OnEndDragEvent(PointerEventData obj)
    {
        if (powerSliderBg.localScale != Vector3.one)
            return;
        if (haveKick)
        {
            return;
        }
        touspeed = powerSlider.value;
        haveKick = true;
        shooter.haveOperateChance = false;
        Debug.Log("kick");
        Kick(touchPoint,touspeed,ballRotateSpeed);
        powerSlider.enabled = false;
        powerVal.gameObject.SetActive(true);
        // The label shows ball.TouchFactorToSpeed for the slider value under the current speed
        // cap, scaled by 36, with one decimal and the unit string appended.
        powerVal.text = (ball.TouchFactorToSpeed(powerSlider.value, maxSpeedFactor) * 36).ToString("f1") + powerSliderUint;
    }

    /// <summary>
    /// The first tap on the handle arms the slider and freezes the arrow. Later taps return early
    /// because the slider is already enabled.
    /// </summary>
    private void OnClickKick()
    {
        if (powerSlider.enabled)
        {
            return;
        }
        kickBg.gameObject.SetActive(false);
        powerSlider.enabled = true;
        powerSliderBg.localScale = Vector3.one;
        PauseRotateArrow();
        var arrowPauseMsg = new ClientInnerMsg(OPCODE_GAME.MsgArrowPaused);
        Singleton<MessageDispatcher>.Instance.DispatchMessage(arrowPauseMsg);
    }

    /// <summary>
    /// Replaces the close-up ball with a clone of the current ball model under the high-poly
    /// camera, placed at the pin's local position. It then measures the clone's screen centre and
    /// screen radius, which TouchHolyBall and CalDir use. It runs in Intial and again on
    /// MsgBallModelChanged.
    /// </summary>
    private void RefreshHighBall()
    {
        Camera highPolyCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.HighPolyCamera);
        if(highPolyBall !=null)
            DestroyImmediate(highPolyBall.gameObject);
        var model = ball.GetModel(); 
        highPolyBall = GameObject.Instantiate(model,highPolyCamera.transform);
        var pos = highPolyCamera.transform.Find("ball_highpolyPin").localPosition;
        highPolyBall.localPosition = pos;
        highPolyBall.name = "ball_highpoly";
        highPolyBall.gameObject.layer = LayerMask.NameToLayer("HighPolyCamera");
        highPolyBall.gameObject.SetActive(true);
        model.GetComponent<SphereCollider>().radius = 0.8f;

        var worldCenterPos = highPolyBall.transform.position;
        // The world radius is the renderer's x extent less a small margin. Projecting the centre
        // and a point offset by that radius gives the screen radius in pixels, for example a
        // centre at x 400 and an edge at x 300 give 100.
        var extX = highPolyBall.GetComponent<Renderer>().bounds.extents.x-0.005f;
        var rightPos = new Vector3(worldCenterPos.x -extX, worldCenterPos.y, worldCenterPos.z);
        highPolyBallScreenPoint = highPolyCamera.WorldToScreenPoint(worldCenterPos);
        var rightScreenPos = highPolyCamera.WorldToScreenPoint(rightPos);
        highPolyBallScreenRadius = Math.Abs(rightScreenPos.x - highPolyBallScreenPoint.x);
    }
    
    Vector2 highPolyBallScreenPoint;
    float highPolyBallScreenRadius;
    /// <summary>
    /// Only the ArrowSwingSpeed key is handled. The arrow is stopped and SwingArrow restarts it
    /// with the new speed, a fresh random angle and a new random direction.
    /// </summary>
    private void InstanceOnMyConfigChanged(string arg1, object arg2)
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
                break;
            }
        }
    }

    /// <summary>
    /// UnityEngine.Random.Range with ints excludes the upper bound, so it returns 0 to 9. Values 6
    /// to 9 start the swing Left and 0 to 5 start it Right, so Left is chosen 4 times in 10.
    /// </summary>
    private IEnumerator SwingArrow()
    {
        yield return null;
        float speed = Player.GetShooterConfig<float>("ArrowSwingSpeed");
        arrowMoveDirection = MoveDirection.None;
        shootCamera.transform.SetParent(shootCameraRotatePivot.transform);
        arrowMoveDirection = UnityEngine.Random.Range(0, 10) > 5 ? MoveDirection.Left : MoveDirection.Right;
        currentSwingVel = new Vector3(0, speed, 0);
        initialSwingSpeed = currentSwingVel;
        currentArrowAngleEluer = new Vector3(0, UnityEngine.Random.Range(LeftAngle, RightAngle),0);
        arrows.gameObject.SetActive(true);
        arrows.transform.rotation = Quaternion.Euler(currentArrowAngleEluer);
    }

   

    /// <summary>
    /// Does the same setup as SwingArrow but with a given direction and starting angle, clamped
    /// into [LeftAngle, RightAngle], and without the one-frame wait.
    /// </summary>
    public void SetCurrentArrowAngle(float angle,MoveDirection moveDirection)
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

    public Vector3 GetArrowRotation()
    {
        var euler =  arrows.transform.rotation.eulerAngles;
        return new Vector3(euler.x.RoundAngle(),euler.y.RoundAngle(),euler.z.RoundAngle());
    }

    public void PauseRotateArrow()
    {
        // With None, neither branch of LerpArrowAngle runs, so the arrow holds its angle until a
        // direction is set again.
        arrowMoveDirection = MoveDirection.None;
    }

    public void OnDrag(BaseEventData data)
    {
        // Drags on the slider handle are left to the slider so they do not also turn the camera.
        if (data.selectedObject != null && data.selectedObject.name == "Handle")
        {
            return;
        }
        var pointerEvent = data as PointerEventData;

        // In contact mode only hits on the close-up ball update lastTouchPoint. Dragging off the
        // ball keeps the last valid hit.
        if (startAjustAcc)
        {
            var hitKeyValue = TouchHolyBall(pointerEvent);
            if (hitKeyValue.Value.HasValue)
            {
                lastTouchPoint = hitKeyValue;
            }
        }
        else
        {
            // Horizontal drag drives yaw at one degree per 5 pixels. For example, a delta.x of 25
            // turns the target by 5 degrees, clamped into the arrow limits.
            var delatY = pointerEvent.delta.x/5;
            
            var curRotation = shootCameraRotatePivot.transform.rotation.eulerAngles;
            curRotation = new Vector3(0,curRotation.y.RoundAngle(),0);
            var newEular = new Vector3(0, (Mathf.Clamp( curRotation.y + delatY,LeftAngle,RightAngle)), 0);
            
            newRotation=Quaternion.Euler(newEular);
        }
    }

    /// <summary>
    /// 获取一个点相对于球心的方向
    /// </summary>
    public KeyValuePair<Vector3, RaycastHit?> TouchHolyBall(PointerEventData pointData,EffectID parType = EffectID.ContactPoint)
    {
        // A touch outside the ball's screen circle is pulled onto the rim along the line from the
        // centre, so every touch maps onto the ball. For example, with the centre at (400,300) and
        // radius 100, a touch at (600,300) becomes (500,300).
        var newPos=new Vector3();
        var highPolyCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.HighPolyCamera);
        if ((pointData.position - highPolyBallScreenPoint).magnitude > highPolyBallScreenRadius)
        {
            var dir = (pointData.position - highPolyBallScreenPoint).normalized;
            newPos = highPolyBallScreenPoint + dir * highPolyBallScreenRadius;
        }
        else
        {
            newPos =  pointData.position;
        }
        var ray = highPolyCamera.ScreenPointToRay(newPos);
        RaycastHit hitInfo;
        // Only a hit on the clone or its pin counts. Any other hit or a miss returns a zero key
        // with a null value.
        if (Physics.Raycast(ray, out hitInfo))
        {
            if (hitInfo.transform.name.Equals("ball_highpoly") || hitInfo.transform.name.Equals("ball_highpolyPin"))
            {
                var ballHigh = highPolyCamera.transform.Find("ball_highpoly");
                var dir = ballHigh.position - hitInfo.point;
                // The contact effect is placed at the hit, facing from the hit toward the ball's
                // centre. Simulate(0.1f) advances it by 0.1 s so it shows at once.
                currentHintPar = Effects.Instance.Play(parType, hitInfo.point,0.15f, Quaternion.LookRotation(dir),false);
                currentHintPar.Simulate(0.1f);
                return new KeyValuePair<Vector3, RaycastHit?>(ray.origin, (RaycastHit?)hitInfo);
            }
            return new KeyValuePair<Vector3, RaycastHit?>(Vector3.zero, default(RaycastHit?));
        }
        return new KeyValuePair<Vector3, RaycastHit?>(Vector3.zero, default(RaycastHit?));
    }

    private void OnPointUp(BaseEventData data)
    {       
        // A closed close-up camera means the press did not start on the ball, so a release does
        // nothing.
        var open = CameraManager.Instance.IsCameraOpen(CameraManager.CameraType.HighPolyCamera);
        if (!open)
        {
            return;
        }      
        // A touch with no valid hit ends the close-up without changing touchPoint or
        // ballRotateSpeed.
        if (!lastTouchPoint.Value.HasValue)
        {
            if (currentHintPar != null)
            {
                currentHintPar.Stop(true);
            }
            CloseBg();
            return;
        }
        StartCoroutine(CalDir(lastTouchPoint.Key,lastTouchPoint.Value.Value));
    }

    /// <summary>
    /// Replays the contact effect and waits 0.5 s before reading the hit. It then turns the hit
    /// into a touch offset, a spin rotation and a speed cap, and finally closes the close-up.
    /// </summary>
    IEnumerator CalDir(Vector3 rayOrign, RaycastHit hitpoint)
    {
        if (currentHintPar != null)
        {
            currentHintPar.Simulate(0);
            currentHintPar.Play();
        }
        var camera = CameraManager.Instance.GetCamera(CameraManager.CameraType.HighPolyCamera);
        var highPolyBall = camera.transform.Find("ball_highpoly");
        yield return new WaitForSeconds(0.5f);
        var center = highPolyBall.GetComponent<Renderer>().bounds.center;
        float touchY=0;
        Vector2 clickScreenPoint = camera.WorldToScreenPoint(hitpoint.point);
        // The offsets are the screen distance from the ball's centre divided by the screen radius,
        // so they run from -1 to 1 across the ball. For example, a hit 50 pixels above the centre
        // with a radius of 100 gives touchY 0.5.
        touchY =
            Vector2.Dot(Vector2.up,
                clickScreenPoint - highPolyBallScreenPoint)/
            highPolyBallScreenRadius;

        var touchX =
            Vector2.Dot(Vector2.right,
                clickScreenPoint - highPolyBallScreenPoint)/
            highPolyBallScreenRadius;


        touchPoint=new Vector3(touchX,touchY,0);
        // This is the rotation that turns the ray-to-hit direction onto the ray-to-centre
        // direction. It is larger the further the hit is from the centre, and Kick scales it into
        // ball spin.
        ballRotateSpeed = Quaternion.FromToRotation((hitpoint.point - rayOrign).normalized,(center - rayOrign).normalized);

        //控制速度使用
        if (touchY < 0)
        {
            // Hitting below centre lifts the ball, so the top speed is cut in proportion. Example:
            // touchY -0.5 with a factor of 0.4 gives 0.8 of full speed.
            var holdValue=Player.GetShooterConfig<float>("BallElevationAngleTooHighDampFactor");
            maxSpeedFactor = 1-Mathf.Abs(touchY)*holdValue;
        }
        else
        {
            maxSpeedFactor = 1f;
        }

        CloseBg();
    }

    private void CloseBg()
    {
        // Undoes what OnPointerDown turned on: the blur, the hidden Particles layer, the close-up
        // camera, the background and the skill-hide message. It also leaves contact mode.
        rapidBulrEffect.enabled=false;
        shootCamera.cullingMask |= 1 << LayerMask.NameToLayer("Particles");
        CameraManager.Instance.CloseCamera(CameraManager.CameraType.HighPolyCamera);
        clickBallBg.gameObject.SetActive(false);
        var msg = new SelveNo.ClientInnerMsg(OPCODE_GAME.MsgHideSkill);
        msg.Put("hide", false);
        Singleton<MessageDispatcher>.Instance.DispatchMessage(msg);
        startAjustAcc = false;
    }

    private void OnPointerDown(BaseEventData data)
    {
        // After a kick this is false, so touches on the ball no longer open the close-up.
        if (!shooter.haveOperateChance)
        {
            return;
        }
        var pointData = data as PointerEventData;
        var highPolyCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.HighPolyCamera);
        Ray ray;
        var open = CameraManager.Instance.IsCameraOpen(CameraManager.CameraType.HighPolyCamera);
        if (!open)
        {
            ray = shootCamera.ScreenPointToRay(pointData.position);
        }
        else
        {
            ray = highPolyCamera.ScreenPointToRay(pointData.position);
        }
        
        RaycastHit hitInfo;
        // The world raycast runs only while the close-up is closed. A hit on the object named
        // "ball" enters contact mode.
        if (!open && Physics.Raycast(ray, out hitInfo))
        {
            if (hitInfo.transform.name.Equals("ball"))
            {
                startAjustAcc = true;
                shootCamera.GetComponent<RapidBlurEffect>().enabled = true;
                // Clearing the Particles layer bit hides world particles behind the close-up.
                // CloseBg sets the bit again.
                shootCamera.cullingMask &= ~(1 << LayerMask.NameToLayer("Particles"));
                CameraManager.Instance.OpenCamera(CameraManager.CameraType.HighPolyCamera);
                clickBallBg.gameObject.SetActive(true);
                
                var hideMsg = new SelveNo.ClientInnerMsg(OPCODE_GAME.MsgHideSkill);
                hideMsg.Put("hide", true);
                var dataList = new List<float>();
                dataList.Add(pointData.position.x);
                dataList.Add(pointData.position.y);
                // The touch position goes into the message as a list of x then y.
                hideMsg.Put("uIClickHintPos",dataList);
                Singleton<MessageDispatcher>.Instance.DispatchMessage(hideMsg);
                // The previous hit is cleared so a stale one is not reused. The return value of
                // TouchHolyBall below is not stored, so only OnDrag fills lastTouchPoint.
                lastTouchPoint = new KeyValuePair<Vector3, RaycastHit?>(Vector3.zero, default(RaycastHit?));
                TouchHolyBall(pointData);
            }
        }
    }

    /// <summary>
    /// Kick calls this when it refuses an over-speed shot. It clears haveKick so a later drag end
    /// can kick again.
    /// </summary>
    private void ResetAllShootPara()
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
        powerFill.sprite =  powerFillSprite;
    }

    private void Kick(Vector2 touchPoint, float speedFactor,Quaternion ballRotateSpeed)
    {
        // A speed factor above 1 is refused unless CanOverSpeed is set. The refusal is announced
        // with MsgShooterOverSpeed, and no shot is sent.
        if (speedFactor > 1 && !CanOverSpeed)
        {
            var overSpeedMsg = new ClientInnerMsg(OPCODE_GAME.MsgShooterOverSpeed);
            Singleton<MessageDispatcher>.Instance.DispatchMessage(overSpeedMsg);
            ResetAllShootPara();
            return;
        }
        arrowMoveDirection = MoveDirection.None;
        shooter.haveOperateChance = false;
        ballShooted = true;
        myPlayer.ShootStrength = speedFactor;
        
        var maxBallSpeed = Player.GetShooterConfig<float>("Att_BallSpeed_Max");
        // The configured top speed is scaled by the cap from CalDir before it is written onto the
        // shooter. For example, a max of 30 with a factor of 0.8 becomes 24.
        maxBallSpeed *= maxSpeedFactor;
        Player.GetShooter().SetConfig("Att_BallSpeed_Max", maxBallSpeed);
        
        // The shot parameters come from the touch point, the speed factor and the arrow's current
        // forward direction.
        var p = shooter.CalShootParas(touchPoint, speedFactor, arrows.transform.forward);
        keeper.haveOperateChance = true;
        var msg = new SelveNo.SyncShootingCmdMsg();
        msg.Failed = false;
        msg.BallParams = p;
        msg.BallParams.IsSpoonBall = p.IsSpoonBall;
        Singleton<Game>.Instance.SendExternalMsg(msg);
        Debug.Log("send shoot paras");
        var maxInit=Player.GetShooterConfig<float>("Att_BallSpeed_Max");
        var tiredValueLeapFactor=Player.GetShooterConfig<float>("TiredValueLeapFactor");
        // Tiredness grows with the shot's share of top speed. For example, a speed of 20 against a
        // max of 40 with a factor of 10 adds 5.
        Singleton<DataCenter>.Instance.MyTiredValue += ball.m_initSpeed.Speed/maxInit*tiredValueLeapFactor;    

        var maxBallRotateSpeed = Player.GetShooterConfig<float>("MaxBallSpeed_CurvCtrl");
        var ballRealSpeed = ball.m_initSpeed.Speed;
        // The spin cap scales with ball speed as BallMaxRotateSpeed times the real speed divided
        // by MaxBallSpeed_CurvCtrl.
        var fixedMaxBallRotateSpeed =
            Player.GetShooterConfig<float>("BallMaxRotateSpeed")*ballRealSpeed/maxBallRotateSpeed;
        // Each angle of ballRotateSpeed, after RoundAngle, is taken as a share of 180 degrees. For
        // example, a cap of 10 and an x angle of 9 give an x spin of 0.5.
        var ballRotateX = ballRotateSpeed.eulerAngles.x.RoundAngle()/180*fixedMaxBallRotateSpeed;
        var ballRotateY = ballRotateSpeed.eulerAngles.y.RoundAngle()/180*fixedMaxBallRotateSpeed;
        var ballRotateZ = 0;
        ballRotateSpeed = Quaternion.Euler(ballRotateX, ballRotateY, ballRotateZ);
        ball.SetRotateSpeed(ballRotateSpeed.ToMyRotation());

        // Moving the camera off the pivot stops the drag-driven yaw from affecting it once the
        // ball is in flight.
        shootCamera.transform.SetParent(CameraManager.Instance.transform.Find("DummyShootCamera"));
        CameraManager.Instance.ShooterCameraFreedom = true;
    }

    /// <summary>
    /// The order of steps matters: the state machine and the ball advance first, so the result
    /// check sees this tick's result before the countdown and the arrow update.
    /// </summary>
    public override void OnFixedUpdate(uint deltaTime)
    {
        base.OnFixedUpdate(deltaTime);
        shooter = GetShooter();
        shooter.StateMachine.OnFixedUpdate(deltaTime);
        ball.OnFixedUpdate(deltaTime);
        // A change of BallResult from the previous tick, with a known ball state and keeper
        // parameters present, starts one ShooterSendResult. lastResult is updated every tick, so
        // each change fires only once.
        if (ball.BallState != BallState.Unkown)
        {
            if (ball.BallResult != lastResult)
            {
                if (keeper.HasGKeepingParams())
                {
                    StartCoroutine(ShooterSendResult());
                }
            }
        }
        lastResult = ball.BallResult;
        CountDown(deltaTime);
        LerpArrowAngle(deltaTime);
        
    }

    /// <summary>
    /// deltaTime is divided by Constants.SecondToMs to give a step time, and the yaw moves by speed
    /// times that step. For example, a step of 0.02 at a speed of 30 moves the arrow 0.6 degrees.
    /// </summary>
    private void LerpArrowAngle(uint deltaTime)
    {
        if (arrowMoveDirection == MoveDirection.Left)
        {
            var time = (float)deltaTime/Constants.SecondToMs;
            var lerp = currentSwingVel * time;
            currentArrowAngleEluer -= lerp;
            currentArrowAngleEluer = new Vector3(0, Mathf.Clamp(currentArrowAngleEluer.y, LeftAngle, RightAngle), 0);
            arrows.transform.rotation = Quaternion.Euler(currentArrowAngleEluer);
            // Coming within 1 degree of the bound flips the direction and restores the start
            // speed. Because of the clamp, the bound is always reached.
            if(Math.Abs(currentArrowAngleEluer.y -LeftAngle)<1)
            {
                arrowMoveDirection = MoveDirection.Right;
                currentSwingVel = initialSwingSpeed;
            }
        }

        // This is a separate if, not an else, so on a tick where the Left branch flips to Right
        // the Right branch also runs.
        if (arrowMoveDirection == MoveDirection.Right)
        {
            var time = (float)deltaTime/Constants.SecondToMs;
            var lerp = currentSwingVel * time;
            currentArrowAngleEluer += lerp;
            currentArrowAngleEluer = new Vector3(0, Mathf.Clamp(currentArrowAngleEluer.y, LeftAngle, RightAngle), 0);
            arrows.transform.rotation = Quaternion.Euler(currentArrowAngleEluer);
            
            if(Math.Abs(currentArrowAngleEluer.y -RightAngle)<1)
            {
                arrowMoveDirection = MoveDirection.Left;
                currentSwingVel = initialSwingSpeed;
            }
        }
    }

    private void CountDown(uint deltatime)
    {
        if (!NeedCountDown)
        {
            return;
        }

        // The remaining time is clamped into [0, operateAllTime]. Its share of the total drives
        // the mask progress, for example 6 of 15 seconds left gives 0.4.
        var restTime = Mathf.Clamp(operateAllTime- haveOperatedTime, 0, operateAllTime);
        var restTimeForSlider = restTime/operateAllTime;

        if (!ballShooted)
        {
            if (myPlayer.IsShooting)
            {
                myHeadSculpture.SetMaskProgress(restTimeForSlider);
                // The cast truncates, so text appears only below 5 seconds. For example, 4.7
                // seconds left shows "4".
                if ((int) restTime < 5)
                {
                    myHeadSculpture.SetMaskText(((int) restTime).ToString());
                }
                else
                {
                    myHeadSculpture.SetMaskText(string.Empty);
                }
                oppHeadSculpture.IsMask(false);
            }
            else
            {
                oppHeadSculpture.SetMaskProgress(restTimeForSlider);
                if ((int) restTime < 5)
                {
                    oppHeadSculpture.SetMaskText(((int) restTime).ToString());
                }
                else
                {
                    oppHeadSculpture.SetMaskText(string.Empty);
                }
                myHeadSculpture.IsMask(false);
            }
            // This case stays true on every tick until ballShooted is set. AutoClumsyKick sets it,
            // so the automatic kick happens once.
            if (restTime == 0)
            {
                if (myPlayer.IsShooting)
                {
                    if (countDownBling != null)
                    {
                        countDownBling.Kill();
                        countDownBling = null;
                    }
                }
                // The kick is made by the shooter, or by the keeper when the opponent is offline.
                if ((myPlayer.IsShooter) || (myPlayer.IsKeeper && (oppPlayer.IsOnline == false)))
                {
                    AutoClumsyKick();
                }
            }

            // The check runs every tick while the whole seconds read 3. The null test makes sure
            // only one yoyo tween is created.
            if ((int) restTime == 3)
            {
                if (countDownBling == null)
                {
                    if (myPlayer.IsShooting)
                    {
                        var highPolyMask=myHeadSculpture.GetMask();
                        countDownBling = highPolyMask.DOBlendableColor(Color.red,0.5f).SetLoops(-1, LoopType.Yoyo); //设置为"来回"变色循环
                    }
                    else
                    {
                        var oppMask = oppHeadSculpture.GetMask();
                        countDownBling = oppMask.DOBlendableColor(Color.red,0.3f).SetLoops(-1, LoopType.Yoyo); 
                    }
                    
                }
            }

            // The elapsed time advances only while the ball has not been shot.
            haveOperatedTime += (float)deltatime /Constants.SecondToMs;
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
    /// The setter shows the mask only on the side that is shooting. Before Intial has found the
    /// sculptures, it stores the value and skips the masks.
    /// </summary>
    public bool NeedCountDown
    {
        get { return needCountDown; }
        set
        {
            needCountDown = value;
            if (null == oppHeadSculpture || null==myHeadSculpture)
                return;
            if (false == needCountDown)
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
    /// This is the backing field for NeedCountDown. OnLeave assigns it directly, so the masks are
    /// not toggled there.
    /// </summary>
    private bool needCountDown=true;
    public override void OnRenderUpdate()
    {
        if (null != shootCameraRotatePivot

            && newRotation != null)
        {     
            // Each render update covers 10% of the remaining yaw gap, so the camera eases toward
            // the drag target and stops short of it in ever smaller steps.
            shootCameraRotatePivot.transform.rotation = Quaternion.Lerp(shootCameraRotatePivot.transform.rotation, newRotation.Value, 0.1f);
        }
    }

    /// <summary>
    /// 自动抽射
    /// </summary>
    private void AutoClumsyKick()
    {
        // Kicks automatically when time runs out, from the centre at half speed with a fixed 30
        // degree rotation. The 0.5 factor passes Kick's over-speed check. It then sets
        // ShootStrength to -1, the same value ReciveMessage uses for a shot synced after the time
        // limit.
        CloseBg();
        Kick(Vector2.zero,0.5f,Quaternion.Euler(30,0,0));
        shooter.ShootStrength = -1f;
        ballShooted = true;
        keeper.haveOperateChance = true;
    }

    private IEnumerator ShooterSendResult()
    {
        // Only the shooter's client reports the result. It polls once per frame until the keeper's
        // chance is used up, and in LocalTest it clears that chance itself.
        Player keeper = GetKeeper();
        Player shooter = GetShooter();
        if (shooter.IsMyPlayer() == false)
        {
            yield break;
        }
        while (keeper.haveOperateChance)
        {
            Debug.Log("wait keeping paras");
            if (Constants.LocalTest)
            {
                keeper.haveOperateChance = false;
            }
            yield return null;
        }
        var responseMsg = new SelveNo.ShootingResultMsg();
        responseMsg.IsGoal = ball.BallResult == BallResult.Goal;
        Debug.Log("is goal:"+responseMsg.IsGoal);
       Singleton<Game>.Instance.SendExternalMsg(responseMsg);
    }

    public override void ReciveMessage(IMessage message)
    {
        base.ReciveMessage(message);
        switch (message.OpCode())
        {
            case OPCODE_GAME.OpSyncShootingCmd:
            {
                keeper.haveOperateChance = true;
                Debug.Log("receive sync shoot cmd");              
                var msg = message as SyncShootingCmdMsg;
                // A shot synced at or after the time limit, in milliseconds, is marked with
                // ShootStrength -1.
                if (msg.DeltaTimeBaseRound >= operateAllTime * Constants.SecondToMs)
                {
                    shooter.ShootStrength = -1;
                } 
                var ballDir = new Vector3(msg.BallParams.Direction[0], msg.BallParams.Direction[1],
                    msg.BallParams.Direction[2]);
                var ballRotateSpeed = msg.BallParams.RotSpeed;

                var maxAccX = Player.GetShooterConfig<float>("MaxHorRightAcc");
                var maxAccZ = Player.GetShooterConfig<float>("MaxHorLeftAcc");
                var fixedMaxBallAccSpeed = 0f;
                // The larger of the two horizontal acceleration limits, scaled by 1000, is the
                // normaliser for RotSpeed.
                if (maxAccZ > maxAccX)
                {
                    fixedMaxBallAccSpeed = maxAccZ*1000;
                }
                else
                {
                    fixedMaxBallAccSpeed = maxAccX*1000;
                }
                // The ball direction's components are reordered as (-y, z, x), and the first one
                // is then dropped before the angle from forward is taken.
                var touchDir = new Vector3(-ballDir.y, ballDir.z, ballDir.x);
                touchDir = new Vector3(0,touchDir.y,touchDir.z);

                // The spin around y is RotSpeed as a share of the normaliser, times 15. For
                // example, 500 against 1000 gives 7.5.
                var ballRotateX = ballRotateSpeed/fixedMaxBallAccSpeed*15;
                // Vector3.Angle is 0 to 180, and the dot sign makes it negative past 90. Below
                // minElevation it becomes (min - angle)/min*15, for example 10 and 5 give 7.5.
                // Otherwise it becomes -angle/max*15, for example 30 of 60 gives -7.5.
                var ballRotateY = Vector3.Angle(touchDir,Vector3.forward)*Mathf.Sign(Vector3.Dot(touchDir,Vector3.forward));
                var minElevation = Player.GetShooterConfig<float>("minElevationAngle");
                var maxElevation = Player.GetShooterConfig<float>("maxElevationAngle");
                if (ballRotateY < minElevation)
                {
                    ballRotateY = (minElevation - ballRotateY)/minElevation*15;
                }
                else
                {
                    ballRotateY = ballRotateY/maxElevation*15;
                    ballRotateY = -ballRotateY;
                }
                var ballRotateZ = 0;

                // The elevation-derived value is used as the x term and the RotSpeed-derived value
                // as the y term of the Euler rotation.
                var rote = Quaternion.Euler(ballRotateY, ballRotateX, ballRotateZ);
                var x = rote.eulerAngles.x.RoundAngle();
                var y = rote.eulerAngles.y.RoundAngle();
                var z = 0;
                var newRotateSpeed = Quaternion.Euler(x, y, z);
                Ball.GetBall().SetRotateSpeed(newRotateSpeed.ToMyRotation());

                // Replays the synced shot on this client from the received parameters.
                shooter.Shoot(msg.BallParams);
                ballShooted = true;
                Debug.Log("sync shoot time:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                // A robot opponent has no client of its own, so its tiredness is raised here with
                // the same formula Kick uses.
                if (oppPlayer.IsRobot)
                {
                    var value = Player.GetShooterConfig<float>("Att_BallSpeed_Max");
                    var tiredValueLeapFactor = Player.GetShooterConfig<float>("TiredValueLeapFactor");
                    Singleton<DataCenter>.Instance.OppTiredValue += ball.m_initSpeed.Speed/value*tiredValueLeapFactor;
                }
                break;
            }
            case OPCODE_GAME.OpRoundFinished:
            {
                // Only the shooter shows Goal or OhNo, based on this client's ball result. Both
                // sides then switch to the result view after the delay.
                var iAmShooter = shooter.IsMyPlayer();
                var finishedMsg = message as RoundFinishedMsg;
                if (iAmShooter)
                {
                    if (finishedMsg != null)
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
                }

                StartCoroutine(GoToRoundResultView());
                break;
            }
            case OPCODE_GAME.MsgBallShooted:
                {
                    arrows.gameObject.SetActive(false);
                    break;
                }
            case OPCODE_GAME.MsgShootReplay:
                {
                    var msg = message as ClientInnerMsg;
                    var isReplay = msg.Get<bool>("replay");

                    if (isReplay)
                    {

                    }
                    break;
                }
            case OPCODE_GAME.MsgBallModelChanged:
                RefreshHighBall();
                break;
        }
    }
    private IEnumerator GoToRoundResultView()
    {
        // STResultDelay is read as an int and divided by Constants.SecondToMs before the wait.
        var waitSecond = Player.GetShooterConfig<int>("STResultDelay")/Constants.SecondToMs;
        yield return new WaitForSeconds(waitSecond);
        Singleton<ViewManager>.Instance.SwitchView(ViewID.RoundResultView);
    }


    /// <summary>
    /// Reverses Intial. It returns the camera to DummyShootCamera, destroys the pivot, clone and
    /// triggers, stops the state machine, unsubscribes from config changes and kills the blink. The
    /// per-round fields go back to their starting values, and operateAllTime is read again from
    /// config.
    /// </summary>
    public override void OnLeave()
    {
        base.OnLeave();
        if (powerSlider != null)
        {
            powerSlider.gameObject.SetActive(false);
        }
        shootCamera.transform.SetParent(CameraManager.Instance.transform.Find("DummyShootCamera"));
        if (null != shootCameraRotatePivot)
        {
            Destroy(shootCameraRotatePivot);
        }
        arrowMoveDirection=MoveDirection.None;
        
        shooter.StateMachine.Stop();
        GameConfigurations.Instance.OnMyConfigChanged -= InstanceOnMyConfigChanged;

        if (highPolyBall != null)
        {
            Destroy(highPolyBall.gameObject);
        }
        trigger.triggers.Clear();
        Destroy(trigger);
        touchTrigger.triggers.Clear();
        Destroy(touchTrigger);
        if (countDownBling != null)
        {
            countDownBling.Kill();
        }

        currentArrowAngleEluer = Vector3.zero;
        currentSwingVel = new Vector3(0, 2, 0);           //瞄准线的角速度（最后用来旋转足球的角速度）
        operateTime = 0;
        startY = -1;
        startTouchTime = -1;
        endY = -1;
        touspeed = 0;
        preTouchy = -1;

        // This stays false until the next Intial sets it true again.
        CanOverSpeed = false;
        slide = false;
        touchStartTime = null;
        slideTime = 0;
        operateAllTime = Player.GetShooterConfig<float>("ShooterOperateAllTime");
        haveOperatedTime = 0;
        ballShooted = false;
        lastResult = BallResult.Unknow;

        touchPoint = Vector3.zero;
        ballRotateSpeed = Quaternion.Euler(-10,0,0);
        maxSpeedFactor = 1f;
        initialSwingSpeed = Vector3.zero;
        startAjustAcc = false;
        shootCameraNewPos = Vector3.zero;
        haveKick = false;
        newRotation = null;
        currentHintPar = null;
        // Assigned directly, so the setter's mask toggling does not run here. The next Intial sets
        // the property and restores the masks.
        needCountDown = true;
        var mask=myHeadSculpture.GetMask();
        mask.color=new Color(0,0,0,180);
        haveNotifyPowerChanged = false;
        var mask2 = oppHeadSculpture.GetMask();
        mask2.color=new Color(0,0,0,180);
    }
}
