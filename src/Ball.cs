using System;
using System.Collections.Generic;
using SelveNo;
using UnityEngine;

/// <summary>
/// The match ball. A kick is an SShootingParams: Speed times Direction is the launch velocity in
/// cm/ms, RotSpeed the spin's sideways pull in cm/s². Shoot launches it and OnFixedUpdate flies it
/// under gravity and spin, bouncing on the floor, the posts, the bar and the players, until it
/// rests in the net, in the keeper's hands or on the grass. The flight keeps to the equations that
/// AITool solves, so the robot's aim holds.
/// </summary>
public class Ball : Entity
{
    /// <summary>
    /// Distance before the goal line, in cm, at which MsgBallCloseToGoal is sent.
    /// </summary>
    private const float CloseToGoalDistance = 100f;

    /// <summary>
    /// A bounce lower than this, in cm, ends the bouncing and the ball rolls.
    /// </summary>
    private const float LowestBounce = 0.5f;

    /// <summary>
    /// The last kick given; it stays after the shot so that a replay can kick it again.
    /// </summary>
    public SShootingParams m_initSpeed;

    /// <summary>
    /// Called with the kick when the ball is shot, except in a replay.
    /// </summary>
    public Action<SShootingParams> shooted;

    /// <summary>
    /// Logic time (ms) of the last kick, null until the ball is kicked.
    /// </summary>
    public uint? LastShootTime { get; set; }

    public BallState BallState { get; private set; }

    public BallResult BallResult { get; private set; }

    /// <summary>
    /// Set when the ball touched the keeper in this shot.
    /// </summary>
    public bool CollideKeeper { get; private set; }

    /// <summary>
    /// Set while the ball plays a shot again: the kick is not handed to shooted a second time.
    /// </summary>
    public bool Replay { get; set; }

    /// <summary>
    /// The dummy the ball is put back on.
    /// </summary>
    public Dummys.DummyType DummyType { get; set; }

    private bool hasShootingParams;
    private uint passedTime;
    private bool closeToGoalSent;
    private float flightRadius;
    private float groundZ;
    private Quaternion rotateSpeed = Quaternion.identity;
    private Transform holdingParent;

    public static Ball GetBall()
    {
        return EntityManager.Instance.GetEntity(Etype.Ball) as Ball;
    }

    public override Etype GetEntityType()
    {
        return Etype.Ball;
    }

    /// <summary>
    /// Half the width of the shown ball, in cm.
    /// </summary>
    public float BallRadius
    {
        get { return GetModel().GetComponentInChildren<Renderer>().bounds.extents.x * Constants.COORDINATE_SCALE; }
    }

    public override void ChangeModel(GameObject newModel, bool resetTransform = true)
    {
        base.ChangeModel(newModel, resetTransform);
        Singleton<MessageDispatcher>.Instance.DispatchMessage(new ClientInnerMsg(OPCODE_GAME.MsgBallModelChanged));
    }

    #region Kick

    /// <summary>
    /// Ball speed (cm/ms) for a touch factor: MinBallSpeed at 0, the shooter's Att_BallSpeed_Max
    /// times maxSpeedFactor at 1, and on beyond it for an overpowered kick.
    /// </summary>
    public float TouchFactorToSpeed(float touchFactor, float maxSpeedFactor)
    {
        float minSpeed = Player.GetShooterConfig<float>("MinBallSpeed");
        float maxSpeed = Player.GetShooterConfig<float>("Att_BallSpeed_Max") * maxSpeedFactor;
        return minSpeed + (maxSpeed - minSpeed) * touchFactor;
    }

    /// <summary>
    /// Turns a kick into ret and takes it as the next shot. touchPoint is where the foot meets the
    /// ball, -1..1 from its centre: below the centre lifts the ball up to maxElevationAngle, above
    /// it down to level; the right side curls it left up to MaxHorLeftAcc, the left side right up
    /// to MaxHorRightAcc. ballForward is the aim in engine coordinates; a factor over 1 skews it
    /// by up to PowerTooHighSkewingAngle.
    /// </summary>
    public void CnvTouchsToSpeed(Vector2 touchPoint, float touchSpeedFactor, SShootingParams ret, Vector3 ballForward)
    {
        var aim = ballForward.ToMyVector3();
        aim = new Vector3(aim.x, aim.y, 0).normalized;
        if (touchSpeedFactor > 1)
        {
            float skew = Player.GetShooterConfig<float>("PowerTooHighSkewingAngle");
            aim = Quaternion.AngleAxis(UnityEngine.Random.Range(-skew, skew), new Vector3(0, 0, 1)) * aim;
        }

        float minElevation = Player.GetShooterConfig<float>("minElevationAngle");
        float maxElevation = Player.GetShooterConfig<float>("maxElevationAngle");
        float elevation = touchPoint.y <= 0
            ? minElevation - touchPoint.y * (maxElevation - minElevation)
            : minElevation * (1 - touchPoint.y);
        elevation *= Mathf.Deg2Rad;
        var direction = aim * (float)Math.Cos(elevation) + new Vector3(0, 0, (float)Math.Sin(elevation));

        float maxCurl = Player.GetShooterConfig<float>(touchPoint.x > 0 ? "MaxHorLeftAcc" : "MaxHorRightAcc");

        ret.Direction[0] = direction.x;
        ret.Direction[1] = direction.y;
        ret.Direction[2] = direction.z;
        ret.Speed = TouchFactorToSpeed(touchSpeedFactor, 1);
        ret.RotSpeed = -touchPoint.x * maxCurl * 1000;
        ret.CollisionScale = 1;
        SetShootingParams(ret);
    }

    /// <summary>
    /// Takes paras as the next kick. passedTime (ms) is how long the ball has already flown when
    /// Shoot launches it.
    /// </summary>
    public void SetShootingParams(SShootingParams paras, uint passedTime = 0)
    {
        m_initSpeed = paras;
        hasShootingParams = true;
        this.passedTime = passedTime;
        Singleton<MessageDispatcher>.Instance.DispatchMessage(new ClientInnerMsg(OPCODE_GAME.MsgBallShootParasSetted));
    }

    public bool HasShootingParams()
    {
        return hasShootingParams;
    }

    /// <summary>
    /// The model's spin, in the game's rotation per second; only shown.
    /// </summary>
    public void SetRotateSpeed(Quaternion rotateSpeed)
    {
        this.rotateSpeed = rotateSpeed;
    }

    /// <summary>
    /// Launches the kick set by SetShootingParams; without one it does nothing.
    /// </summary>
    public void Shoot()
    {
        if (!hasShootingParams)
        {
            return;
        }
        hasShootingParams = false;

        var paras = m_initSpeed;
        // Handed on before the flight is set, so that a handler may change the kick (the tutorial fixes its shots).
        if (!Replay && shooted != null)
        {
            shooted(paras);
        }
        Speed = new Vector3(paras.Direction[0], paras.Direction[1], paras.Direction[2]) * paras.Speed;
        float gravity = Player.GetShooterConfig<float>(paras.IsSpoonBall ? "SpoonBallGravity" : "BallGravity");
        Acceleration = new Vector3(0, -paras.RotSpeed / 1000 / 1000, -gravity);
        flightRadius = BallRadius * (paras.CollisionScale > 0 ? paras.CollisionScale : 1);

        BallState = BallState.Flying;
        BallResult = BallResult.Unknow;
        CollideKeeper = false;
        closeToGoalSent = false;
        groundZ = GetPosition().z;
        LastShootTime = Tool.GetFrameTime() - passedTime;
        Fly(passedTime);

        Singleton<MessageDispatcher>.Instance.DispatchMessage(new BallShootedMsg());
    }

    #endregion

    #region Holding and resetting

    /// <summary>
    /// The keeper holds the ball: it sits in the keeper's hand, and the shot has failed.
    /// </summary>
    public void SetHoldingDummy(Player player)
    {
        if (BallState != BallState.BeHold)
        {
            holdingParent = transform.parent;
        }
        var hand = Dummys.Instance.GetDummyTransform(Dummys.DummyType.DummyHand, player.GetModel());
        transform.SetParent(hand != null ? hand : player.GetModel(), false);
        transform.localPosition = Vector3.zero;

        BallState = BallState.BeHold;
        Speed = Vector3.zero;
        Acceleration = Vector3.zero;
        if (BallResult == BallResult.Unknow)
        {
            BallResult = BallResult.Fail;
        }
    }

    /// <summary>
    /// The keeper lets the ball go; it drops from where it is.
    /// </summary>
    public void ReleaseFromHoldingState()
    {
        if (BallState != BallState.BeHold)
        {
            return;
        }
        transform.SetParent(holdingParent, true);
        BallState = BallState.Release;
        Speed = Vector3.zero;
        Acceleration = new Vector3(0, 0, -Player.GetShooterConfig<float>("BallGravity"));
        flightRadius = BallRadius;
    }

    public void ResetBallState()
    {
        ResetPosAndState(false);
    }

    /// <summary>
    /// Puts the ball still on its dummy, unkicked and with no result. The last kick stays in
    /// m_initSpeed; replay marks the next kick as a replay of it.
    /// </summary>
    public void ResetPosAndState(bool replay = false)
    {
        if (BallState == BallState.BeHold)
        {
            transform.SetParent(holdingParent, true);
        }
        BallState = BallState.Ready;
        BallResult = BallResult.Unknow;
        CollideKeeper = false;
        LastShootTime = null;
        hasShootingParams = false;
        closeToGoalSent = false;
        Replay = replay;
        Speed = Vector3.zero;
        Acceleration = Vector3.zero;
        rotateSpeed = Quaternion.identity;
        SetPosition(Dummys.Instance.GetDummyTransform(DummyType).GetPosition());
        GetModel().localRotation = Quaternion.identity;
    }

    #endregion

    #region Flight

    public override void OnFixedUpdate(uint deltaTime)
    {
        base.OnFixedUpdate(deltaTime);
        if (BallState == BallState.Flying || BallState == BallState.Release)
        {
            Spin(deltaTime);
            Fly(deltaTime);
        }
    }

    private void Spin(uint deltaTime)
    {
        var q = rotateSpeed.ToUnityRotation();
        float sin = Mathf.Sqrt(1 - Mathf.Clamp01(q.w * q.w));
        if (sin < 0.0001f)
        {
            return;
        }
        float anglePerSecond = 2 * (float)Math.Acos(Mathf.Clamp(q.w, -1, 1)) * Mathf.Rad2Deg;
        GetModel().Rotate(new Vector3(q.x, q.y, q.z) / sin, anglePerSecond * deltaTime / Constants.SecondToMs, Space.World);
    }

    /// <summary>
    /// Flies the ball for time ms in steps of at most half its radius (and at least 1 ms), so that
    /// no post or player part is passed unseen. Each step is exact for the constant acceleration.
    /// </summary>
    private void Fly(float time)
    {
        var goal = Goal.GetGoal();
        while (time > 0 && (BallState == BallState.Flying || BallState == BallState.Release))
        {
            var position = GetPosition();
            var speed = Speed;
            var acceleration = Acceleration;
            float step = Mathf.Min(time, Mathf.Max(1f, flightRadius / 2 / Mathf.Max(speed.magnitude, 0.001f)));

            // The ground is the height the ball was kicked from, lying on the grass; it is met
            // exactly, as AITool's one-bounce shot expects.
            bool bounce = false;
            float height = position.z - groundZ;
            if (acceleration.z < 0 && height + speed.z * step + acceleration.z * step * step / 2 < 0)
            {
                float root = Mathf.Sqrt(Mathf.Max(0, speed.z * speed.z - 2 * acceleration.z * height));
                step = Mathf.Max(0, (-speed.z - root) / acceleration.z);
                bounce = true;
            }
            time -= step;

            var next = position + speed * step + acceleration * (step * step / 2);
            Speed = speed + acceleration * step;
            if (bounce)
            {
                next.z = groundZ;
                Bounce();
            }
            SetPosition(next);

            if (BallState == BallState.Flying)
            {
                if (!HitGoalFrame(goal) && BallResult == BallResult.Unknow)
                {
                    CrossGoalLine(goal, position, speed, acceleration, step);
                }
                if (BallResult == BallResult.Unknow && HitPlayers())
                {
                    return;
                }
                if (BallResult == BallResult.Goal)
                {
                    KeepInNet(goal);
                }
                if (BallResult == BallResult.Unknow && Speed.x <= 0)
                {
                    BallResult = BallResult.Fail;
                }
                if (!closeToGoalSent && GetPosition().x >= goal.GetPlaneX() - CloseToGoalDistance)
                {
                    closeToGoalSent = true;
                    Singleton<MessageDispatcher>.Instance.DispatchMessage(new CloseToGoalMsg());
                }
            }
            bool moving = BallState == BallState.Flying || BallState == BallState.Release;
            if (moving && Acceleration == Vector3.zero && Speed.sqrMagnitude < 0.0001f)
            {
                Speed = Vector3.zero;
                BallState = BallState.Done;
            }
        }
    }

    /// <summary>
    /// On the floor the upward speed comes back reduced by FloorReboundDecayZ; a bounce too low to
    /// see ends the bouncing, and the ball rolls on without spin.
    /// </summary>
    private void Bounce()
    {
        float k = Player.GetShooterConfig<float>("FloorReboundDecayZ");
        var speed = new Vector3(Speed.x, Speed.y, -Speed.z * k);
        if (speed.z * speed.z < -2 * Acceleration.z * LowestBounce)
        {
            speed.z = 0;
            Acceleration = Vector3.zero;
        }
        Speed = speed;
    }

    /// <summary>
    /// Bounces the ball off a post or the bar (the goal's edges at the goal line) that it touches
    /// while moving into it.
    /// </summary>
    private bool HitGoalFrame(Goal goal)
    {
        var position = GetPosition();
        float x = goal.GetPlaneX();
        float minY = Mathf.Min(goal.MinEdge.y, goal.MaxEdge.y);
        float maxY = Mathf.Max(goal.MinEdge.y, goal.MaxEdge.y);
        float height = goal.Height;
        var edges = new[]
        {
            new[] { new Vector3(x, minY, 0), new Vector3(x, minY, height) },
            new[] { new Vector3(x, maxY, 0), new Vector3(x, maxY, height) },
            new[] { new Vector3(x, minY, height), new Vector3(x, maxY, height) },
        };
        foreach (var edge in edges)
        {
            var line = edge[1] - edge[0];
            var point = edge[0] + line * Mathf.Clamp01(Vector3.Dot(position - edge[0], line) / line.sqrMagnitude);
            var offset = position - point;
            if (offset.sqrMagnitude <= flightRadius * flightRadius && Vector3.Dot(Speed, offset) < 0)
            {
                Rebound(offset.normalized);
                var msg = new BallCollideEdgeMsg { Who = Etype.Goal };
                msg.HitPoint.Add(new[] { point.x, point.y, point.z });
                Singleton<MessageDispatcher>.Instance.DispatchMessage(msg);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Decides the shot when the ball's centre crosses the goal line in this step: a goal between
    /// the posts and under the bar, else a miss.
    /// </summary>
    private void CrossGoalLine(Goal goal, Vector3 from, Vector3 speed, Vector3 acceleration, float step)
    {
        float x = goal.GetPlaneX();
        if (from.x >= x || speed.x <= 0 || from.x + speed.x * step < x)
        {
            return;
        }
        float t = (x - from.x) / speed.x;
        var hitPoint = from + speed * t + acceleration * (t * t / 2);
        hitPoint.x = x;
        float minY = Mathf.Min(goal.MinEdge.y, goal.MaxEdge.y);
        float maxY = Mathf.Max(goal.MinEdge.y, goal.MaxEdge.y);
        if (hitPoint.y > minY && hitPoint.y < maxY && hitPoint.z < goal.Height)
        {
            BallResult = BallResult.Goal;
            var msg = new BallGoalMsg();
            msg.HitPoint.Add(new[] { hitPoint.x, hitPoint.y, hitPoint.z });
            Singleton<MessageDispatcher>.Instance.DispatchMessage(msg);
        }
        else
        {
            BallResult = BallResult.Fail;
        }
    }

    /// <summary>
    /// Tests the ball against the colliders of every player but the shooter. A face hit on the
    /// inner part of a collider (all but the keeper's BallLosePercentage of it) is sent as
    /// BallCollideInsideMsg, which lets the keeper catch the ball; any other hit as
    /// BallCollideEdgeMsg. An uncaught ball bounces off. Returns true when the ball is caught.
    /// </summary>
    private bool HitPlayers()
    {
        var shooter = Player.GetShooter();
        var keeper = Player.GetKeeper();
        var targets = new List<Entity>();
        EntityManager.Instance.Action(e => targets.Add(e), e => e is BasePlayer && e != shooter && !e.IsKinematic);
        foreach (var target in targets)
        {
            foreach (var poly in target.GetAllPolygonColliders())
            {
                bool deg90 = false;
                var hitPoint = Vector3.zero;
                Vector3 speedAfter;
                if (!Collide(poly, flightRadius, ref deg90, ref hitPoint, out speedAfter) || speedAfter == Speed)
                {
                    continue;
                }
                if (target == keeper)
                {
                    CollideKeeper = true;
                }

                float core = 1 - Player.GetKeeperConfig<float>("BallLosePercentage");
                var local = hitPoint - poly.center;
                var halfWidth = (poly.point2 - poly.point1) / 2;
                var halfHeight = (poly.point4 - poly.point1) / 2;
                if (deg90
                    && Mathf.Abs(Vector3.Dot(local, halfWidth)) <= core * halfWidth.sqrMagnitude
                    && Mathf.Abs(Vector3.Dot(local, halfHeight)) <= core * halfHeight.sqrMagnitude)
                {
                    var msg = new BallCollideInsideMsg { Who = target.GetEntityType(), Where = poly.Name };
                    msg.HitPoint.Add(new[] { hitPoint.x, hitPoint.y, hitPoint.z });
                    Singleton<MessageDispatcher>.Instance.DispatchMessage(msg);
                }
                else
                {
                    var msg = new BallCollideEdgeMsg { Who = target.GetEntityType() };
                    msg.HitPoint.Add(new[] { hitPoint.x, hitPoint.y, hitPoint.z });
                    Singleton<MessageDispatcher>.Instance.DispatchMessage(msg);
                }
                if (BallState == BallState.BeHold)
                {
                    return true;
                }
                Rebound((GetPosition() - hitPoint).normalized);
                return false;
            }
        }
        return false;
    }

    /// <summary>
    /// Keeps a scored ball in the net, the goal's collide box: where the ball reaches a side from
    /// inside, it loses its speed through that side and the rest is damped as on the floor.
    /// </summary>
    private void KeepInNet(Goal goal)
    {
        var box = goal.GetCollideBox();
        var inverse = Quaternion.Inverse(box.Rotation);
        var offset = inverse * (GetPosition().ToUnityVector3() - box.Center);
        var speed = inverse * Speed.ToUnityVector3();
        float[] local = { offset.x, offset.y, offset.z };
        float[] localSpeed = { speed.x, speed.y, speed.z };
        float[] extents = { box.Extends.x, box.Extends.y, box.Extends.z };
        float radius = flightRadius / Constants.COORDINATE_SCALE;
        for (int axis = 0; axis < 3; axis++)
        {
            if (Mathf.Abs(local[axis]) > extents[axis])
            {
                return;
            }
        }
        bool hit = false;
        for (int axis = 0; axis < 3; axis++)
        {
            float limit = Mathf.Max(0, extents[axis] - radius);
            if (Mathf.Abs(local[axis]) > limit && local[axis] * localSpeed[axis] > 0)
            {
                local[axis] = Mathf.Sign(local[axis]) * limit;
                localSpeed[axis] = 0;
                hit = true;
            }
        }
        if (!hit)
        {
            return;
        }
        float k = Player.GetShooterConfig<float>("FloorReboundDecayZ");
        SetPosition((box.Center + box.Rotation * new Vector3(local[0], local[1], local[2])).ToMyVector3());
        Speed = (box.Rotation * new Vector3(localSpeed[0], localSpeed[1], localSpeed[2])).ToMyVector3() * k;
    }

    /// <summary>
    /// Mirrors the part of the speed that runs into the surface (normal points away from it) and
    /// keeps FloorReboundDecayZ of it.
    /// </summary>
    private void Rebound(Vector3 normal)
    {
        float k = Player.GetShooterConfig<float>("FloorReboundDecayZ");
        float into = Vector3.Dot(Speed, normal);
        if (into < 0)
        {
            Speed -= normal * ((1 + k) * into);
        }
    }

    #endregion
}
