/*
 * Drives Ball's shot flight through a penalty scene built by hand: goal, net, ball spot, shooter,
 * keeper, and a Recorder entity that keeps each message it receives. The scene is built into
 * static fields by the first constructor only. Each constructor then registers those entities
 * again and resets the ball, and Dispose removes them and puts back what it found. Kick loads
 * launch velocities into SetShootingParams and steps OnFixedUpdate in 25 ms ticks. The tests then
 * check BallResult and the BallGoalMsg or BallCollideInsideMsg that the recorder caught.
 */
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using SelveNo;
using UnityEngine;
using Xunit;

[Collection("PlayerLoop")]
public class BallTests : System.IDisposable
{
    /// <summary>
    /// Keeps every message dispatched to the entities.
    /// </summary>
    class Recorder : Entity
    {
        /// <summary>
        /// Cleared by the constructor before each test, so each test sees only its own shot's
        /// messages.
        /// </summary>
        public readonly List<IMessage> messages = new List<IMessage>();

        /// <summary>
        /// Entities are held per type, as oldEntities in Dispose shows, so Tomato gives the
        /// recorder its own slot.
        /// </summary>
        public override Etype GetEntityType()
        {
            return Etype.Tomato;
        }

        public override void ReciveMessage(IMessage message)
        {
            messages.Add(message);
        }
    }

    /// <summary>
    /// Static because xUnit makes a new instance for each test; ball == null marks whether the
    /// scene has been built.
    /// </summary>
    static Ball ball;
    static Player keeper;
    static Recorder recorder;
    static RALVITIA.Application application;
    static CameraManager cameras;
    static Entity[] entities;

    // Other tests set these singletons and entities too (and remove entities they replaced): each test puts its own
    // back, and leaves what it found.
    readonly RALVITIA.Application oldApplication = RALVITIA.Application.Instance;
    readonly CameraManager oldCameras = CameraManager.Instance;
    readonly Dictionary<Etype, Entity> oldEntities = new Dictionary<Etype, Entity>();

    // A goal 7.32 m wide and 2.44 m high whose line is 11 m from the ball spot (game x = 1100 cm),
    // with a net 2 m deep; the keeper's body is 1 m wide and 2 m high, 20 cm before the line.
    public BallTests()
    {
        // The map is copied before this test registers anything, so Dispose can restore exactly
        // these entries.
        for (var map = EntityManager.Instance.GetEntityEnumerator(); map.MoveNext();)
        {
            oldEntities.Add(map.Current.Key, map.Current.Value);
        }
        if (ball == null)
        {
            var applicationObject = new GameObject("Application");
            applicationObject.SetActive(false);
            RALVITIA.Application.Instance = application = applicationObject.AddComponent<RALVITIA.Application>();
            var camerasObject = new GameObject("CameraManager");
            camerasObject.SetActive(false);
            CameraManager.Instance = cameras = camerasObject.AddComponent<CameraManager>();

            var scene = new GameObject("NeedSearch") { tag = Tags.NeedSearch };
            // The box is centred at z 12 m and is 2 m deep, so its front face lies at 12 − 1 = 11
            // m, the goal line. Its centre height of 1.22 m is half of 2.44 m, so it stands on the
            // ground.
            Box(scene.transform, "mesh_net_base", new Vector3(0, 1.22f, 12), new Vector3(7.32f, 2.44f, 2));
            // A height of 0.11 m is half the 0.22 m ball, so a ball at this spot rests on the
            // ground at the origin.
            Box(scene.transform, "DummyBall3", new Vector3(0, 0.11f, 0), Vector3.one);
            Singleton<Dummys>.Instance.Initial();

            var goal = new GameObject("Goal").AddComponent<Goal>();
            Box(goal.transform, "GoalBounds", new Vector3(0, 1.22f, 12), new Vector3(7.32f, 2.44f, 2));
            EntityManager.Instance.RegisterEntity(goal);

            ball = new GameObject("Ball").AddComponent<Ball>();
            EntityManager.Instance.RegisterEntity(ball);
            ball.ChangeModel(Box(null, "ball", Vector3.zero, Vector3.one * 0.22f).gameObject);
            ball.DummyType = Dummys.DummyType.DummyBall3;

            var shooter = new GameObject("Shooter").AddComponent<Player>();
            shooter.PlayerType = Etype.MyPlayer;
            EntityManager.Instance.RegisterEntity(shooter);

            keeper = new GameObject("Keeper").AddComponent<Player>();
            keeper.PlayerType = Etype.OppPlayer;
            keeper.IsKeeper = true;
            EntityManager.Instance.RegisterEntity(keeper);
            var keeperModel = new GameObject("KeeperModel");
            // The body is centred at z 10.8 m and is 0.3 m deep, so it spans 10.65 to 10.95 m. It
            // is 1 m wide (x from −0.5 to 0.5) and reaches from the ground to 2 m.
            Box(keeperModel.transform, Constants.Col_BodyName, new Vector3(0, 1, 10.8f), new Vector3(1, 2, 0.3f));
            keeper.ChangeModel(keeperModel, false);

            recorder = new GameObject("Recorder").AddComponent<Recorder>();
            EntityManager.Instance.RegisterEntity(recorder);
            entities = new Entity[] { goal, ball, shooter, keeper, recorder };
        }
        // The singletons are set again on every construction, because other tests may have
        // replaced them since the scene was built.
        RALVITIA.Application.Instance = application;
        CameraManager.Instance = cameras;
        // Dispose removed these entities, so each test registers them again before it runs.
        foreach (var entity in entities)
        {
            EntityManager.Instance.RegisterEntity(entity);
        }
        // Clears the result and flight left by the previous test's shot.
        ball.ResetBallState();
        recorder.messages.Clear();
    }

    public void Dispose()
    {
        RALVITIA.Application.Instance = oldApplication;
        CameraManager.Instance = oldCameras;
        foreach (var entity in entities)
        {
            EntityManager.Instance.RemoveEntity(entity);
            // If another entity of the same type was registered before this test, it goes back in.
            if (oldEntities.TryGetValue(entity.GetEntityType(), out var old)) EntityManager.Instance.RegisterEntity(old);
        }
    }

    static Transform Box(Transform parent, string name, Vector3 position, Vector3 size)
    {
        var box = new GameObject(name);
        box.AddComponent<MeshRenderer>();
        box.transform.SetParent(parent);
        // Position is set in world space after parenting, so the parent's placement does not shift
        // the box.
        box.transform.position = position;
        box.transform.localScale = size;
        return box.transform;
    }

    /// <summary>
    /// Kicks the ball with the given launch velocity (cm/ms) and spin, and flies it until the shot
    /// is decided and the ball has flown a further half second.
    /// </summary>
    static void Kick(Vector3 velocity, float rotSpeed = 0)
    {
        var paras = new SShootingParams { Speed = 1, RotSpeed = rotSpeed, CollisionScale = 1 };
        paras.Direction.Add(new[] { velocity.x, velocity.y, velocity.z });
        ball.SetShootingParams(paras);
        ball.Shoot();
        // At most 200 ticks of 25 ms gives 5 s for the shot to be decided. The second loop's 20
        // ticks add 500 ms.
        for (int tick = 0; tick < 200 && ball.BallResult == BallResult.Unknow; tick++)
        {
            ball.OnFixedUpdate(25);
        }
        for (int tick = 0; tick < 20; tick++)
        {
            ball.OnFixedUpdate(25);
        }
    }

    static Vector3 VelocityTo(Vector3 target, float time)
    {
        // The displacement is taken from the ball's current position, and the time is in ms. The
        // tests use 500, which reaches the target in half a second under the shooters' configured
        // gravity.
        return AITool.CalSpeedByTime(target - ball.GetPosition(), time, Player.GetShooterConfig<float>("BallGravity"));
    }

    static List<BallGoalMsg> Goals()
    {
        return recorder.messages.OfType<BallGoalMsg>().ToList();
    }

    [Fact]
    public void ShotAimedByAIToolCrossesTheLineWhereAIToolSays()
    {
        // Set by every test, because the keeper is shared and the save test sets it false so that
        // the body can stop the ball.
        keeper.IsKinematic = true;
        var target = AITool.GenerateGoalInnerPos(0.1f);
        float rotSpeed = 300;
        // The solver can return several launch velocities for one target, so the test checks that
        // the list is not empty before choosing one.
        var velocities = AITool.CalcSpeedDirection(target - ball.GetPosition(), 2.5f, rotSpeed, Player.GetShooterConfig<float>("BallGravity"));
        Assert.NotEmpty(velocities);

        // The flattest of the solutions, as the robot keeps; the lob drops onto the bar.
        Kick(velocities.OrderByDescending(v => v.x).First(), rotSpeed);

        Assert.Equal(BallResult.Goal, ball.BallResult);
        var hit = Goals().Single().HitPoint;
        // The crossing point must lie within one ball radius of the aimed point.
        Assert.True(Vector3.Distance(new Vector3(hit[0], hit[1], hit[2]), target) < ball.BallRadius);
    }

    [Fact]
    public void ShotInsideTheFrameWithNoKeeperIsAGoal()
    {
        keeper.IsKinematic = true;
        // x 1100 cm is the goal line. y 250 cm is inside the 366 cm half-width, and z 150 cm is
        // under the 244 cm bar.
        Kick(VelocityTo(new Vector3(1100, 250, 150), 500));

        Assert.Equal(BallResult.Goal, ball.BallResult);
        Assert.Single(Goals());
    }

    [Fact]
    public void ShotWideOfThePostIsNoGoal()
    {
        keeper.IsKinematic = true;
        // y 420 cm is past the 366 cm half-width, so the ball passes outside the post.
        Kick(VelocityTo(new Vector3(1100, 420, 100), 500));

        Assert.Equal(BallResult.Fail, ball.BallResult);
        Assert.Empty(Goals());
    }

    [Fact]
    public void ShotIntoTheKeeperIsSavedAndNoGoal()
    {
        keeper.IsKinematic = false;
        // The aim is at the body's centre depth (1080 cm), in the middle of the goal at 100 cm
        // high, inside the keeper's box.
        Kick(VelocityTo(new Vector3(1080, 0, 100), 500));

        Assert.True(ball.CollideKeeper);
        Assert.Equal(BallResult.Fail, ball.BallResult);
        Assert.Empty(Goals());
        // OppPlayer is the keeper's type, so the collision is reported as the keeper's.
        Assert.Equal(Etype.OppPlayer, recorder.messages.OfType<BallCollideInsideMsg>().Single().Who);
    }
}
