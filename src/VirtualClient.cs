/*
 * Plays the opponent in shooting and goalkeeping rounds. It takes game messages through
 * ReciveMessage and answers by pushing shot, dive, move, skill, item and emoji messages into the
 * server's ReceiveOppMsg. At each round start it either replays a recorded round from
 * currentRefShootData or currentRefKeeperData, or generates behaviour whose odds scale with the
 * robot grade, from 0 to RobotMaxLevel. Keeper messages are all sent from ReciveMessage. The shot
 * is deferred: OpStartShooting only sets a due time, and OnUpdate must be polled each frame to
 * build and send the shot once that time is reached. The state set by the start messages decides
 * what OnUpdate does and which side's emoji odds apply when OpRoundFinished arrives.
 */
using UnityEngine;
using RALVITIA;
using SelveNo;
using Google.Protobuf;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Implements IGameMessageReceiver so the game can route its messages here; every reply goes out
/// through m_Server, as the handlers return nothing to the caller.
/// </summary>
public class VirtualClient : IGameMessageReceiver
{
    /// <summary>
    /// Top of the grade scale used in the shot odds; several formulas below divide by a literal 50f
    /// instead of this constant, so changing it alone does not rescale them.
    /// </summary>
    public const uint RobotMaxLevel = 50;

    /// <summary>
    /// Outlet for every generated or replayed message; this class has no other way to act on the
    /// game.
    /// </summary>
    private IServer m_Server;
    /// <summary>
    /// Frame time at which OnUpdate should send the shot; null means no shot is pending, and it is
    /// cleared after each send so a shot goes out once per round.
    /// </summary>
    private uint? m_SendShootingCmdTime;
    private uint? m_SendItemCmdTime;

    /// <summary>
    /// Set only by the shooting-start and goalkeeping-start messages; OnUpdate acts only in the
    /// shooting state, and the round result handler reads it to tell which side the robot played.
    /// </summary>
    private GameState m_GameState;

    /// <summary>
    /// Reset at each goalkeeping start; it becomes true once the dive command for the incoming shot
    /// has been sent.
    /// </summary>
    private bool m_SentGKeepingCmd;

    private bool m_DecidedGKItem;

    private List<int> m_OppItems = new List<int>();
    /// <summary>
    /// When non-null, the next shooting round replays this recorded round instead of generating a
    /// shot; currentRefKeeperData does the same for goalkeeping.
    /// </summary>
    public SelveNo.RoundData currentRefShootData = null;
    public SelveNo.RoundData currentRefKeeperData = null;

    /// <summary>
    /// Field initializers have already filled the emoji lists, so appending the neutral pair leaves
    /// the positive and negative lists with four entries each, the neutral two shared by reference
    /// between them.
    /// </summary>
    public VirtualClient(IServer server)
    {
        m_Server = server;

        m_SendShootingCmdTime = null;
        m_SendItemCmdTime = null;

        m_GameState = GameState.GST_Others;
        positiveEmojis.AddRange(neutralEmojis);

        negativeEmojis.AddRange(neutralEmojis);
    }
    /// <summary>
    /// Clearing both recorded rounds sends the next shooting and goalkeeping rounds back to
    /// generated behaviour.
    /// </summary>
    private void ResetRefData()
    {
        currentRefKeeperData = null;
        currentRefShootData = null;
    }
    /// <summary>
    /// Rebuilt from the opponent's abilities on every read, mapping skill id to level; a repeated
    /// id keeps the level of its last occurrence, and a null ability list gives an empty map.
    /// </summary>
    public System.Collections.Generic.Dictionary<int, int> skillInfo
    {
        get
        {
            var v = new System.Collections.Generic.Dictionary<int, int>();
            var skills = DataCenter.Instance.OppAttributes.Abilitys;
            if (skills != null)
            {
                foreach (var skill in skills)
                {
                    if (v.ContainsKey((int)skill.Id))
                    {
                        v[(int)skill.Id] = (int)skill.Lv;
                    }
                    else
                    {
                        v.Add((int)skill.Id, (int)skill.Lv);
                    }
                }
            }
            return v;
        }
    }

    /// <summary>
    /// Polled every frame; only the shooting state does any work here.
    /// </summary>
    public void OnUpdate()
    {
        switch (m_GameState)
        {
            case GameState.GST_Shooting:
                // No due time means this round's shot was already sent or has not been scheduled.
                if (m_SendShootingCmdTime == null)
                {
                    return;
                }

                if (Tool.GetFrameTime() >= m_SendShootingCmdTime.Value)
                {

                    // A replayed round sends its recorded shooting parameters as they are;
                    // beginners always get a generated shot even when a recording is set.
                    if (currentRefShootData != null && !Game.Instance.IsBeginner)
                    {
                        m_Server.ReceiveOppMsg(currentRefShootData.ShootingParas);
                        m_SendShootingCmdTime = null;
                        return;
                    }
                    // From here the shot is generated from the shooter's robot grade and its speed
                    // and gravity config.
                    var profile = Player.GetShooter().Profile;
                    var cmd = new SelveNo.SyncShootingCmdMsg();
                    cmd.BallParams = new SelveNo.SShootingParams();

                    Goal goal = Goal.GetGoal();
                    //射门参数构成：方向（随机），速度（机器人等级决定），随机数，旋转，角速度范围0-角最大一半球速度
                    //决定数值：方向、速度、必绕角
                    uint robotGrade = profile.BasicData.RobotGrade;

                    float maxSpeed = Player.GetShooterConfig<float>("Att_BallSpeed_Max");
                    float minSpeed = Player.GetShooterConfig<float>("MinBallSpeed");
                    float g = Player.GetShooterConfig<float>("BallGravity");

                    // p1 and p2 split one roll into three speed bands. For grade 20, p1 = 0.3 and
                    // p2 = 0.45, so a roll below 0.3 uses the whole speed range, a roll from 0.3
                    // up to 0.75 uses 35% of it, and the rest, including a roll exactly equal to
                    // p1, uses 65%. At grade 50, p2 is 0 and the 35% band cannot occur.
                    float p1 = robotGrade * 1.5f / 100;
                    float p2 = (RobotMaxLevel - robotGrade) * 1.5f / 100;

                    float force = -1;
                    float random = UnityEngine.Random.Range(0, 1f);

                    float scope = 0;
                    float averageSpeed = 0;
                    if (random < p1)
                    {
                        scope = maxSpeed - minSpeed;
                    }
                    else if (random > p1 && random < p1 + p2)
                    {
                        scope = (maxSpeed - minSpeed) * 0.35f;
                    }
                    else
                    {
                        scope = (maxSpeed - minSpeed) * 0.65f;
                    }

                    // Speed is drawn uniformly between a grade-scaled floor and the top of the
                    // band. Example with min 10, max 30, full band 20 and grade 20: averageSpeed =
                    // 0.4 × 0.9 × 20 = 7.2, so force lies between 7.2 and 20, and between 17.2 and
                    // 30 after minSpeed is added.
                    averageSpeed = robotGrade / 50f * 0.9f * scope;

                    force = averageSpeed + (scope - averageSpeed) * UnityEngine.Random.Range(0, 1.0f);

                    force = minSpeed + force;

                    bool shootOutSide = false;
                    // The chance to aim outside the goal falls with the square of the grade gap:
                    // grade 20 gives 30² / 5000 = 0.18, grade 0 gives 0.5 and grade 50 gives 0.
                    float outPro = ((RobotMaxLevel - robotGrade) * (RobotMaxLevel - robotGrade)) / 5000.0f;

                    if (UnityEngine.Random.Range(0, 1f) < outPro)
                    {
                        shootOutSide = true;
                    }

                    // Beginner rounds always aim outside; the pole-or-outside choice further down
                    // then replaces the position anyway.
                    if (Game.Instance.IsBeginner)
                        shootOutSide = true;

                    Vector3 pos = Vector3.zero;

                    //内散球门高度
                    float randHeightMin = 0.8f * robotGrade / 50f;

                    // Height is drawn between 0.8 × grade / 50 and a cap that is 0.5 + grade / 50
                    // below grade 25 and 1 from then on; grade 20 gives a range of 0.32 to 0.9.
                    float randHeightMax = 1f;

                    if (robotGrade < 25)
                    {
                        randHeightMax = 0.5f + robotGrade / 50f;
                    }
                    else
                    {
                        randHeightMax = 1f;
                    }

                    float randHeight = UnityEngine.Random.Range(randHeightMin, randHeightMax);

                    if (!shootOutSide)
                    {
                        pos = AITool.GenerateGoalInnerPos(randHeight);
                    }
                    else
                    {
                        // For an outside target the height is mirrored about 1, so the grade-20
                        // range 0.32 to 0.9 becomes 1.1 to 1.68 before GenerateGoalOuterPos uses
                        // it.
                        randHeight = 2f - randHeight;
                        pos = AITool.GenerateGoalOuterPos(randHeight);
                    }

                    // Independent roll that moves the target onto a goal pole, overriding inside
                    // or outside aim: 0.03 plus 0.2 times the grade gap over 100, which is 0.09 at
                    // grade 20 and 0.03 at grade 50.
                    float p3 = 0.03f + (RobotMaxLevel - robotGrade) / 100.0f * 0.2f;
                    if (UnityEngine.Random.Range(0, 1f) < p3)
                    {
                        pos = goal.GetRandPosOnPole();
                    }

                    //新手
                    if (Game.Instance.IsBeginner)
                    {
                        // Range(0, 100) returns 0 to 99, so 49 of the 100 values pick a pole and
                        // the rest pick an outside point, using a fresh height mirrored the same
                        // way as above.
                        if (UnityEngine.Random.Range(0, 100) > 50)
                        {
                            pos = goal.GetRandPosOnPole();
                        }
                        else
                        {
                            float randHeight2 = UnityEngine.Random.Range(randHeightMin, randHeightMax);
                            randHeight2 = 1f - randHeight2 + 1f;
                            pos = AITool.GenerateGoalOuterPos(randHeight2);
                        }
                    }

                    float rotSpeed = 0;
                    // Spin chance is grade × 1.7 / 100, which is 0.34 at grade 20, and zero for
                    // beginners; useSkillID 3, set by the shooting-start skill choice, forces spin
                    // regardless of the roll.
                    float onRotRatio = (robotGrade * 1.7f / 100.0f);
                    if (Game.Instance.IsBeginner)
                    {
                        onRotRatio = 0;
                    }
                    if (UnityEngine.Random.Range(0, 1f) < onRotRatio || useSkillID == 3)
                    {
                        var maxRotSpeed = Player.GetShooterConfig<float>("RotSpeed_Max");
                        // Spin is drawn between a floor p4, which grows with the grade and with
                        // the share of maximum speed used, and RotSpeed_Max; its sign is flipped
                        // for targets with positive y.
                        var p4 = (float)(robotGrade * 1.7f / 100) * maxRotSpeed * force / maxSpeed;
                        rotSpeed = p4 + (maxRotSpeed - p4) * UnityEngine.Random.Range(0, 1.0f);
                        if (pos.y > 0)
                        {
                            rotSpeed *= -1f;
                        }
                    }
                    // Candidate launch directions come from both the direct solver and the
                    // single-rebound solver, pooled into one list for filtering.
                    var speedDirs = AITool.CalcSpeedDirection(pos - Ball.GetBall().GetPosition(), force, rotSpeed, g);
                    var speedDirs2 = AITool.CalSpeedDirectionWithReboundOnce(pos - Ball.GetBall().GetPosition(), force, rotSpeed, g);
                    speedDirs.AddRange(speedDirs2);


                    List<Vector3> finalSpeedDirs = new List<Vector3>();

                    foreach (var v3 in speedDirs)
                    {
                        Vector2 v21 = new Vector2(v3.x, v3.z);
                        Vector2 up = new Vector2(1, 0);
                        // A candidate survives only if its horizontal x-z direction is within 60
                        // degrees of the +x axis and its (y, x) pair is within 45 degrees of the
                        // same pair taken from the ball-to-keeper vector.
                        if (Vector2.Angle(v21, up) > 60)
                        {
                            continue;
                        }
                        Vector2 v22 = new Vector2(v3.y, v3.x);
                        Vector3 dir = goal.GetKeeperPos() - Ball.GetBall().GetPosition();
                        Vector2 v23 = new Vector2(dir.y, dir.x);

                        if (Vector2.Angle(v22, v23) > 45)
                        {
                            continue;
                        }

                        finalSpeedDirs.Add(v3);

                    }

                    // With no candidate the method returns with the due time still set, so the
                    // next frame retries with fresh rolls. The counter starts at -1, so the
                    // fallback fires on the twelfth consecutive empty frame, when the counter
                    // reaches 11.
                    if (finalSpeedDirs.Count == 0)
                    {
                        calShootparaTimes++;
                        if (calShootparaTimes > 10)
                        {
                            // Fallback shot: a straight unit direction toward a random inside
                            // point, using the computed force as its speed and no spin. Sending it
                            // ends the retries for this round.
                            var pos1 = AITool.GenerateGoalInnerPos(UnityEngine.Random.Range(0, 1f));
                            var ball = Ball.GetBall().GetPosition();

                            var speedDir = (pos1 - ball).normalized;

                            cmd.BallParams.Direction.Add(speedDir.x);
                            cmd.BallParams.Direction.Add(speedDir.y);
                            cmd.BallParams.Direction.Add(speedDir.z);

                            cmd.BallParams.Speed = force;
                            cmd.BallParams.RotSpeed = 0;

                            cmd.BallParams.CollisionScale = 1.0f;

                            m_Server.ReceiveOppMsg(cmd);

                            m_SendShootingCmdTime = null;


                            // Back to -1 so the next round starts its retry count afresh.
                            calShootparaTimes = -1;
                            UnityEngine.Debug.Log("cal 10 times  no root,random shoot");
                        }
                        return;
                    }
                    // One surviving candidate is picked uniformly at random.
                    int lastIndex = UnityEngine.Random.Range(0, finalSpeedDirs.Count);

                    Vector3 dirFinal = finalSpeedDirs[lastIndex];

                    cmd.BallParams.Direction.Add(dirFinal.x);
                    cmd.BallParams.Direction.Add(dirFinal.y);
                    cmd.BallParams.Direction.Add(dirFinal.z);
                    cmd.BallParams.Speed = 1;
                    cmd.BallParams.RotSpeed = rotSpeed;

                    cmd.BallParams.CollisionScale = 1.0f;

                    m_Server.ReceiveOppMsg(cmd);

                    // Clearing the due time stops OnUpdate from sending again until the next
                    // shooting start schedules a shot.
                    m_SendShootingCmdTime = null;

                    calShootparaTimes = -1;
                }
                break;

            case GameState.GST_GKeeping:
                break;
        }
    }
    /// <summary>
    /// Builds the quadratic A·x² + B·x + C from the target, speed, spin and gravity, with spin
    /// scaled down by 1,000,000 as in the shot prediction below. It returns whether the
    /// discriminant B² − 4AC is non-negative, that is, whether the quadratic has a real root.
    /// </summary>
    private bool WhetherTargetValid(Vector3 target, float speed, float rotSpeed, float gravity)
    {
        float a = -rotSpeed / 1000f / 1000f;
        float b = -gravity;

        float A = a * a + b * b;
        float B = -4 * (a * target.y + b * target.z + speed * speed);
        float C = 4 * target.sqrMagnitude;

        float a1 = B * B - 4 * A * C;

        if (a1 < 0)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Consecutive frames without a usable shot direction; -1 means no failed attempt yet in this
    /// round.
    /// </summary>
    int calShootparaTimes = -1;
    /// <summary>
    /// Dispatches on the opcode. The returns inside the item branches end the whole call, but the
    /// item choice is the last step of its case, so nothing else in that case is skipped.
    /// </summary>
    public void ReciveMessage(IMessage message)
    {
        switch (message.OpCode())
        {
            case OPCODE_GAME.OpStartShooting:
                // Generated shooting: the shot is only scheduled here and built later by OnUpdate.
                if (currentRefShootData == null)
                {

                    m_GameState = GameState.GST_Shooting;

                    //对手进程其他参数
                    int waitTime = UnityEngine.Random.Range(2000, 8000);
                    // Adds 2000 to 7999 to the current frame time, because Range with int bounds
                    // excludes the maximum.
                    m_SendShootingCmdTime = Tool.GetFrameTime() + (uint)waitTime;

                    // Skill roll uses the grade-based probability and is skipped for beginners.
                    if (UnityEngine.Random.Range(0f, 1f) < RobotUseSkillProbability && !Game.Instance.IsBeginner)
                    {
                        // Eligible shooting skills: turn type BallToMe or RoleToMe, passion cost
                        // strictly below the opponent's passion, not an item skill, and present in
                        // the robot's skill map.
                        var list = SkillManager.Instance.allSkills.Where((s) =>
                          {
                              if ((s.TurnType == (uint)Ball_Control_Type.BallToMe || s.TurnType == (uint)Ball_Control_Type.RoleToMe)
                               && (s.PassionCost < DataCenter.Instance.OppPassion)
                               && !s.IsItemSKill
                               && skillInfo.ContainsKey(s.SkillID))
                            {
                                return true;
                            }
                            return false;
                        }).ToList();

                        Skill usableSkill = null;
                        if (list.Count > 0)
                        {
                            usableSkill = list[UnityEngine.Random.Range(0, list.Count)];
                        }

                        if (usableSkill != null)
                        {
                            var skillMsg = new SelveNo.UseSkillMsg();
                            skillMsg.SkillId = usableSkill.SkillID;
                            skillMsg.SkillLevel = skillInfo[usableSkill.SkillID];
                            // The skill is timed 100 to 199 after round start.
                            skillMsg.DeltaTimeBaseRound = UnityEngine.Random.Range(100, 200);
                            m_Server.ReceiveOppMsg(skillMsg);
                            // Kept so OnUpdate can force spin when this id is 3.
                            useSkillID = usableSkill.SkillID;
                        }
                        else
                        {
                            useSkillID = -1;
                        }
                    }
                    if (!Game.Instance.IsBeginner)
                    {
                        // 5% chance to send a random limited ball item. With no non-unlimited
                        // ball, nothing is sent.
                        if (UnityEngine.Random.Range(0f, 1f) < robotUseItemProbility)
                        {
                            var equips = EquipManager.Instance.GetEquipsByPart(FacadePart.BALL);
                            equips = equips.FindAll((Equipment b) =>
                            {
                                return !b.isUnlimited;
                            });
                            if (equips.Count == 0)
                            {
                                return;
                            }
                            int equipindex = UnityEngine.Random.Range(0, equips.Count);
                            var equip = equips[equipindex];
                            SelveNo.SelectedItemMsg selectItem = new SelveNo.SelectedItemMsg();
                            selectItem.BallItemId = (uint)equip.id;
                            selectItem.Succeeded = true;
                            selectItem.IsFaked = true;
                            // Item selections are timed 1000 to 1999 after round start and are
                            // marked as faked and succeeded.
                            selectItem.DeltaTimeBaseRound = UnityEngine.Random.Range(1000, 2000);
                            UnityEngine.Debug.Log("send use ball:" + equip.id);
                            m_Server.ReceiveOppMsg(selectItem);
                        }
                        else
                        {
                            var equips = EquipManager.Instance.GetEquipsByPart(FacadePart.BALL);

                            // SingleOrDefault throws if more than one ball matches and yields null
                            // when none does, in which case nothing is sent.
                            Equipment equip = equips.SingleOrDefault((Equipment b) =>
                            {
                                return b.isUnlimited;
                            });

                            if (equip == null)
                            {
                                return;
                            }
                            SelveNo.SelectedItemMsg selectItem = new SelveNo.SelectedItemMsg();
                            selectItem.BallItemId = (uint)equip.id;
                            selectItem.Succeeded = true;
                            selectItem.IsFaked = true;
                            selectItem.DeltaTimeBaseRound = UnityEngine.Random.Range(1000, 2000);
                            m_Server.ReceiveOppMsg(selectItem);
                        }
                    }
                }
                else
                {
                    // Replay: the shot waits for the recorded delay, and the kick spot, emojis,
                    // skill (when its id is non-zero) and ball item are all sent at once.
                    m_GameState = GameState.GST_Shooting;
                    m_SendShootingCmdTime = Tool.GetFrameTime() + (uint)currentRefShootData.ShootingParas.DeltaTimeBaseRound;
                    Game.Instance.BallPosIndex = (int)currentRefShootData.KickSpot;
                    for (int n = 0; n < currentRefShootData.UseEmojis.Count; n++)
                    {
                        var emoji = currentRefShootData.UseEmojis[n];
                        m_Server.ReceiveOppMsg(emoji);
                    }

                    if (currentRefShootData.UseSkillMsg != null && currentRefShootData.UseSkillMsg.SkillId != 0)
                    {
                        m_Server.ReceiveOppMsg(currentRefShootData.UseSkillMsg);
                    }
                    if (currentRefShootData.ShooterSeletedItem != null)
                    {
                        m_Server.ReceiveOppMsg(currentRefShootData.ShooterSeletedItem);
                    }
                }
                break;
            case OPCODE_GAME.OpStartGoalkeeping:
                {
                    // Per-round keeper state is reset before either branch, so a replayed round
                    // also starts clean.
                    m_GameState = GameState.GST_GKeeping;
                    m_SentGKeepingCmd = false;
                    m_DecidedGKItem = false;
                    m_OppItems.Clear();
                    if (currentRefKeeperData != null)
                    {
                        Game.Instance.BallPosIndex = (int)currentRefKeeperData.KickSpot;
                        var data = currentRefKeeperData;
                        for (int j = 0; j < data.UseEmojis.Count; j++)
                        {
                            var emoji = data.UseEmojis[j];
                            m_Server.ReceiveOppMsg(emoji);
                        }

                        for (int i = 0; i < data.MoveSteps.Count; i++)
                        {
                            var move = data.MoveSteps[i];
                            // Only moves timed from round start are forwarded now; moves with a
                            // time relative to the shot are not sent here.
                            if (move.DeltaTimeBaseRound != -1 && move.DeltaTimeBaseShoot == -1)
                            {
                                m_Server.ReceiveOppMsg(move);
                            }
                        }
                        // The recorded skill is forwarded whenever it is present, without the
                        // non-zero id check used for the shooter.
                        if (data.UseSkillMsg != null)
                        {
                            m_Server.ReceiveOppMsg(data.UseSkillMsg);
                        }

                        if (data.KeeperSeletedItem != null)
                        {
                            m_Server.ReceiveOppMsg(data.KeeperSeletedItem);
                        }
                    }
                    else
                    {

                        // Generated beginner rounds send nothing at goalkeeping start: no moves,
                        // no skill and no gloves.
                        if (Game.Instance.IsBeginner)
                        {
                            return;
                        }
                        //守门员带球移动
                        if (Game.Instance.BallPosIndex != 3 && (UnityEngine.Random.Range(0f, 0.65f) <= 0.65f))
                        {
                            float keeperMoveSpeed = GameConfigurations.Instance.GetOppConfig<float>("KeeperMoveSpeed");
                            float keeperMoveStep = GameConfigurations.Instance.GetOppConfig<float>("KeeperMoveStep");
                            // Frames needed for one step at the configured speed, multiplied by
                            // the truncated FrameLength × SecondToMs. Example: step 1, speed 5 and
                            // frame length 0.02 give 1 / 0.1 = 10 frames; if FrameLength ×
                            // SecondToMs truncates to 20, movetime is 200.
                            int keepermovenum = Mathf.RoundToInt(keeperMoveStep / (keeperMoveSpeed * RALVITIA.Application.Instance.FrameLength));
                            int movetime = keepermovenum * (int)(RALVITIA.Application.Instance.FrameLength * Constants.SecondToMs);
                            // Zero, one or two single steps, to the Left when BallPosIndex is
                            // above 3 and to the Right otherwise. The first is timed at rand and a
                            // second at rand + movetime + 100, which leaves a gap of 100 after the
                            // first step's duration.
                            int keepermovecount = UnityEngine.Random.Range(0, 3);
                            int rand = UnityEngine.Random.Range(0, 2000);
                            for (int i = 0; i < keepermovecount; i++)
                            {
                                var move = new SelveNo.SyncMovingCmdMsg();
                                move.Direction = Game.Instance.BallPosIndex > 3 ? SelveNo.SyncMovingCmdMsg.Types.Direction.Left : SelveNo.SyncMovingCmdMsg.Types.Direction.Right;
                                move.StepCount = 1;
                                if (i != 0)
                                {
                                    move.DeltaTimeBaseRound = rand + movetime + 100;
                                }
                                else
                                {
                                    move.DeltaTimeBaseRound = rand;
                                }
                                m_Server.ReceiveOppMsg(move);
                            }
                        }
                        //守门员开大
                        if (UnityEngine.Random.Range(0f, 1f) < RobotUseSkillProbability)
                        {
                            // Keeper skills: turn type RoleToTheOtherRole or RoleToMe, with the
                            // same passion, item and ownership rules as the shooter, timed 1000 to
                            // 1999 after round start.
                            var list = SkillManager.Instance.allSkills.Where((s) =>
                            {
                                if ((s.TurnType == (uint)Ball_Control_Type.RoleToTheOtherRole || s.TurnType == (uint)Ball_Control_Type.RoleToMe)
                                 && (s.PassionCost < DataCenter.Instance.OppPassion)
                                 && !s.IsItemSKill
                                 && skillInfo.ContainsKey(s.SkillID))
                                {
                                    return true;
                                }
                                return false;
                            }).ToList();

                            Skill usableSkill = null;
                            if (list.Count > 0)
                            {
                                usableSkill = list[UnityEngine.Random.Range(0, list.Count)];
                            }

                            if (usableSkill != null)
                            {
                                var skillMsg = new SelveNo.UseSkillMsg();
                                skillMsg.SkillId = usableSkill.SkillID;
                                skillMsg.SkillLevel = skillInfo[usableSkill.SkillID];
                                skillMsg.DeltaTimeBaseRound = UnityEngine.Random.Range(1000, 2000);
                                m_Server.ReceiveOppMsg(skillMsg);
                            }
                        }
                        if (!Game.Instance.IsBeginner)
                        {
                            // Same 5% item rule as the shooter, using gloves. With no limited
                            // pair, nothing is sent, and at most one unlimited pair may exist.
                            if (UnityEngine.Random.Range(0f, 1f) < robotUseItemProbility)
                            {
                                var equips = EquipManager.Instance.GetEquipsByPart(FacadePart.GLOVES);
                                equips = equips.FindAll((Equipment g) =>
                                {
                                    return !g.isUnlimited;
                                });
                                if (equips.Count == 0)
                                {
                                    return;
                                }
                                int equipindex = UnityEngine.Random.Range(0, equips.Count);
                                var equip = equips[equipindex];
                                SelveNo.SelectedItemMsg selectItem = new SelveNo.SelectedItemMsg();
                                selectItem.GlovesItemId = (uint)equip.id;
                                selectItem.IsFaked = true;
                                selectItem.Succeeded = true;
                                selectItem.DeltaTimeBaseRound = UnityEngine.Random.Range(1000, 2000);
                                UnityEngine.Debug.Log("send use glove:" + equip.id);
                                m_Server.ReceiveOppMsg(selectItem);
                            }
                            else
                            {
                                var equips = EquipManager.Instance.GetEquipsByPart(FacadePart.GLOVES);

                                Equipment equip = equips.SingleOrDefault((g) =>
                                {
                                    return g.isUnlimited;
                                });

                                if (equip == null)
                                {
                                    return;
                                }
                                SelveNo.SelectedItemMsg selectItem = new SelveNo.SelectedItemMsg();
                                selectItem.GlovesItemId = (uint)equip.id;
                                selectItem.IsFaked = true;
                                selectItem.Succeeded = true;
                                selectItem.DeltaTimeBaseRound = UnityEngine.Random.Range(1000, 2000);

                                m_Server.ReceiveOppMsg(selectItem);
                            }
                        }
                    }
                }
                break;
            case OPCODE_GAME.OpSyncShootingCmd:
                {
                    var result = new SelveNo.SyncGKeepingCmdMsg();

                    // Answers the incoming shot with one dive: predict where the ball meets a
                    // plane 50 units before the goal's minimum x edge, blur that point and the
                    // timing by grade, then ask the keeper for dive parameters.
                    var syncShootCmd = message as SelveNo.SyncShootingCmdMsg;

                    // Acceleration: spin scaled by 1/1,000,000 acts on y, and spoon-ball or normal
                    // gravity acts downward on z. There is none on x, so the time to the plane is
                    // just the distance divided by the x speed.
                    Vector3 g = new Vector3(0, -syncShootCmd.BallParams.RotSpeed / 1000f / 1000f, -GameConfigurations.Instance.GetOppConfig<float>(syncShootCmd.BallParams.IsSpoonBall ? "SpoonBallGravity" : "BallGravity"));

                    float speed = syncShootCmd.BallParams.Speed;

                    Vector3 dir = new Vector3(syncShootCmd.BallParams.Direction[0], syncShootCmd.BallParams.Direction[1], syncShootCmd.BallParams.Direction[2]);

                    Vector3 velocity = speed * dir;

                    float xEdge = Goal.GetGoal().MinEdge.x;
                    Vector3 ballPos = Ball.GetBall().GetPosition();
                    float deltaX = xEdge - 50 - ballPos.x;
                    float time = deltaX / velocity.x;

                    // Constant-acceleration position at that time.
                    Vector3 finalPos = ballPos + velocity * time + g * time * time / 2;
                    float defaultTime = time;
                    int loopTime = 0;
                    // While the predicted height is below the floor, each pass shortens the time
                    // by one flight of the current vertical speed (2·vz / |g.z|), damps vz by
                    // FloorReboundDecayZ and recomputes z from the launch height. After 1000
                    // passes, z is pinned to 0.
                    while (finalPos.z < 0)
                    {

                        defaultTime -= -2 * velocity.z / g.z;
                        velocity.z = Mathf.Abs(velocity.z * GameConfigurations.Instance.GetOppConfig<float>("FloorReboundDecayZ"));
                        finalPos.z = ballPos.z + velocity.z * defaultTime + g.z * defaultTime * defaultTime / 2;
                        loopTime++;
                        if (loopTime > 1000)
                        {
                            finalPos.z = 0;
                            break;
                        }
                    }
                    // x is snapped onto the goal edge; only y and z come from the prediction.
                    finalPos.x = xEdge;

                    var keeper = Player.GetKeeper().Profile;
                    int gamelv = 0;
                    if (keeper != null && keeper.BasicData != null)
                    {
                        // Difficulty level is the grade minus one, 1 when no profile data exists,
                        // or the configured tutorial level in a tutorial.
                        gamelv = (int)keeper.BasicData.RobotGrade - 1;
                    }
                    else
                    {
                        gamelv = 1;
                    }
                    if (keeper.TutorialType != E_TUTORIAL_TYPE.TT_NONE)
                    {
                        gamelv = GameConfigurations.Instance.GetOppConfig<int>("TutorialGKeepingLevel");
                    }
                    // Each keeper stat is Min + level × Step, then raised to Max if it is below
                    // it, so Max acts as a floor. Example with RobReflexMin 100, Step 10, Max 200
                    // and level 5: 150 is raised to 200.
                    int reflexBase = Player.GetKeeperConfig<int>("RobReflexMin") + gamelv * Player.GetKeeperConfig<int>("RobReflexStep");

                    if (reflexBase < Player.GetKeeperConfig<int>("RobReflexMax"))
                    {
                        reflexBase = Player.GetKeeperConfig<int>("RobReflexMax");
                    }

                    int accuracyBase = Player.GetKeeperConfig<int>("RobAccuracyMin") + gamelv * Player.GetKeeperConfig<int>("RobAccuracyStep");

                    if (accuracyBase < Player.GetKeeperConfig<int>("RobAccuracyMax"))
                    {
                        accuracyBase = Player.GetKeeperConfig<int>("RobAccuracyMax");
                    }

                    int timingBase = Player.GetKeeperConfig<int>("RobTimingMin") + gamelv * Player.GetKeeperConfig<int>("RobTimingStep");

                    if (timingBase < Player.GetKeeperConfig<int>("RobTimingMax"))
                    {
                        timingBase = Player.GetKeeperConfig<int>("RobTimingMax");
                    }

                    // Stadium ids up to 2 double both the aim spread and the timing spread.
                    if (DataCenter.Instance.stadiumId <= 2)
                    {
                        accuracyBase *= 2;
                        timingBase *= 2;
                    }

                    //守门员出手精度修正
                    if (accuracyBase != 0)
                    {
                        // Beginner keepers mirror the predicted y and dive to the other side;
                        // other keepers get random offsets on y and z.
                        if (Game.Instance.IsBeginner)
                        {
                            finalPos.y = -finalPos.y;
                        }
                        else
                        {
                            // A large random float modulo 2 × accuracyBase, minus accuracyBase,
                            // gives a value from −accuracyBase up to accuracyBase; with 30 that is
                            // −30 to 30.
                            float randomWidth = UnityEngine.Random.Range(0, float.MaxValue) % (accuracyBase * 2) - accuracyBase;
                            float randomHeight = UnityEngine.Random.Range(0, float.MaxValue) % (accuracyBase * 2) - accuracyBase;

                            finalPos.y += randomWidth;
                            finalPos.z += randomHeight;
                        }
                    }

                    //守门员选手提前量计算，根据ai模拟
                    float diveTime = 0f;

                    var cmd = new SelveNo.SyncGKeepingCmdMsg();
                    cmd.KeepParams = new SelveNo.SGKeepingParams();
                    var keepParam = cmd.KeepParams;
                    // Velocity and direction get three slots each and touch gets two before
                    // GetDiveParams fills them, because Touch[1] is read right after.
                    keepParam.Velocity.Add(0); keepParam.Velocity.Add(0); keepParam.Velocity.Add(0);
                    keepParam.Direction.Add(0); keepParam.Direction.Add(0); keepParam.Direction.Add(0);
                    keepParam.Touch.Add(0); keepParam.Touch.Add(0);
                    Player.GetKeeper().GetDiveParams(finalPos, keepParam, ref diveTime);

                    // A touch point at or below GKTargetMinY doubles the lead time.
                    if (keepParam.Touch[1] <= (int)GameConfigurations.Instance.GetOppConfig<float>("GKTargetMinY"))
                    {
                        diveTime *= 2;
                    }
                    //守门员时间点，偏移
                    if (timingBase != 0 && !Game.Instance.IsBeginner)
                    {
                        float randomTime = UnityEngine.Random.Range(0, float.MaxValue) % (timingBase * 2) - timingBase;
                        diveTime += randomTime;
                    }

                    // The dive is sent at the predicted flight time minus the lead time, and no
                    // earlier than reflexBase after the shot; beginners then lose 0 to 999 more,
                    // which can take it below that floor.
                    cmd.DeltaTimeBaseShoot = (int)Mathf.Round(time - diveTime);

                    if (cmd.DeltaTimeBaseShoot < reflexBase)
                    {
                        cmd.DeltaTimeBaseShoot = reflexBase;
                    }
                    if (Game.Instance.IsBeginner)
                    {
                        cmd.DeltaTimeBaseShoot -= UnityEngine.Random.Range(0, 1000);
                    }
                    m_Server.ReceiveOppMsg(cmd);

                    m_SentGKeepingCmd = true;
                }
                break;
            case OPCODE_GAME.OpRoundFinished:
                {
                    // Emoji replies. As shooter: positive with 50% chance after a goal, negative
                    // with 30% after a miss. As keeper: negative with 30% after conceding,
                    // positive with 50% after a save. Range(0, 10) returns 0 to 9, so ≤ 4 is 5 in
                    // 10 and ≤ 2 is 3 in 10.
                    var data = message as SelveNo.RoundFinishedMsg;

                    int rand = UnityEngine.Random.Range(0, 2000);
                    if (m_GameState == GameState.GST_Shooting)
                    {
                        if (data.RoundRet.IsGoal)
                        {
                            if (UnityEngine.Random.Range(0, 10) <= 4)
                            {
                                int emoji = UnityEngine.Random.Range(0, positiveEmojis.Count);

                                var emojiMsg = positiveEmojis[emoji];

                                // Timed from the shot plus 0 to 1999; DeltaTimeBaseOnBallShoot
                                // must have a value, and the chosen list entry is a shared
                                // instance whose time is overwritten on each use.
                                emojiMsg.DeltaTimeBaseShoot = (int)RALVITIA.Time.DeltaTimeBaseOnBallShoot.Value + rand;

                                m_Server.ReceiveOppMsg(emojiMsg);
                            }
                        }
                        else
                        {
                            if (UnityEngine.Random.Range(0, 10) <= 2)
                            {
                                int emoji = UnityEngine.Random.Range(0, negativeEmojis.Count);

                                var emojiMsg = negativeEmojis[emoji];

                                emojiMsg.DeltaTimeBaseShoot = (int)RALVITIA.Time.DeltaTimeBaseOnBallShoot.Value + rand;

                                m_Server.ReceiveOppMsg(emojiMsg);
                            }
                        }
                    }
                    else
                    {
                        // Any state other than shooting is treated here as the keeper's side.
                        if (data.RoundRet.IsGoal)
                        {
                            if (UnityEngine.Random.Range(0, 10) <= 2)
                            {
                                int emoji = UnityEngine.Random.Range(0, negativeEmojis.Count);

                                var emojiMsg = negativeEmojis[emoji];

                                emojiMsg.DeltaTimeBaseShoot = (int)RALVITIA.Time.DeltaTimeBaseOnBallShoot.Value + rand;

                                m_Server.ReceiveOppMsg(emojiMsg);
                            }

                        }
                        else
                        {
                            if (UnityEngine.Random.Range(0, 10) <= 4)
                            {
                                int emoji = UnityEngine.Random.Range(0, positiveEmojis.Count);

                                var emojiMsg = positiveEmojis[emoji];

                                emojiMsg.DeltaTimeBaseShoot = (int)RALVITIA.Time.DeltaTimeBaseOnBallShoot.Value + rand;

                                m_Server.ReceiveOppMsg(emojiMsg);
                            }
                        }
                    }
                }
                break;
        }
    }
    /// <summary>
    /// Per-round chance, for shooter and keeper alike, of picking a random limited item instead of
    /// the single unlimited one.
    /// </summary>
    private float robotUseItemProbility = 0.05f;

    /// <summary>
    /// 0.35 + grade / 100 for a robot opponent, so grade 20 gives 0.55 and grade 50 gives 0.85. A
    /// non-robot or missing profile gives 0, which disables skill use.
    /// </summary>
    public float RobotUseSkillProbability
    {
        get
        {
            if (Player.GetOppPlayer().Profile != null && Player.GetOppPlayer().Profile.BasicData != null && Player.GetOppPlayer().Profile.BasicData.IsRobot)
            {
                float value = Player.GetOppPlayer().Profile.BasicData.RobotGrade / 50f;

                float rate = 0.35f + value / 2f;

                return rate;
            }
            return 0;
        }
    }

    /// <summary>
    /// Last shooting skill chosen, or -1; id 3 makes OnUpdate add spin.
    /// </summary>
    int useSkillID = -1;

    /// <summary>
    /// Picked after a good outcome for the robot; the constructor appends the neutral pair.
    /// </summary>
    private List<EmojiMsg> positiveEmojis = new List<EmojiMsg>{
        new EmojiMsg() { Emoji = EmojiType.Emotext1 },
        new EmojiMsg() { Emoji = EmojiType.Emotext5 }
    };

    /// <summary>
    /// Picked after a bad outcome for the robot; this list is also extended with the neutral pair.
    /// </summary>
    private List<EmojiMsg> negativeEmojis = new List<EmojiMsg>{
        new EmojiMsg() { Emoji = EmojiType.Emotext4 },
        new EmojiMsg() { Emoji = EmojiType.Emotext6 }
    };

    /// <summary>
    /// Mixed into both lists at construction and not picked from directly.
    /// </summary>
    private List<EmojiMsg> neutralEmojis = new List<EmojiMsg>{
        new EmojiMsg() { Emoji = EmojiType.Emotext2 },
        new EmojiMsg() { Emoji = EmojiType.Emotext3 }
    };
}
