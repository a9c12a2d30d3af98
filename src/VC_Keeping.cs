/*
 * Runs the goalkeeper's side of a penalty round: it sets up the keeper, camera and on-screen
 * arrows, turns arrow presses into sideways step messages and touch swipes into a dive, and
 * reports the round's outcome. Arrow presses only send messages; the keeper actually steps when a
 * SyncMovingCmdMsg arrives in ReciveMessage, which sets countFrame and a direction flag that
 * KeeperMove then spends one fixed tick at a time. OnRenderUpdate records a swipe into gesture and
 * raises getDiveEvent, and the next OnFixedUpdate turns it into a dive. HaveDived, set by the
 * first keeping message received, blocks further stepping and keeping messages until OnLeave
 * resets the round state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using SelveNo;
using RALVITIA;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class VC_Keeping : VC_Fight
{
    Transform result;
    Player keeper;
    Camera keeperCamer;
    float keeperMoveSpeed;
    float keeperMoveStep;
    Button leftArrow, rightArrow;
    /// <summary>
    /// Lateral limits for the keeper's y position, set in Intial as the goalkeeper dummy's y plus
    /// or minus the configured half width.
    /// </summary>
    float minKeeperY;
    float maxKeeperY;
    /// <summary>
    /// Set by the first SyncGKeepingCmdMsg received; after that, step sending, step messages,
    /// KeeperMove and later keeping messages are all ignored.
    /// </summary>
    public bool HaveDived = false;
    /// <summary>
    /// How many fixed ticks one step lasts, derived in CalMoveFrame; 0 when speed or step size is
    /// unconfigured.
    /// </summary>
    int keepOnceStepNeedFrame;
    GameObject text_out;
    bool pressLeft;
    bool pressRight;
    bool isMoving;
    /// <summary>
    /// True while an arrow is held down; OnRenderUpdate then discards any swipe so arrow taps never
    /// become dives.
    /// </summary>
    bool isAjustArrow;
    /// <summary>
    /// Remaining ticks of the current step: -1 means idle, a positive value means moving, and 0
    /// means the step just ended and KeeperMove must apply tiredness and stop.
    /// </summary>
    int countFrame = -1;
    /// <summary>
    /// Ball result seen on the previous fixed tick, so the result messages go out once per change
    /// instead of every tick.
    /// </summary>
    BallResult lastResult;
    bool slide;
    /// <summary>
    /// Screen positions sampled during the current swipe; cleared when a new touch begins.
    /// </summary>
    List<Vector2> gesture = new List<Vector2>();
    public bool getDiveEvent = false;
    /// <summary>
    /// Lets the arrow buttons and Result transform be looked up once and reused on later rounds.
    /// </summary>
    bool cacheFlag = false;
    /// <summary>
    /// Stops CalMoveFrame from showing the arrows again after a swipe has hidden them this round.
    /// </summary>
    bool arrowsHiddenBySwipe = false;
    public override void Intial(params object[] paras)
    {
        base.Intial();
        getDiveEvent = false;
        arrowsHiddenBySwipe = false;

        keeper = GetKeeper();

        // Arrows are cached before CalMoveFrame runs below, because its zero-config branch uses
        // them.
        if (!cacheFlag)
        {
            leftArrow = transform.FindChildRecursive("LeftArrow").GetComponent<Button>();
            rightArrow = transform.FindChildRecursive("RightArrow").GetComponent<Button>();

            result = transform.Find("Result");
        }

        keeperCamer = CameraManager.Instance.GetCamera(CameraManager.CameraType.KeeperCamera);
        var keeperMoveHalfWidth = Player.GetKeeperConfig<float>("KeeperMoveMaxOffset");
        var leftPos = Dummys.Instance.GetDummyTransform(Dummys.DummyType.DummyGK).position.ToMyVector3();
        // For example, a dummy at y = 0 with a half width of 2 lets the keeper move between -2 and
        // 2.
        minKeeperY = leftPos.y - keeperMoveHalfWidth;
        maxKeeperY = leftPos.y + keeperMoveHalfWidth;
        if (keeper.IsMyPlayer())
            CameraManager.Instance.SwitchCamera(CameraManager.CameraType.KeeperCamera);

        if (keeper.IsMyPlayer() && !Game.Instance.IsBeginner)
        {
            leftArrow.gameObject.SetActive(true);
            rightArrow.gameObject.SetActive(true);
            // A pointer-down and a pointer-up entry are added to the arrows' triggers each time
            // this branch runs. Entries left from earlier rounds are cleared first.
            var leftTrigger = leftArrow.GetComponent<EventTrigger>();
            leftTrigger.triggers.Clear();
            var down = new EventTrigger.Entry();
            down.eventID = EventTriggerType.PointerDown;
            down.callback.AddListener(OnLeftArrowDown);

            leftTrigger.triggers.Add(down);

            var up = new EventTrigger.Entry();
            up.eventID = EventTriggerType.PointerUp;
            up.callback.AddListener(OnLeftArrowUp);

            leftTrigger.triggers.Add(up);

            var rightTrigger = rightArrow.GetComponent<EventTrigger>();
            rightTrigger.triggers.Clear();
            var rDown = new EventTrigger.Entry();
            rDown.eventID = EventTriggerType.PointerDown;
            rDown.callback.AddListener(OnRightArrowDown);

            rightTrigger.triggers.Add(rDown);

            var rUp = new EventTrigger.Entry();
            rUp.eventID = EventTriggerType.PointerUp;
            rUp.callback.AddListener(OnRightArrowPointUp);

            rightTrigger.triggers.Add(rUp);
        }
        else
        {
            leftArrow.gameObject.SetActive(false);
            rightArrow.gameObject.SetActive(false);
        }

        // Cleared here at round start, so swipe input in OnRenderUpdate stays ignored until the
        // flag is set elsewhere.
        keeper.haveOperateChance = false;

        if (keeper.IsMyPlayer())
            keeper.OnKeeping = KeepingView_OnKeeping;

        keeper.StateMachine.StartPlayerStateMachine();

        CalMoveFrame();

        // Subscribed on every Intial and removed in OnLeave, so each round holds one subscription.
        GameConfigurations.Instance.OnMyConfigChanged += InstanceOnMyConfigChanged;
        cacheFlag = true;
    }
    /// <summary>
    /// Converts step size and speed into a tick count. For example, step 1.0, speed 5 and a frame
    /// length of 0.02 give 1.0 / (5 × 0.02) = 10 ticks per step.
    /// </summary>
    void CalMoveFrame()
    {
        keeperMoveSpeed = Player.GetKeeperConfig<float>("KeeperMoveSpeed");
        keeperMoveStep = Player.GetKeeperConfig<float>("KeeperMoveStep");
        // A zero in either value would make the division meaningless, so stepping is disabled and
        // the arrows are hidden instead.
        if (keeperMoveSpeed != 0f && keeperMoveStep != 0f)
        {
            keepOnceStepNeedFrame = Mathf.RoundToInt(keeperMoveStep
                                                     /
                                                     (keeperMoveSpeed * RALVITIA.Application.Instance.FrameLength));

            if (myPlayer.IsKeeper && !Game.Instance.IsBeginner && !arrowsHiddenBySwipe)
            {
                leftArrow = transform.FindChildRecursive("LeftArrow").GetComponent<Button>();
                rightArrow = transform.FindChildRecursive("RightArrow").GetComponent<Button>();
                leftArrow.gameObject.SetActive(true);
                rightArrow.gameObject.SetActive(true);
            }
        }
        else
        {
            keepOnceStepNeedFrame = 0;
            leftArrow.gameObject.SetActive(false);
            rightArrow.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Only a speed change recomputes the tick count; other keys, including a step size change, are
    /// ignored.
    /// </summary>
    void InstanceOnMyConfigChanged(string arg1, object arg2)
    {
        switch (arg1)
        {
            case "KeeperMoveSpeed":
                CalMoveFrame();
                break;
        }
    }



    /// <summary>
    /// Releasing an arrow only re-enables swipe input; a step already started still runs for its
    /// full count of ticks.
    /// </summary>
    void OnRightArrowPointUp(BaseEventData arg0)
    {
        isAjustArrow = false;
    }

    void OnLeftArrowUp(BaseEventData arg0)
    {
        isAjustArrow = false;
    }

    /// <summary>
    /// While a step is running a second press sends nothing, so steps never overlap.
    /// </summary>
    void OnRightArrowDown(BaseEventData arg0)
    {
        isAjustArrow = true;
        if (isMoving)
        {
            return;
        }
        SyncMove(SyncMovingCmdMsg.Types.Direction.Right);
    }

    /// <summary>
    /// Sends a one-step request with the keeper's current position; nothing moves here, since
    /// motion begins when the matching message is handled in ReciveMessage.
    /// </summary>
    void SyncMove(SyncMovingCmdMsg.Types.Direction moveDirection)
    {
        if (HaveDived) return;

        var syncMoveMsg = new SyncMovingCmdMsg();
        syncMoveMsg.Direction = moveDirection;
        var nowKeeperPos = keeper.GetPosition();
        syncMoveMsg.StepCount = 1;
        syncMoveMsg.NowKeeperPos = new MsgVector3 { X = nowKeeperPos.x, Y = nowKeeperPos.y, Z = nowKeeperPos.z };
        Game.Instance.SendExternalMsg(syncMoveMsg);
    }

    /// <summary>
    /// A StepCount of 0 tells receivers to snap to the sent position and stop; the direction is
    /// left at its default.
    /// </summary>
    void SyncStop()
    {
        var syncMoveMsg = new SyncMovingCmdMsg();
        var nowKeeperPos = keeper.GetPosition();
        syncMoveMsg.StepCount = 0;
        syncMoveMsg.NowKeeperPos = new MsgVector3 { X = nowKeeperPos.x, Y = nowKeeperPos.y, Z = nowKeeperPos.z };
        Game.Instance.SendExternalMsg(syncMoveMsg);
    }

    void OnLeftArrowDown(BaseEventData arg0)
    {
        isAjustArrow = true;
        if (isMoving)
        {
            return;
        }
        SyncMove(SyncMovingCmdMsg.Types.Direction.Left);
    }

    /// <summary>
    /// Forwards the local keeper's dive parameters as a SyncGKeepingCmdMsg; the dive itself is
    /// applied in ReciveMessage when that message is received.
    /// </summary>
    void KeepingView_OnKeeping(SGKeepingParams keepingParas)
    {
        var syncMsg = new SyncGKeepingCmdMsg();
        syncMsg.KeepParams = keepingParas;
        Game.Instance.SendExternalMsg(syncMsg);
        Debug.Log("send keeping params");
    }

    public override void OnFixedUpdate(uint deltaTime)
    {
        // Movement runs before the base update and before the dive check, so the step position is
        // updated before a dive begins.
        KeeperMove();
        base.OnFixedUpdate(deltaTime);
        if (getDiveEvent)
        {
            // Swipes with fewer than two samples, or whose end lies under 0.1 from the start,
            // count as taps and are dropped without diving.
            if (gesture.Count < 2)
            {
                getDiveEvent = false;
                gesture.Clear();
                slide = false;
                return;
            }
            var dis = Vector2.Distance(gesture.Last(), gesture.First());
            if (dis < 0.1f)
            {
                getDiveEvent = false;
                gesture.Clear();
                slide = false;
                return;
            }
            if (myPlayer.IsKeeper)
            {
                // The stop message pins the other side to the keeper's position at the moment of
                // the dive.
                SyncStop();
            }
            // gesture is not cleared here; the next touch Began clears it.
            keeper.DiveByTouch(gesture);
            getDiveEvent = false;
        }

        keeper.StateMachine.OnFixedUpdate(deltaTime);
        keeper.OnFixedUpdate(deltaTime);

        // Fires once on the tick the ball leaves Ready with a new result.
        if (ball.BallState != BallState.Ready && ball.BallResult != lastResult)
        {
            // If the keeper still had a chance to act, an empty keeping message is sent.
            if (keeper.haveOperateChance)
            {
                var syncMsg = new SyncGKeepingCmdMsg();
                if (keeper.IsMyPlayer())
                {
                    Game.Instance.SendExternalMsg(syncMsg);
                    Debug.Log("send empty keeping cmd paras");
                }
            }
            var keepingResult = new KeepingResultMsg();
            keepingResult.IsGoal = ball.BallResult == BallResult.Goal;
            Debug.Log("is goal:" + keepingResult.IsGoal);
            if (keeper.IsMyPlayer())
            {
                Game.Instance.SendExternalMsg(keepingResult);
            }
        }
        lastResult = ball.BallResult;
    }

    /// <summary>
    /// Returns the keeper to idle and restarts the looping ready animation only if it is not
    /// already playing, so the clip does not restart every call.
    /// </summary>
    void StopMove()
    {
        isMoving = false;
        pressLeft = false;
        pressRight = false;
        countFrame = -1;
        if (keeper.CurrentAniName != keeper.AnimationIdToName(AnimationId.GkReady))
        {
            keeper.SetAnimationClip(AnimationId.GkReady, loop: true);
        }
    }

    /// <summary>
    /// Does nothing after a dive. For example, with countFrame 10 and speed × frame length 0.1, the
    /// keeper moves 0.1 per tick for 10 ticks, clamped to the limits; on the 11th tick countFrame
    /// is 0, tiredness is added and StopMove resets it to -1.
    /// </summary>
    void KeeperMove()
    {
        if (HaveDived) return;
        // If a step arrives while keepOnceStepNeedFrame is 0, countFrame starts at 0, so the next
        // tick applies tiredness and stops without moving.
        if (countFrame == 0)
        {
            if (keeper.IsMyPlayer())
            {
                var keeperMoveFactor = Player.GetKeeperConfig<float>("TiredValueSidestepFactor");
                DataCenter.Instance.MyTiredValue += keeperMoveFactor;
            }

            if (keeper.IsRobot)
            {
                var keeperMoveFactor = Player.GetKeeperConfig<float>("TiredValueSidestepFactor");
                DataCenter.Instance.OppTiredValue += keeperMoveFactor;
            }
            StopMove();
        }
        // Keyboard arrows only count while countFrame is positive, so a key alone never starts a
        // step.
        if ((pressLeft && countFrame > 0) || (Input.GetKey(KeyCode.LeftArrow) && countFrame > 0))
        {
            isMoving = true;
            Vector3 pos = keeper.GetPosition();
            float cacheParam = keeperMoveSpeed * RALVITIA.Application.Instance.FrameLength;
            pos = new Vector3(pos.x, Mathf.Clamp(pos.y - cacheParam, minKeeperY, maxKeeperY), 
                pos.z);
            keeper.SetPosition(pos);
            countFrame--;
        }
        if ((pressRight && countFrame > 0) || (Input.GetKey(KeyCode.RightArrow) && countFrame > 0))
        {
            isMoving = true;
            Vector3 pos = keeper.GetPosition();
            float cacheParam = keeperMoveSpeed * RALVITIA.Application.Instance.FrameLength;
            pos = new Vector3(pos.x, Mathf.Clamp(pos.y + cacheParam, minKeeperY, maxKeeperY), 
                pos.z);
            keeper.SetPosition(pos);
            countFrame--;
        }
    }

    public override void OnRenderUpdate()
    {
        base.OnRenderUpdate();

        // The shooter gets no keeper input.
        if (myPlayer.IsShooter)
        {
            return;
        }

        if (isAjustArrow)
        {
            slide = false;
            getDiveEvent = false;
            gesture?.Clear();
            return;
        }

        // A click or tap that lands on UI while no swipe is in progress is ignored, so button
        // presses do not start gestures.
        if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonUp(0))
        {
            if (IsPointerOverUIObject() && !slide)
            {
                return;
            }
        }

        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began || Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Stationary)
            {
                if (IsPointerOverUIObject() && !slide)
                {
                    return;
                }
            }
        }
        // Swipes are only recorded for the local keeper while it still has a chance to act.
        if (!keeper.haveOperateChance || !keeper.IsMyPlayer())
        {
            return;
        }

        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                slide = true;
                gesture.Clear();
                leftArrow.gameObject.SetActive(false);
                rightArrow.gameObject.SetActive(false);
                // Hiding the arrows for the rest of the round commits the player to swiping.
                arrowsHiddenBySwipe = true;
            }
        }

        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                // slide is cleared before the sampling below, so the release position itself is
                // not added; the dive is handled on the next fixed tick.
                slide = false;
                if (keeper.IsMyPlayer())
                {
                    getDiveEvent = true;
                }
            }
        }

        if (slide == true)
        {
            gesture.Add(new Vector2(Input.mousePosition.x, Input.mousePosition.y));

            ShowFingerTrail(Player.TrailRenderer, keeperCamer);
        }
    }

    public override void ReciveMessage(IMessage message)
    {
        base.ReciveMessage(message);
        switch (message.OpCode())
        {
            case OPCODE_GAME.OpSyncGkeepingCmd:
                var syncKeeperPareMsg = message as SyncGKeepingCmdMsg;
                // Only the first keeping message of the round is applied; later ones, and any that
                // fail the cast, are dropped.
                if (syncKeeperPareMsg == null || HaveDived)
                    return;

                HaveDived = true;
                keeper.DiveByParas(syncKeeperPareMsg.KeepParams);
                // Discards any pending swipe so a second dive is not started from touch input.
                getDiveEvent = false;
                break;
            case OPCODE_GAME.OpRoundFinished:
                bool isMe = keeper.IsMyPlayer();
                var rfinishedMsg = message as RoundFinishedMsg;
                if (isMe && rfinishedMsg != null)
                {
                    // Result text is chosen in order: a goal shows OhNo, a miss the ball touched
                    // the keeper on shows GreatSave, and any other miss shows Out.
                    if (rfinishedMsg.RoundRet.IsGoal)
                    {
                        GoalResultText.Show(GoalResultText.GoalResult.OhNo);
                    }
                    else
                    {
                        if (ball.CollideKeeper)
                        {
                            GoalResultText.Show(GoalResultText.GoalResult.GreatSave);
                        }
                        else
                        {
                            GoalResultText.Show(GoalResultText.GoalResult.Out);
                        }
                    }
                }
                break;
            case OPCODE_GAME.OpSyncMovingCmd:
                if (HaveDived)
                    return;
                var syncMoveCmd = message as SyncMovingCmdMsg;
                if (syncMoveCmd.StepCount == 0)
                {
                    var stopPos = syncMoveCmd.NowKeeperPos;
                    if (stopPos != null)
                        keeper.SetPosition(new Vector3(stopPos.X, stopPos.Y, stopPos.Z));
                    StopMove();
                    break;
                }
                if (syncMoveCmd.Direction == SyncMovingCmdMsg.Types.Direction.Right)
                {
                    var pot = syncMoveCmd.NowKeeperPos;
                    if (pot != null)
                        keeper.SetPosition(new Vector3(pot.X, pot.Y, pot.Z));
                    // isMoving stays false until KeeperMove moves on the first tick.
                    isMoving = false;
                    // Ticks for the step equal ticks per step times StepCount, e.g. 10 × 1 = 10.
                    countFrame = (int)(keepOnceStepNeedFrame * syncMoveCmd.StepCount);
                    pressRight = true;
                    pressLeft = false;
                    keeper.SetAnimationClip(AnimationId.GkMoveToRight, loop: true);
                }
                else
                {
                    var pot = syncMoveCmd.NowKeeperPos;
                    if (pot != null)
                        keeper.SetPosition(new Vector3(pot.X, pot.Y, pot.Z));
                    isMoving = false;
                    countFrame = (int)(keepOnceStepNeedFrame * syncMoveCmd.StepCount);
                    pressLeft = true;
                    pressRight = false;
                    keeper.SetAnimationClip(AnimationId.GkMoveToLeft, loop: true);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Unsubscribes from config changes and stops the state machine, then resets round state so the
    /// next Intial starts fresh; cacheFlag and the cached arrows are kept for reuse.
    /// </summary>
    public override void OnLeave()
    {
        base.OnLeave();

        GameConfigurations.Instance.OnMyConfigChanged -= InstanceOnMyConfigChanged;
        keeper.StateMachine.Stop();
        keeperMoveSpeed = 0;
        keeperMoveStep = 0;
        minKeeperY = 0;
        maxKeeperY = 0;
        HaveDived = false;
        keepOnceStepNeedFrame = 0;
        pressLeft = false;
        pressRight = false;
        isMoving = false;
        isAjustArrow = false;
        countFrame = -1;
        lastResult = BallResult.Unknow;
        slide = false;
        gesture = new List<Vector2>();
        getDiveEvent = false;
    }
}
