/*
 * Builds and animates a wall of players standing between the shooter and the keeper. Generate
 * seeds a random generator and spawns count wall players. The first two go on random side slots,
 * each later one goes next to a slot already used, and every one turns to face the shooter.
 * randomList holds the used slot offsets during Generate. OnFixedUpdate makes a wall player jump
 * when the ball passes close and high, and steps their Animators by hand.
 */
using System;
using System.Collections.Generic;
using SelveNo;
using RALVITIA;
using UnityEngine;

public class PlayerWallGenerater : MonoBase, IFixedUpdate, IObstacle
{
    private float barrierDist = 9.15F;//人墙距离
    private float playAnimationDistance = 1f;
    private float palyAnimationMinHeight = 1.7f;
    private int playerWallCount = 0;
    /// <summary>
    /// Smallest wall-to-ball distance seen so far; -1 means nothing has been measured yet.
    /// </summary>
    float diss = -1;
    private List<int> randomList = new List<int>();
    private System.Random random;
    protected Ball ball;

    /// <summary>
    /// Destroys the wall GameObjects and empties the lists; the random generator and diss are left
    /// as they are.
    /// </summary>
    public void Clear()
    {
        randomList.Clear();
        playerWallList.ForEach((t) => {
            UnityEngine.GameObject.Destroy(t.gameObject);
        });
        playerWallList.Clear();
        playerWallAnimators.Clear();
    }

    private List<BasePlayer> playerWallList = new List<BasePlayer>();
    private List<Animator> playerWallAnimators = new List<Animator>();

    public void Generate(int count)
    {
        // Seeded from the round's time value, so the same value always gives the same wall layout.
        random = new System.Random((int)RALVITIA.Time.DeltaTimeBaseOnSmallRound.Value);
        playerWallCount = count;
        ball = EntityManager.Instance.GetEntity(SelveNo.Etype.Ball) as Ball;
        for (int i = 0; i < playerWallCount; i++)
        {
            var prefab = ResourceManager.Instance.Load<GameObject>("GamePlay/PlayerWall");
            var goInstance = GameObject.Instantiate(prefab);
            playerWallAnimators.Add(goInstance.GetComponent<Animator>());
            var typeStr = string.Format("PlayerWall{0}", i + 1);
            // Wall players become PlayerWall1, PlayerWall2 and so on; count must not exceed the
            // defined members, because Enum.Parse throws on an unknown name.
            var type = (SelveNo.Etype)Enum.Parse(typeof(SelveNo.Etype), typeStr);
            var player = goInstance.GetComponent<BasePlayer>();
            player.PlayerType = type;
            EntityManager.Instance.RegisterEntity(player);
            // The first two players take random slots; later ones extend from those, which needs
            // randomList to be non-empty.
            if(i<2)
                player.SetPosition(GetRandomPlayerWallPos().ToMyVector3());
            else
                player.SetPosition(GetSerieslayerWallPos().ToMyVector3());

            Vector3 shootPos = Player.GetShooter().GetPosition().ToUnityVector3();
            Vector3 playerPos = player.GetPosition().ToUnityVector3();
            Vector3 targetDir = shootPos - playerPos;
            // Turns the wall player's forward axis toward the shooter, including any height
            // difference.
            var rotaion = Quaternion.FromToRotation(Vector3.forward, targetDir);
            player.SetRotation(rotaion.ToMyRotation());
            player.SetAnimationClip(AnimationId.FreeKickWallWait, true,-1f);
            playerWallList.Add(player);
        }
        // Emptied so that the next Generate can use every slot again.
        randomList.Clear();
    }

    public Vector3 GetRandomPlayerWallPos()
    {
        // Next(-3, 4) yields an offset from -3 to 3, so at most seven distinct slots can be drawn;
        // an offset already used is redrawn.
        var num = random.Next(-3, 4);
        if (randomList.Contains(num))
        {
            return GetRandomPlayerWallPos();
        }
        randomList.Add(num);
        Vector3 pos = GetPos(num);
        return pos;
    }

    /// <summary>
    /// Worked example: with the shooter at (0,0,0) and the keeper at (0,0,20), the cross product
    /// gives the side axis (1,0,0) and rate is 9.15/20. The base point is then (0,0,9.15), and
    /// offset 2 lands at (2,0,9.15). Heights are flattened to 0.
    /// </summary>
    private Vector3 GetPos(int x)
    {
        Vector3 keeperPos = Player.GetKeeper().GetPosition().ToUnityVector3();
        Vector3 shooterPos = Player.GetShooter().GetPosition().ToUnityVector3();
        Vector3 shooterToKeeper = shooterPos - keeperPos;
        Vector3 up = Vector3.up;
        var dir = Vector3.Cross(shooterToKeeper, up);
        Vector3 playerWallDir = Vector3.Normalize(dir);
        playerWallDir.y = 0;
        float rate = barrierDist / Vector3.Distance(shooterPos, keeperPos);
        shooterToKeeper.y = 0;
        Vector3 bePos = -shooterToKeeper * rate + shooterPos;
        var pos = bePos + playerWallDir * x;
        pos.y = 0;
        return pos;
    }

    public Vector3 GetSerieslayerWallPos()
    {
        int angle = 0;
        int index = random.Next(0, randomList.Count);

        var lr = random.Next(0, 2);

        // Going left needs an offset above -2 and going right one below 2, so series slots stay
        // within -2 to 2; from 1 with lr = 1, slot 2 is added. A taken or out-of-range neighbour
        // causes a redraw.
        if (lr == 0 && randomList[index] > -2)
        {
            angle = randomList[index] - 1;
            if (!randomList.Contains(angle))
            {
                randomList.Add(angle);
            }
            else
            {
                return GetSerieslayerWallPos();
            }
        }
        else if (lr == 1 && randomList[index] < 2)
        {
            angle = randomList[index] + 1;
            if (!randomList.Contains(angle))
            {
                randomList.Add(angle);
            }
            else
            {
                return GetSerieslayerWallPos();
            }
        }
        else
        {
            return GetSerieslayerWallPos();
        }
        Vector3 pos = GetPos(angle);
        return pos;
    }

    override public void OnFixedUpdate(UInt32 deltaTime)
    {
        for (int i = 0; i < playerWallList.Count; i++)
        {
            var playerWall = playerWallList[i];
            var dis = Vector3.Distance(playerWall.GetDummyPos( Dummys.DummyType.DummyCenter),ball.GetPosition().ToUnityVector3());
            if (diss == -1)
            {
                diss = dis;
            }
            else
            {
                if (dis < diss)
                    diss = dis;
            }
            if (dis <= playAnimationDistance)
            {
                var ballHeight = ball.transform.position.y;
                // Jumps once the ball is within 1 unit of the center dummy and at least 1.7 high.
                // It does not restart while the jump clip is current.
                if (ballHeight >= palyAnimationMinHeight && playerWall.GetAnimationCurrentClipId() != AnimationId.FreeWallJump)
                {
                    playerWall.SetAnimationClip(AnimationId.FreeWallJump, true,-1f);
                }
            }
        }

        foreach(var animator in playerWallAnimators)
        {
            // Each Animator is advanced by hand, using the tick divided by Constants.SecondToMs.
            animator.Update((float)deltaTime / Constants.SecondToMs);
        }
    }
}
