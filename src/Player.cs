/*
 * Player is the scene entity for one side of a penalty duel: either the local player or the
 * opponent, acting as shooter or as goalkeeper. Static lookups find the keeper, the shooter, "my"
 * player and the opponent through EntityManager. Config reads and writes go to the "my" or "opp"
 * set in GameConfigurations, chosen by IsMyPlayer. A touch dive runs DiveByTouch →
 * CnvTouchPointToDiveParams (raycast onto the goal plane) → GetDiveParams (launch velocity), then
 * raises OnKeeping; synced dives enter through DiveByParas. Both dive paths add to a tired value
 * in DataCenter. ApplyAttributes turns raw stats into derived config values by linear
 * interpolation.
 */
using Google.Protobuf;
using SelveNo;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Player : BasePlayer
{
    /// <summary>
    /// Role flag. IsShooter is its negation, and GetKeeper/GetShooter test it only on the local
    /// player's entity.
    /// </summary>
    public bool IsKeeper;
    /// <summary>
    /// 扑救时会发送扑球方向
    /// </summary>  
    public Action<SGKeepingParams> OnKeeping;
    [JetBrains.Annotations.CanBeNull]
    private SGKeepingParams lastKeepingParams;
    /// <summary>
    /// Debug marker shared by every Player instance. GetDiveParams creates it lazily and only when
    /// Constants.DebugMode is on.
    /// </summary>
    private static GameObject divePoint;

    [NonSerialized]
    public bool haveOperateChance = true;   // 是否可以操作(不能操作时,滑动屏幕没有效果)

    public bool IsShooter { get { return !IsKeeper; } }
    public LoadProfileMsg Profile { get; set; }
    /// <summary>
    /// Static passthrough to the trail renderer held by BasePlayer.
    /// </summary>
    public static TrailRenderer TrailRenderer { get { return BasePlayer.trailRenderer; } }
    /// <summary>
    /// 是否是机器人
    /// </summary>
    public bool IsRobot
    {
        get
        {
            // Profile is assigned in Awake, so only BasicData needs a null check here; a missing
            // BasicData counts as not a robot.
            return Profile.BasicData != null && Profile.BasicData.IsRobot;
        }
    }

    /// <summary>
    /// 该蓄力值的射门是否落在目标区域.
    /// </summary>
    /// <value><c>true</c> if is successful shoot; otherwise, <c>false</c>.</value>
    public bool IsSuccessfulShoot { get; set; }

    /// <summary>
    /// 射门蓄力值
    /// </summary>
    public float ShootStrength { get; set; }

    /// <summary>
    /// Base setup runs first. A fresh, empty profile is then assigned so IsRobot and GetPingLevel
    /// have an object to read before real profile data arrives.
    /// </summary>
    void Awake()
    {
        base.Awake();
        Profile = new LoadProfileMsg();
    }

    /// <summary>
    /// Returns whichever of shooter and keeper is not local. It returns null when either role has
    /// no entity yet.
    /// </summary>
    public static Player GetOppPlayer()
    {
        Player shooter = GetShooter();
        Player goalKeeper = GetKeeper();
        if (shooter == null || goalKeeper == null)
        {
            return null;
        }
        if (shooter.IsMyPlayer())
        {
            return goalKeeper;
        }
        return shooter;
    }

    /// <summary>
    /// Falls back to Epl5 when no profile data has been loaded.
    /// </summary>
    public E_PING_LEVEL GetPingLevel()
    {
        if (Profile == null || Profile.BasicData == null)
        {
            return E_PING_LEVEL.Epl5;
        }
        return Profile.BasicData.PingLevel;
    }

    /// <summary>
    /// Mirror of GetOppPlayer: returns the local entity among shooter and keeper, or null if either
    /// is missing.
    /// </summary>
    public static Player GetMyPlayer()
    {
        Player shooter = GetShooter();
        Player goalKeeper = GetKeeper();
        if (shooter == null || goalKeeper == null)
        {
            return null;
        }
        if (shooter.IsMyPlayer())
        {
            return shooter;
        }
        return goalKeeper;
    }

    /// <summary>
    /// Any entity that is not MyPlayer, including the opponent, reads from the opp config set.
    /// </summary>
    public T GetConfig<T>(string key)
    {
        if (IsMyPlayer())
        {
            return GameConfigurations.Instance.GetMyConfig<T>(key);
        }
        return GameConfigurations.Instance.GetOppConfig<T>(key);
    }

    /// <summary>
    /// Same routing as GetConfig: writes go to the "my" set for the local player and to the "opp"
    /// set otherwise.
    /// </summary>
    public void SetConfig(string key, object val)
    {
        if (IsMyPlayer())
        {
            GameConfigurations.Instance.SetMyConfig(key, val);
        }
        else
        {
            GameConfigurations.Instance.SetOppConfig(key, val);
        }
    }



    /// <summary>
    /// Precondition: a shooter entity must exist, because the result of GetShooter is used without
    /// a null check. The keeper helpers below have the same requirement.
    /// </summary>
    public static T GetShooterConfig<T>(string key)
    {
        return GetShooter().GetConfig<T>(key);
    }

    public static void SetShooterConfig(string key, object val)
    {
        GetShooter().SetConfig(key, val);
    }

    public static void SetKeeperConfig(string key, object val)
    {
        GetKeeper().SetConfig(key, val);
    }

    /// <summary>
    /// These four static helpers address a side directly and do not look at any player's role.
    /// </summary>
    public static void SetMyConfig(string key, object val)
    {
        GameConfigurations.Instance.SetMyConfig(key, val);
    }

    public static T GetMyConfig<T>(string key)
    {
        return GameConfigurations.Instance.GetMyConfig<T>(key);
    }
    public static void SetOppConfig(string key, object val)
    {
        GameConfigurations.Instance.SetOppConfig(key, val);
    }

    public static T GetOppConfig<T>(string key)
    {
        return GameConfigurations.Instance.GetOppConfig<T>(key);
    }

    public static T GetKeeperConfig<T>(string key)
    {
        return GetKeeper().GetConfig<T>(key);
    }

    public PushPlayerDataMsg PlayerData { get; set; }



	/// <summary>
	/// The keeper is repositioned first, which also dispatches KeeperResetedMsg, and only then is
	/// the state machine reset. ResetShooter uses the opposite order.
	/// </summary>
	public void ResetKeeper()
    {
        ResetPosAndRotation();
        StateMachine.ResetStateMachineState();
    }

    public void ResetShooter()
    {
        StateMachine.ResetStateMachineState();
        ResetPosAndRotation();
    }

    /// <summary>
    /// Launches the ball using whatever shooting parameters were set before.
    /// </summary>
    public void Shoot()
    {
        Ball.Shoot();
    }

    /// <summary>
    /// Only stores the parameters on the ball; it does not launch it, so Shoot() must be called
    /// afterwards.
    /// </summary>
    public void Shoot(SShootingParams paras)
    {
        Ball.SetShootingParams(paras);
    }

    public SGKeepingParams LastKeepingParams
    {
        get
        {
            return lastKeepingParams;
        }
    }

    /// <summary>
    /// Any clip whose name contains "WB" also attaches the ball to this player as the holding
    /// dummy.
    /// </summary>
    protected override void SetAnimationClip(string animationName, bool autoPlay)
    {
        base.SetAnimationClip(animationName, autoPlay);
        if(animationName.Contains("WB")){
            Ball.SetHoldingDummy(this);
        }
    }

    /// <summary>
    /// Applies an externally supplied dive. OnKeeping and KeeperJumpMsg fire even when keepingParas
    /// is null; only the tired-value step checks for null. GetOppPlayer must not return null here,
    /// because its result is dereferenced directly.
    /// </summary>
    public void DiveByParas(SGKeepingParams keepingParas)
    {
        if (OnKeeping != null)
        {
            OnKeeping(keepingParas);
        }
        // 拿到自己扑救参数发消息播动画
        KeeperJumpMsg kjm = new KeeperJumpMsg();
        kjm.KeepParas = keepingParas;
        kjm.Scale = 1.0f;
        Debug.Log("dive by opp sync" + keepingParas);
        MessageDispatcher.Instance.DispatchMessage(kjm);
        lastKeepingParams = keepingParas;
        haveOperateChance = false;
        // 如果对面是机器人
        // 每次扑救都会积累扑救的TiredValue
        if (GetOppPlayer().IsRobot)
        {
            if (keepingParas == null)
                return;
            // Any() only proves the list is non-empty; the indexing below needs at least three
            // entries.
            if (keepingParas.Velocity == null || !keepingParas.Velocity.Any())
                return;
            float maxSpeed = GetKeeperConfig<float>("Att_GKLeaping_Max");
            float tiredValueFactor = GetKeeperConfig<float>("TiredValueLeapFactor");
            Vector3 speed = new Vector3(keepingParas.Velocity[0],
                keepingParas.Velocity[1], keepingParas.Velocity[2]);

            DataCenter.Instance.OppTiredValue += speed.sqrMagnitude
                                                / maxSpeed / maxSpeed * tiredValueFactor;
        }
    }

    /// <summary>
    /// Converts a swipe into a dive. The points are copied and flipped to a top-left origin. The
    /// scan looks for the first point inside a box above the keeper's screen position: half-width
    /// Screen.width/4, height Screen.height/2 upward from the keeper. On 1920×1080 that box is ±480
    /// px wide and 540 px tall. The matched point and the final point become the dive's start and
    /// end.
    /// </summary>
    public void DiveByTouch(List<Vector2> ges)
    {
        if (ges != null)
        {
            // Copying the list keeps the y-flip below from changing the caller's list.
            var gestures = ges.ToList();

            List<Vector2> touchs = new List<Vector2>();
            Vector3 pos = GetKeeper().transform.position;
            Vector2 cameraPoint = (Vector2)CameraManager.Instance.GetCamera(CameraManager.CameraType.KeeperCamera).WorldToScreenPoint(pos);
            //将坐标转化成从左上角开始计数的坐标系
            cameraPoint = new Vector2(cameraPoint.x, Screen.height - cameraPoint.y);
            float modelScreenMaxY = Screen.width / 2f;
            float modelScreenMinY = Screen.height / 2f;
            for (int i = 0; i < gestures.Count; i++)
            {
                gestures[i] = new Vector2(gestures[i].x, Screen.height - gestures[i].y);
            }
            // After the loop, dis is the index of the first match, or Count-1 when nothing
            // matched. For an empty list it stays -1, which also equals Count-1.
            int dis = -1;
            foreach (Vector2 t in gestures)
            {
                dis++;
                if (Math.Abs(t.x - cameraPoint.x) <= modelScreenMaxY / 2f && t.y <= cameraPoint.y && t.y >= cameraPoint.y - modelScreenMinY)
                {
                    break;
                }
            }
            // Accepts only a match that lies before the last point. "No match" and "match on the
            // last point" are both rejected, as is an empty gesture.
            if (dis != gestures.Count - 1)
            {
                touchs.Add(new Vector2(gestures[dis].x, gestures[dis].y));
                touchs.Add(new Vector2(gestures.Last().x, gestures.Last().y));
                // The repeated fields are pre-filled (3 direction, 3 velocity, 2 touch) because
                // GetDiveParams writes them by index.
                SGKeepingParams keepingParas = new SGKeepingParams();
                keepingParas.Direction.Add(0f);
                keepingParas.Direction.Add(0f);
                keepingParas.Direction.Add(0f);
                keepingParas.Velocity.Add(0f);
                keepingParas.Velocity.Add(0f);
                keepingParas.Velocity.Add(0f);
                keepingParas.Touch.Add(0f);
                keepingParas.Touch.Add(0f);
                CnvTouchPointToDiveParams(touchs, keepingParas);
                // 如果自己是门将
                // 每次扑救都会积累扑救的TiredValue
                float maxSpeed = GetKeeperConfig<float>("Att_GKLeaping_Max");
                float tiredValueFactor = GetKeeperConfig<float>("TiredValueLeapFactor");
                Vector3 speed = new Vector3(keepingParas.Velocity[0],
                    keepingParas.Velocity[1], keepingParas.Velocity[2]);

                DataCenter.Instance.MyTiredValue += speed.sqrMagnitude
                                                    / maxSpeed / maxSpeed * tiredValueFactor;
                if (OnKeeping != null)
                {
                    OnKeeping(keepingParas);
                }
            }
            else
            {
                Debug.Log("invalid dive touchs,gesture count:" + gestures.Count);
            }
        }
    }

    #region 前端数据帮助类

    /// <summary>
    /// 是否在线
    /// </summary>
    public bool IsOnline
    {
        get
        {
            // Reads presence from DataCenter's player messages, not from Profile. A robot counts
            // as online whenever its side's message and BasicData exist.
            if (IsMyPlayer())
            {
                if (DataCenter.Instance.MyPlayerMsg == null || DataCenter.Instance.MyPlayerMsg.BasicData == null)
                {
                    return false;
                }
                if (IsRobot)
                {
                    return true;
                }
                else
                {
                    return DataCenter.Instance.MyPlayerMsg.BasicData.IsOnline;
                }

            }
            else
            {
                if (DataCenter.Instance.OppPlayerMsg == null || DataCenter.Instance.OppPlayerMsg.BasicData == null)
                {
                    return false;
                }
                if (IsRobot)
                {
                    return true;
                }
                else
                {
                    return DataCenter.Instance.OppPlayerMsg.BasicData.IsOnline;
                }
            }
        }
    }

    /// <summary>
    /// 是自己的player返回真否则假
    /// </summary>
    /// <returns><c>true</c>, if my player was ised, <c>false</c> otherwise.</returns>
    public bool IsMyPlayer()
    {
        // Decided by GetEntityType, which returns PlayerType.
        return GetEntityType() == Etype.MyPlayer;
    }

    public bool IsOppPlayer()
    {
        return GetEntityType() == Etype.OppPlayer;
    }
    #endregion


    /// <summary>
    /// Adds nothing to the base collider list.
    /// </summary>
    public override List<Polygon2D> GetAllPolygonColliders()
    {
        return base.GetAllPolygonColliders();
    }

    /// <summary>
    /// /将按键转换为速度向量和方向等信息
    /// </summary>
    /// <param name="touch">Touch.</param>
    /// <param name="paras">Parameters.</param>
    private void CnvTouchPointToDiveParams(List<Vector2> touch, SGKeepingParams paras)
    {
        // Builds a 3D dive target from two screen points. They are flipped back to a bottom-left
        // origin for ScreenPointToRay and cast through KeeperCalCamera, which is a different
        // camera from the KeeperCamera used in DiveByTouch. Only hits on an object named
        // "GoalPlane" count. The start-to-end offset is scaled by Att_LeapingScale and added to
        // the keeper's position. Example: start (0,100,50), end (0,300,150), scale 1.5 gives
        // player + (0,300,150).
        Vector3 player = GetKeeper().GetPosition();

        Vector3 start = Vector3.zero;
        Vector3 end = Vector3.zero;

        //射线检测落在那里
        Camera camera = CameraManager.Instance.GetCamera(CameraManager.CameraType.KeeperCalCamera);
        // When both points are the same, the keeper's own position is the start, so the dive goes
        // from the keeper toward the end hit.
        if (touch.First() == touch.Last())
        {
            start = player;
        }
        else
        {
            //第一个触摸点
            var ray = camera.ScreenPointToRay(new Vector3(touch.First().x, Screen.height - touch.First().y));
            RaycastHit hit;
            // If the raycast misses, start stays at the zero vector, and the offset becomes end
            // measured from the origin.
            if (Physics.Raycast(ray, out hit) && hit.transform.name == "GoalPlane")
            {
                start = hit.point.ToMyVector3();
            }
        }

        //第二个触摸点
        var ray2 = camera.ScreenPointToRay(new Vector3(touch.Last().x, Screen.height - touch.Last().y));
        RaycastHit hit2;
        if (Physics.Raycast(ray2, out hit2) && hit2.transform.name == "GoalPlane")
        {
            end = hit2.point.ToMyVector3();
        }

        float movingScale = GetKeeperConfig<float>("Att_LeapingScale");
        Vector3 directon = (end - start);
        Vector3 touch3D = directon * movingScale + player;

        // The flight time returned through the ref argument is not used by this caller.
        float t = 0;
        GetDiveParams(touch3D, paras, ref t);
    }

    /// <summary>
    /// Clears the shared allBoxs list and returns it empty, so a player contributes no box
    /// colliders.
    /// </summary>
    public override List<Box> GetAllBoxColliders()
    {
        allBoxs.Clear();
        return allBoxs;
    }

    /// <summary>
    /// Axis convention used here: y is lateral, z is height and x is depth. Targets that are small
    /// both sideways and in height give a short hop straight up. Any other target gives a dive
    /// whose launch velocity is solved by projectile motion under the keeper's gravity. Results are
    /// written by index into ret.Velocity, ret.Direction and ret.Touch, so those lists must already
    /// hold 3, 3 and 2 entries.
    /// </summary>
    public void GetDiveParams(Vector3 touch3D, SGKeepingParams ret, ref float time)
    {
        if (Constants.DebugMode)
        {
            if (divePoint == null)
            {
                GameObject prefab = ResourceManager.Instance.Load<GameObject>("GamePlay/DivePoint");
                divePoint = GameObject.Instantiate(prefab);
            }
            divePoint.transform.position = touch3D.ToUnityVector3();
        }

        Player keeper = GetKeeper();
        float gravity = keeper.GetGravity();
        Vector3 player = keeper.GetPosition();
        // 球门不能移动了,不用每次都去获得球门
        // 因为目前只有一个球门所以写死就行,多个可以用Goal的Instance
        Goal goal = Goal.GetGoal();
       
        // Pins the target to the keeper's depth, so the whole dive stays in the keeper's y–z
        // plane.
        touch3D.x = player.x;

        // 获取配置数据
        float movingScale = GetKeeperConfig<float>("Att_LeapingScale");
        float minZ = GetKeeperConfig<float>("GKTargetMinY");
        float maxZ = GetKeeperConfig<float>("GKTargetMaxY") * movingScale;
        // The "X" bounds are applied to the lateral y axis, offset by the keeper's y. The z bounds
        // are absolute; minZ is not scaled, while maxZ is.
        float minX = GetKeeperConfig<float>("GKTargetMinX") * movingScale + player.y;
        float maxX = GetKeeperConfig<float>("GKTargetMaxX") * movingScale + player.y;
        // 短跳阈值
        float ShortJumpThreshold = GetKeeperConfig<float>("ShortJumpWidth") / 2;

        // 门将站立高度标志
        float standingThreshold = GetKeeperConfig<float>("GKStandingHeight");

        // 横向时间为竖直时间的比值
        float xRatio = (float)Math.Tan(Math.PI / 4);

        // Short hop: lateral offset under half of ShortJumpWidth and target height under
        // GKStandingHeight.
        if (Math.Abs(touch3D.y - player.y) < ShortJumpThreshold
            && touch3D.z < standingThreshold)
        {
            // Flight time is based on the time for half a ball radius under keeper gravity.
            // Offsets beyond 90 units get 50 added to it; smaller ones get 50 subtracted.
            if (Math.Abs(touch3D.y - player.y) > 90)
            {
                time = Tool.GetTime(Ball.BallRadius / 2, keeper.GetGravity()) + 50f;
            }
            else
            {
                time = Tool.GetTime(Ball.BallRadius / 2, keeper.GetGravity()) - 50f;
            }
            // With vertical speed g·t/2, the keeper lands back at the start height after exactly
            // t. Lateral speed covers the offset in that same time, and Direction points straight
            // up.
            ret.Velocity[0] = 0f;
            ret.Velocity[1] = (touch3D.y - player.y) / time;
            ret.Velocity[2] = keeper.GetGravity() * time / 2f;
            ret.Direction[0] = 0f;
            ret.Direction[1] = 0f;
            ret.Direction[2] = 1;
            ret.Touch[0] = touch3D.y - player.y;
            ret.Touch[1] = touch3D.z;
            ret.IsShortJump = true;
            return;
        }
        else
        {
            // Uses the absolute world y, not the offset from the keeper. A target far enough out
            // is moved 50 units along its own (|y|, z) direction: outward sideways and down in
            // height.
            float absPosX = Math.Abs(touch3D.y);
            if (absPosX > ShortJumpThreshold)
            {
                int absXOfHalfGoalAndBallRadius = 50;
                float z;
                float x;
                if (touch3D.z <= 0)
                {
                    z = absXOfHalfGoalAndBallRadius;
                    x = 0;
                }
                else
                {
                    // Solves z² + x² = 50² with x/z = height/|y|. Example: |y| = 300, height 400
                    // gives z = 30 and x = 40, so y moves 30 outward and height drops by 40.
                    z = (float)Math.Sqrt(absXOfHalfGoalAndBallRadius * absXOfHalfGoalAndBallRadius / (touch3D.z * touch3D.z / (absPosX * absPosX) + 1));
                    x = z * touch3D.z / absPosX;
                }
                // 修正坐标
                touch3D.y += touch3D.y > 0 ? z : -z;
                touch3D.z -= x;
            }

            ret.IsShortJump = false;
            // The clamped target is what ends up in ret.Touch.
            if (touch3D.z < minZ) { touch3D.z = minZ; }
            if (touch3D.z > maxZ) { touch3D.z = maxZ; }
            if (touch3D.y < minX) { touch3D.y = minX; }
            if (touch3D.y > maxX) { touch3D.y = maxX; }
            ret.Touch[0] = touch3D.y - player.y;
            ret.Touch[1] = touch3D.z;
            // 门的边界
            Vector3 borderMax = goal.MaxEdge;
            Vector3 borderMin = goal.MinEdge;
            float spreadHeight = GetKeeperConfig<float>("GKSpreadHeight");

            // minLimit and maxLimit are the distance range used for interpolation. maxLimit is the
            // keeper's distance to the farther goal corner in the y–z plane.
            float minLimit = Math.Min(ShortJumpThreshold, spreadHeight);
            float gateYLine = (new Vector2(borderMin.y, borderMin.z) - new Vector2(player.y, player.z)).magnitude;
            float gateYLine2 = (new Vector2(borderMax.y, borderMax.z) - new Vector2(player.y, player.z)).magnitude;
            float maxLimit = Mathf.Max(gateYLine, gateYLine2);

            float leastLimit = minLimit;
            float highLimit = spreadHeight;
            float dis = (touch3D - player).magnitude;
            float yAxisVelocityHeight;
            // The back-off height is linearly interpolated from minLimit to spreadHeight by
            // distance. Example: minLimit 100, maxLimit 500, spreadHeight 200, dis 300 gives 150.
            if (dis <= minLimit)
            {
                yAxisVelocityHeight = leastLimit;
            }
            else if (dis < maxLimit)
            {
                yAxisVelocityHeight = (dis - minLimit) / (maxLimit - minLimit) * (highLimit - leastLimit) + leastLimit;
            }
            else
            {
                yAxisVelocityHeight = highLimit;
            }

            // Steps back from the target toward the keeper by yAxisVelocityHeight. The flight aims
            // at this point, and Direction (target minus this point) keeps that back-off length.
            Vector3 lowestPoint = touch3D - yAxisVelocityHeight / dis * (touch3D - player);
            // Both points share the keeper's x, so this is the lateral distance alone.
            float goalYDis = (new Vector2(lowestPoint.x, lowestPoint.y) - new Vector2(player.x, player.y)).magnitude;

            // First try reaching the point's height at the apex. If that launch is flatter than
            // 45°, switch to a fixed 45° launch through the same point. Example: G = 10, H = 80, D
            // = 200 gives vy 40 < vx 50, so the 45° solution is used: vx = vy ≈ 40.8, t ≈ 4.9.
            Vector2 tA = GetVelocity_ByHeight(goalYDis, lowestPoint.z - player.z, gravity, out time);
            if (tA.y < tA.x * xRatio)
            {
                tA = GetVelocity_ByAngle(goalYDis, lowestPoint.z - player.z, gravity, xRatio, out time);
            }
            // Horizontal speed is spread along the unit lateral direction. The x component is zero
            // because the target and the keeper share x.
            Vector3 velocity = new Vector3((lowestPoint.x - player.x) / goalYDis * tA.x,
                (lowestPoint.y - player.y) / goalYDis * tA.x, tA.y);
            //限制扑救速度
            float maxSpeed = GetKeeperConfig<float>("Att_GKLeaping_Max");
            // Rescales only when over the cap, keeping the direction. Example: cap 500 and
            // magnitude 600 scales by 5/6.
            if (velocity.sqrMagnitude >= maxSpeed * maxSpeed)
            {
                velocity *= maxSpeed / velocity.magnitude;
            }
            ret.Velocity[0] = velocity.x;
            ret.Velocity[1] = velocity.y;
            ret.Velocity[2] = velocity.z;
            Vector3 direction = touch3D - lowestPoint;
            ret.Direction[0] = direction.x;
            ret.Direction[1] = direction.y;
            ret.Direction[2] = direction.z;
        }
    }
    /// <summary>
    /// 45°
    /// </summary>
    private Vector2 GetVelocity_ByAngle(float D, float H, float G, float tanA, out float t)
    {
        Vector2 tx;
        tx.x = (float)Math.Sqrt(G * D * D / (D * tanA - H) / 2f);
        tx.y = tx.x * tanA;
        t = D / tx.x;
        return tx;
    }

    /// <summary>
    /// 到达高度需要的时间最短
    /// </summary>
    private Vector2 GetVelocity_ByHeight(float D, float H, float G, out float t)
    {
        t = (float)Math.Sqrt(H * 2 / G);
        return new Vector2(D / t, G * t);
    }

    /// <summary>
    /// Returns the local player if it is the keeper. Otherwise it returns the opponent entity
    /// without checking its role; the result is null if that entity is missing.
    /// </summary>
    public static Player GetKeeper()
    {
        Player mine = (Player)EntityManager.Instance.GetEntity(Etype.MyPlayer);
        if (mine != null && mine.IsKeeper)
        {
            return mine;
        }
        Player oppo = (Player)EntityManager.Instance.GetEntity(Etype.OppPlayer);
        return oppo;
    }

    /// <summary>
    /// Same pattern as GetKeeper, with the role test inverted.
    /// </summary>
    public static Player GetShooter()
    {
        Player mine = (Player)EntityManager.Instance.GetEntity(Etype.MyPlayer);
        if (mine != null && !mine.IsKeeper)
        {
            return mine;
        }
        Player oppo = (Player)EntityManager.Instance.GetEntity(Etype.OppPlayer);
        return oppo;
    }
    /// <summary>
    /// Pre-fills three Direction entries, which Ball.CnvTouchsToSpeed then fills from the touch.
    /// </summary>
    public SShootingParams CalShootParas(Vector2 touchPoint, float touchSpeedFactor, Vector3 ballForward)
    {
        SShootingParams ret = new SShootingParams();
        ret.Direction.Add(0f);
        ret.Direction.Add(0f);
        ret.Direction.Add(0f);
        Ball.CnvTouchsToSpeed(touchPoint, touchSpeedFactor, ret, ballForward);
        return ret;
    }

    public override Etype GetEntityType()
    {
        return PlayerType;
    }

    /// <summary>
    /// Gravity comes from this player's side of the config.
    /// </summary>
    public float GetGravity()
    {
        if (IsMyPlayer())
        {
            return GameConfigurations.Instance.GetMyConfig<float>("PlayerGravity");
        }

        return GameConfigurations.Instance.GetOppConfig<float>("PlayerGravity");
    }

    public Dummys.DummyType DummyType { get; set; }

    /// <summary>
    /// Fetched lazily from the model and disabled on first fetch. If the model has no Animator, the
    /// lookup is retried on every access.
    /// </summary>
    public override Animator Animator
    {
        get
        {
            if (animator == null)
            {
                animator = GetModel().GetComponent<Animator>();
                if (animator != null)
                {
                    animator.enabled = false;
                }
            }
            return animator;
        }
    }

    /// <summary>
    /// The keeper is placed on its dummy and turned from +x toward a ball dummy. Its speed and
    /// acceleration are cleared, and KeeperResetedMsg is dispatched. The shooter is placed on its
    /// dummy and faces along the dummy's forward. ResetModel runs first for the keeper and last for
    /// the shooter.
    /// </summary>
    public void ResetPosAndRotation()
    {

        if (IsKeeper)
        {
            ResetModel();

            /***************根据轨迹修改从dummy拿起始位置和方向***************/
            Transform keeperTransform = Dummys.Instance.GetDummyTransform(DummyType);
            SetPosition(keeperTransform.GetPosition());

            var ballKeeperR = Dummys.DummyType.DummyBall3;
            if (Game.Instance.GameMode == E_GAME_MODE.EGM_SHOOTING)
            {
                // In shooting mode the ball dummy is picked by name from BallPosIndex. That index
                // must match an existing DummyBallN member, or Enum.Parse throws.
                ballKeeperR = (Dummys.DummyType)Enum.Parse(typeof(Dummys.DummyType), "DummyBall" + Game.Instance.BallPosIndex);
            }
            Quaternion myDirection = Quaternion.FromToRotation(Vector3.right, Dummys.Instance.GetDummyTransform(ballKeeperR).position - transform.position);
            Quaternion myRotation = myDirection.ToMyRotation();
            SetRotation(myRotation);

            SetAnimationClip(AnimationId.Idle);
            Speed = Vector3.zero;
            Acceleration = Vector3.zero;
            /***************根据轨迹修改从dummy拿起始位置和方向***************/
            KeeperResetedMsg msg = new KeeperResetedMsg();
            MessageDispatcher.Instance.DispatchMessage(msg);
        }
        else
        {
            /***************根据轨迹修改从dummy拿起始位置和方向***************/
            Transform shooterTransform = Dummys.Instance.GetDummyTransform(DummyType);
            SetRotation(Quaternion.identity);
            Quaternion myRotation = Quaternion.FromToRotation(Vector3.right, shooterTransform.forward).ToMyRotation();
            SetRotation(myRotation);
            SetPosition(shooterTransform.GetPosition());
            SetAnimationClip(AnimationId.ShooterReady);
            /***************根据轨迹修改从dummy拿起始位置和方向***************/
            ResetModel();
        }
    }

    /// <summary>
    /// Moves the model back to its dummy position only; rotation and animation are left as they
    /// are.
    /// </summary>
    public void ResetPosition()
    {
        ResetModel();
        /****************根据轨迹修改从dummy拿起始位置和方向***************/
        Transform transform = Dummys.Instance.GetDummyTransform(DummyType);
        SetPosition(transform.GetPosition());
        /***************根据轨迹修改从dummy拿起始位置和方向***************/
    }

    /// <summary>
    /// Derived from game mode and side, not from IsKeeper. In goalkeeping mode the local player
    /// keeps; in shooting mode the opponent does. Any other mode returns false here and in
    /// IsShooting.
    /// </summary>
    public bool IsGKeeping
    {
        get
        {
            return (Game.Instance.GameMode == E_GAME_MODE.EGM_GOALKEEPING && PlayerType == Etype.MyPlayer) ||
                (Game.Instance.GameMode == E_GAME_MODE.EGM_SHOOTING && PlayerType == Etype.OppPlayer);
        }
    }

    public bool IsShooting
    {
        get
        {
            return (Game.Instance.GameMode == E_GAME_MODE.EGM_SHOOTING && PlayerType == Etype.MyPlayer) ||
                (Game.Instance.GameMode == E_GAME_MODE.EGM_GOALKEEPING && PlayerType == Etype.OppPlayer);
        }
    }

    /// <summary>
    /// Only meaningful in shooting mode, where the opponent keeps. It returns true when the keeping
    /// state already holds parameters or a sync command is still buffered.
    /// </summary>
    public bool HasGKeepingParams()
    {
        if (Game.Instance.GameMode == E_GAME_MODE.EGM_SHOOTING)
        {
            PlayerState state = StateMachine.GetPlayerState(PlayerStateEnum.PST_GKeeping);
            PS_GKeeping ps = state as PS_GKeeping;
            if (ps != null)
            {
                bool ret = ps.HasGKeepingParams()
                || MessageDispatcher.Instance.HaveBufferCode(OPCODE_GAME.OpSyncGkeepingCmd);
                return ret;
            }
        }
        return false;
    }

    /// <summary>
    /// Only the opponent instance reacts, and only when equipment is among the changed properties
    /// and the match view is not showing. It then rebuilds the model from DataCenter's opponent
    /// data: equipment, facial features, home/visit side and the robot flag.
    /// </summary>
    public override void ReciveMessage(IMessage message)
    {
        base.ReciveMessage(message);
        OPCODE_GAME code = message.OpCode();
        //设定对手Player属性时，刷新对手模型
        if (code == OPCODE_GAME.MsgOppPlayerDataChanged)
        {
            if (PlayerType == Etype.OppPlayer)
            {
                ClientInnerMsg msg = message as ClientInnerMsg;
                // 不该改的不改
                List<PLAYER_DATA> properties = msg.Get<List<PLAYER_DATA>>("propties");
                if (!properties.Contains(PLAYER_DATA.PpEquipments))
                {
                    return;
                }
                // 比赛中不该改的不改
                if (ViewManager.Instance.CurrentView == ViewID.MatchView)
                {
                    return;
                }

                List<EquipingData> temp = new List<EquipingData>();
                var eqs = DataCenter.Instance.OppPlayerMsg.BasicData.EquipDatas;
                for (int i = 0; i < eqs.Count; i++)
                {
                    temp.Add(new EquipingData
                    {
                        id = eqs[i].Id,
                        rank = eqs[i].Rank
                    });
                }
                var bf = DataCenter.Instance.OppPlayerMsg.BasicData.BaseFacade;
                UsingBaseFacade base2 = null;
                if (bf != null)
                {
                    base2 = new UsingBaseFacade
                    {
                        beard_num = bf.Beard,
                        eyesDecorate_num = bf.EyesDecorate,
                        eyes_num = bf.Eyes,
                        face_tattoo_num = bf.FaceTattoo,
                        hair_num = bf.HairDecorate,
                        mouth_num = bf.Mouth,
                        skinColor_num = bf.SkinColor
                    };
                }
                bool isRobot = DataCenter.Instance.OppPlayerMsg.BasicData.IsRobot;
                // The two calls differ only in the fourth argument: false when Gender equals
                // "female", true otherwise.
                if (DataCenter.Instance.OppPlayerMsg.BasicData.Gender == "female")
                {
                    var temp2 = EntityGenerator.Instance.OppPlayer(temp, base2, DataCenter.Instance.IsHome ? HomeType.Home : HomeType.Visit, false, isRobot);
                    temp2.name = "oppPlayerModel";
                    ChangeModel(temp2);
                }
                else
                {
                    var temp2 = EntityGenerator.Instance.OppPlayer(temp, base2, DataCenter.Instance.IsHome ? HomeType.Home : HomeType.Visit, true, isRobot);
                    temp2.name = "oppPlayerModel";
                    ChangeModel(temp2);
                }
            }
        }
    }


    /// <summary>
    /// Writes into the base config set and first copies the raw Stat_* values.
    /// RecalEnhancedAbiliteis writes into the regular set and skips that copy.
    /// </summary>
    public void RecalBaseAbilities()
    {
        Action<string, object> configSetter;
        if (PlayerType == Etype.MyPlayer)
        {
            configSetter = GameConfigurations.Instance.SetMyBaseConfig;
        }
        else
        {
            configSetter = GameConfigurations.Instance.SetOppBaseConfig;
        }

        if (PlayerType == Etype.MyPlayer)
        {
            ApplyAttributes(DataCenter.Instance.MyAttributes, configSetter, true);
        }
        else
        {
            ApplyAttributes(DataCenter.Instance.OppAttributes, configSetter, true);
        }
    }

    public void RecalEnhancedAbiliteis()
    {
        Action<string, object> configSetter;
        if (PlayerType == Etype.MyPlayer)
        {
            configSetter = GameConfigurations.Instance.SetMyConfig;
        }
        else
        {
            configSetter = GameConfigurations.Instance.SetOppConfig;
        }

        if (PlayerType == Etype.MyPlayer)
        {
            ApplyAttributes(DataCenter.Instance.MyAttributes, configSetter, false);
        }
        else
        {
            ApplyAttributes(DataCenter.Instance.OppAttributes, configSetter, false);
        }
    }

    /// <summary>
    /// The SetConfig parameter shadows the instance method, so every SetConfig call inside goes to
    /// the delegate that was passed in. Stats are read back through GetConfig, which uses this
    /// side's regular config set whichever setter was passed.
    /// </summary>
    private void ApplyAttributes(FinalAttrAndAbility myAttributes, Action<string, object> SetConfig, bool needRemapAttributes = false)
    {
        if (needRemapAttributes)
        {
            SetConfig("Stat_Power", myAttributes.Power);
            SetConfig("Stat_Reaction", myAttributes.Reaction);
            SetConfig("Stat_Accuracy", myAttributes.Accuracy);
            SetConfig("Stat_LeftCurl", myAttributes.LeftCurl);
            SetConfig("Stat_RightCurl", myAttributes.RightCurl);
            SetConfig("Stat_Elevation", myAttributes.Elevation);
            SetConfig("Stat_Sidestep", myAttributes.SideStep);
            SetConfig("Stat_Diving", myAttributes.Diving);
            SetConfig("Stat_BallHolding", myAttributes.BallHolding);
            SetConfig("Stat_Endurance", myAttributes.Endurance);
            SetConfig("Stat_PassionIncrease", myAttributes.PassionIncrease);
        }


        // 全局静态配置
        float maxBallSpeed = GameConfigurations.Instance.GetMyBaseConfig<float>("Global_BallSpeedMax");
        float minBallSpeed = GameConfigurations.Instance.GetMyBaseConfig<float>("Global_BallSpeedMin");
        float baseSwingSpeed = GameConfigurations.Instance.GetMyBaseConfig<float>("Global_BasicSwingSpeed");
        float maxSwingSpeed = GameConfigurations.Instance.GetMyBaseConfig<float>("Global_ArrowSwingSpeedMax");

        float maxImpactPitch = GameConfigurations.Instance.GetMyBaseConfig<float>("Global_SkewingAngleMax");
        float minImpactPitch = GameConfigurations.Instance.GetMyBaseConfig<float>("Global_SkewingAngleMin");

        float maxLeftImpactYaw = GameConfigurations.Instance.GetMyBaseConfig<float>("Global_LeftCurlMax");
        float maxRightImpactYaw = GameConfigurations.Instance.GetMyBaseConfig<float>("Global_RightCurlMax");

        float maxElevation = GameConfigurations.Instance.GetMyBaseConfig<float>("Global_ElevationMax");
        float minElevation = GameConfigurations.Instance.GetMyBaseConfig<float>("Global_ElevationMin");

        float maxYAxisVelocityOfKeeper = GameConfigurations.Instance.GetMyBaseConfig<float>("Global_SideStepSpeedMax");
        float maxKeeperDiveHeight = GameConfigurations.Instance.GetMyBaseConfig<float>("Global_GKLeapingMaxScale");
        float minKeeperDiveHeight = GameConfigurations.Instance.GetMyBaseConfig<float>("Global_GKLeapingMinScale");

        float maxExSwingSpeed = GameConfigurations.Instance.GetMyBaseConfig<float>("Global_ArrowSwingExAngleMax");
        float maxTiredValue = GameConfigurations.Instance.GetMyBaseConfig<float>("Global_TiredValueMax");

        float maxBallLose = GameConfigurations.Instance.GetMyBaseConfig<float>("Global_BallLosePercentageMax");

        float minYAxisVelocityOfKeeper = GameConfigurations.Instance.GetMyConfig<float>("Global_SideStepSpeedMin");
        float maxLeftImpactYaw_Min = GameConfigurations.Instance.GetMyConfig<float>("Global_LeftCurlMin");
        float maxRightImpactYaw_Min = GameConfigurations.Instance.GetMyConfig<float>("Global_RightCurlMin");
        // 公式配置(注意,门将的能力暂定不区分门里门外,平勾,需要修正需通过模型)
        float maxPower = GameConfigurations.Instance.GetMyBaseConfig<float>("Stat_MaxPower");
        float maxReaction = GameConfigurations.Instance.GetMyBaseConfig<float>("Stat_MaxReaction");
        float maxAccuracy = GameConfigurations.Instance.GetMyBaseConfig<float>("Stat_MaxAccuracy");
        float maxLeftCurl = GameConfigurations.Instance.GetMyBaseConfig<float>("Stat_MaxLeftCurl");
        float maxRightCurl = GameConfigurations.Instance.GetMyBaseConfig<float>("Stat_MaxRightCurl");
        float maxElevation2 = GameConfigurations.Instance.GetMyBaseConfig<float>("Stat_MaxElevation");
        float maxSidestep = GameConfigurations.Instance.GetMyBaseConfig<float>("Stat_MaxSidestep");
        float maxDiving = GameConfigurations.Instance.GetMyBaseConfig<float>("Stat_MaxDiving");
        float maxBallHolding = GameConfigurations.Instance.GetMyBaseConfig<float>("Stat_MaxBallHolding");

        // These are ints, but each is divided by a float maximum, so the ratios below use float
        // division.
        var Att_Power = GetConfig<int>("Stat_Power");
        var Att_Reaction = GetConfig<int>("Stat_Reaction");
        var Att_Accuracy = GetConfig<int>("Stat_Accuracy");
        var Att_LeftCurl = GetConfig<int>("Stat_LeftCurl");
        var Att_RightCurl = GetConfig<int>("Stat_RightCurl");
        var Att_Elevation = GetConfig<int>("Stat_Elevation");
        var Att_Sidestep = GetConfig<int>("Stat_Sidestep");
        var Att_Diving = GetConfig<int>("Stat_Diving");
        var Att_BallHolding = GetConfig<int>("Stat_BallHolding");


        //2.1  射门能力，影响射门速度
        float att_BallSpeed_Max = minBallSpeed + Att_Power / maxPower * (maxBallSpeed - minBallSpeed);
        SetConfig("Att_BallSpeed_Max", att_BallSpeed_Max);
        //3.1.2 竖向扭送系数，影响竖向扭送速度.

        var stadium = DataCenter.Instance.AllStadiumsData.Stadiums[DataCenter.Instance.stadiumId - 1];
        // Swing speed grows when reaction is below the stadium's requirement and grows with
        // MyTiredValue for either side. It is then clamped to [base, max]. Example: base 1,
        // required 60, reaction 40, max reaction 100, max swing 5 gives 2.
        float arrowSwingSpeed = baseSwingSpeed + (stadium.ReactionNeeded - Att_Reaction) / maxReaction * maxSwingSpeed +
            DataCenter.Instance.MyTiredValue / maxTiredValue * maxExSwingSpeed;

        arrowSwingSpeed = Mathf.Clamp(arrowSwingSpeed, baseSwingSpeed, maxSwingSpeed);
        SetConfig("ArrowSwingSpeed", arrowSwingSpeed);

        //2.2  侧偏角，影响射门方向随机和侧偏角范围
        float skewingAngle = maxImpactPitch - Att_Accuracy / maxAccuracy * (maxImpactPitch - minImpactPitch);
        SetConfig("PowerTooHighSkewingAngle", skewingAngle);
        //3.2.1 横向左扭力，影响横向左扭送最大值
        float maxHorLeftAcc = maxLeftImpactYaw_Min + Att_LeftCurl / maxLeftCurl * (maxLeftImpactYaw - maxLeftImpactYaw_Min);
        SetConfig("MaxHorLeftAcc", maxHorLeftAcc);
        //3.2.2 横向右扭力，影响横向右扭送最大值
        float maxHorRightAcc = maxRightImpactYaw_Min + Att_RightCurl / maxRightCurl * (maxRightImpactYaw - maxRightImpactYaw_Min);
        SetConfig("MaxHorRightAcc", maxHorRightAcc);
        //3.3 抬升力，影响球最大角度
        float maxElevationAngle = minElevation + Att_Elevation / maxElevation2 * (maxElevation - minElevation);
        SetConfig("maxElevationAngle", maxElevationAngle);
        //4.1 移动步伐，影响左右移动速度
        float KeeperXMoveStep = minYAxisVelocityOfKeeper + Att_Sidestep / maxSidestep * (maxYAxisVelocityOfKeeper - minYAxisVelocityOfKeeper);
        // The move speed is the step divided by 0.6; a step of 120 gives 200. A zero Sidestep stat
        // forces both step and speed to zero instead of the minimum.
        float KeeperXMoveSpeed = KeeperXMoveStep / 0.6f;
        if (Att_Sidestep == 0)
        {
            KeeperXMoveSpeed = 0f;
            KeeperXMoveStep = 0f;
        }
        SetConfig("KeeperMoveSpeed", KeeperXMoveSpeed);
        SetConfig("KeeperMoveStep", KeeperXMoveStep);
        //4.2 跳跃
        float Att_LeapingScale = minKeeperDiveHeight + Att_Diving / maxDiving * (maxKeeperDiveHeight - minKeeperDiveHeight);
        SetConfig("Att_LeapingScale", Att_LeapingScale);

        // Full ball holding gives 0; zero holding gives the full maxBallLose.
        float ballLosePercentage = (1 - Att_BallHolding / maxBallHolding) * maxBallLose;
        SetConfig("BallLosePercentage", ballLosePercentage);
    }
}
