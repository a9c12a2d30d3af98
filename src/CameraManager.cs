/*
 * Keeps a list of the scene's cameras, built at startup, and turns them on and off by matching
 * each camera's GameObject name to a CameraType name. Each render frame it also moves the shooting
 * and goalkeeping cameras. Game messages arriving through ReciveMessage set the state flags
 * (follow ball, stop moving, free control, line drawing) that UpdateShootCamera and
 * UpdateKeeperCamera read in OnRenderUpdate. Start must run before any lookup, because it fills
 * cameraToName and allCamera. ResetCameraState reattaches a camera to its dummy transform and
 * recaptures the offsets that the per-frame updates depend on.
 */
using SelveNo;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class CameraManager : MonoBase, IGameMessageReceiver
{
    /// <summary>
    /// Every enum name must equal a camera GameObject's name exactly, because lookups compare
    /// Camera.name with the value's ToString().
    /// </summary>
    public enum CameraType
    {
        None = 0,
        ShootCamera = 1,     
        KeeperCamera = 2,
        UICamera = 3,
        PreviewCamera = 4,
        MyPlayerCamera = 5,
        OppPlayerCamera = 6,
        Back3DCamera = 7,
        HighPolyCamera = 8,
        FreedomCamera = 9,
        KeeperCalCamera = 10,
        ChestCamera = 11,
    }

    public enum ShootCameraState
    {
        DefaultState = 0,
        ShootCameraFadeIn = 1,
        LgReplay2 = 2,
        ShootCameraFollowBall = 3,
        GkFinish = 4,
        LgReplay3 = 5,
        StFinish = 6,
        PlayerWin = 7,
        LgReplay1 = 8,
        PlayerLose = 9,
    }
    public enum FreedomCameraState
    {
        GkFinish = 0,
        StFinish = 1,
        
    }

    /// <summary>
    /// Assigned in Start, so it stays null until this component's Start has run.
    /// </summary>
    public static CameraManager Instance;
    /// <summary>
    /// Filled in Start from every active Camera in the scene and extended by AddCamera; GetCamera
    /// drops destroyed entries before searching.
    /// </summary>
    private List<Camera> allCamera;

    /// <summary>
    /// Holds one entry per enum value, the name string compared against Camera.name, so indexing it
    /// with any CameraType cannot miss.
    /// </summary>
    private Dictionary<CameraType, string> cameraToName = new Dictionary<CameraType, string>();

    /// <summary>
    /// Set to true on MsgGkeeperJump; no code in this class clears it.
    /// </summary>
    public bool receiveKeeperJump = false;

    //一些状态变量
    private int lastRelayNum = -1;
    private Animator shooteCameraAnimator;
    /// <summary>
    /// Gates DrawDebugLine in UpdateKeeperCamera; OpStartShooting and MsgKeeperJumped both clear
    /// it.
    /// </summary>
    private bool needDrawLine = false;

    // 状态变量 发射后相机跟随球
    private bool FollowBall = false;
    // 停止相机跟随球变量
    private bool StopMoveShootCamera = false;
    // 发射后，玩家用虚拟按键自由控制相机
    private bool shooterCameraFreedom = false;

    /// <summary>
    /// Starts true, so the keeper camera does not aim at the ball until MsgBallShooted arrives in
    /// goalkeeping mode.
    /// </summary>
    private bool stopMoveKeeprCamera = true;

    // shootCamera跟随球的偏移量
    private Vector3 initialOffset = new Vector3();

    // shootCamera移动位置
    private Vector3 shootCameraPos = new Vector3();

    private LineRenderer keeperOuterLine = null;
    private LineRenderer keeperInnerLine = null;

    // 一些限制变量
    private float shootCameraFollowBallMaxGoalOffset = 10f;


    /// <summary>
    /// -1 means no frame has been sampled since OpStartShooting.
    /// </summary>
    private float lastScreenOffsetY = -1;
    /// <summary>
    /// -1 means vertical following has not started; UpdateShootCamera switches it on the first time
    /// the ball's screen offset changes between frames.
    /// </summary>
    private float ballCameraOffsetY = -1;
    /// <summary>
    /// -1 means the net bounds have not been measured yet.
    /// </summary>
    private float netMaxZ = -1f;

    //onGooly状态 射门方向相机

    private Animator shooterCameraAnimator;
    /// <summary>
    /// Fetches the Animator from the ShootCamera GameObject on first use and caches it.
    /// </summary>
    private Animator ShooterCameraAnimator
    {
        get
        {
            if (shooterCameraAnimator == null)
            {
                shooterCameraAnimator = GetCamera(CameraType.ShootCamera).GetComponent<Animator>();
            }
            return shooterCameraAnimator;
        }
    }

    // onShoot state shoot camera
    private Camera shootCamera = null;

    /// <summary>
    /// Caches the lookup in shootCamera; other methods read that field directly, so they need this
    /// property to have been read first.
    /// </summary>
    public Camera ShootCamera
    {
        get
        {
            if (shootCamera == null)
            {
                shootCamera = GetCamera(CameraType.ShootCamera);
            }
            return shootCamera;
        }
    }

    private Camera keeperCamera = null;
    /// <summary>
    /// Fills the keeperCamera field on first read; AjustKeepCamera reads that field directly after
    /// calling this property.
    /// </summary>
    public Camera KeeperCamera
    {
        get
        {
            if (keeperCamera == null)
            {
                keeperCamera = GetCamera(CameraType.KeeperCamera);
            }
            return keeperCamera;
        }
    }

    private Animator keeperCameraAnimator = null;
    private Animator KeeperCameraAnimator
    {
        get
        {
            if (keeperCameraAnimator == null)
            {
                keeperCameraAnimator = GetCamera(CameraType.KeeperCamera).GetComponent<Animator>();
            }
            return keeperCameraAnimator;
        }
    }

    // 初始状态要瞄准哪个dummy
    public Dummys.DummyType ShootCameraDummyType;

    /// <summary>
    /// Set in ResetCameraState as the keeper camera's world offset from the goalkeeper dummy;
    /// UpdateKeeperCamera uses only its x.
    /// </summary>
    private Vector3 keeperCameraInitOffset = new Vector3();

    /// <summary>
    /// Registers the enum names, then collects and disables every camera except UICamera.
    /// </summary>
    private void Start()
    {
        Instance = this;

        foreach (CameraType cameraType in System.Enum.GetValues(typeof(CameraType)))
        {
            cameraToName.Add(cameraType, cameraType.ToString());
        }

        // Activates all child objects first, because FindObjectsOfType returns only active objects
        // and would otherwise miss cameras under this transform.
        var childs = transform.GetChilds(t =>
        {
            return t != null;
        });
        childs.ForEach(c => { c.gameObject.SetActive(true); });
        allCamera = GameObject.FindObjectsOfType<Camera>().ToList();
        allCamera.ForEach(c => { c.gameObject.SetActive(true); });
        allCamera.ForEach(c => { c.enabled = false; });
        // Only UICamera is left enabled; First throws if no camera has that name.
        allCamera.First(c => c.name.Equals("UICamera")).enabled = true;
    }

    /// <summary>
    /// 切换相机，即关掉所有相机，打开要打开的相机
    /// </summary>
    /// <param name="cameras"></param>
    public void SwitchCamera(params CameraType[] cameras)
    {
        // UICamera is skipped, so switching never turns it off.
        foreach (var c in allCamera)
        {
            if (c.name != "UICamera" && c.enabled)
            {
                c.enabled = false;
            }
        }
        foreach (var needOpenCamera in cameras)
        {
            // SingleOrDefault throws if two cameras share a name, and a requested camera that is
            // absent is skipped without error.
            Camera c = allCamera.SingleOrDefault(ca => ca.name.Equals(cameraToName[needOpenCamera]));
            if (c != null)
            {
                c.enabled = true;
            }
        }
    }

    public void OpenCamera(CameraType cameraType)
    {
        Camera needOpenCamera = allCamera.SingleOrDefault(c => c.name.Equals(cameraToName[cameraType]));
        if (needOpenCamera != null)
        {
            needOpenCamera.enabled = true;
        }
    }

    public bool IsCameraOpen(CameraType cameraType)
    {
        Camera needOpenCamera = allCamera.SingleOrDefault(c => c.name.Equals(cameraToName[cameraType]));
        if (needOpenCamera != null)
        {
            // A camera counts as open only if its component is enabled and its GameObject is
            // active in the hierarchy.
            return needOpenCamera.enabled && needOpenCamera.gameObject.activeInHierarchy;
        }
        return false;
    }

    public void CloseCamera(CameraType cameraType)
    {
        Camera needOpenCamera = allCamera.SingleOrDefault(c => c.name.Equals(cameraToName[cameraType]));
        if (needOpenCamera != null)
        {
            needOpenCamera.enabled = false;
        }
    }

    public void AddCamera(Camera c)
    {
        if (!allCamera.Contains(c))
        {
            allCamera.Add(c);
        }
    }

    /// <summary>
    /// Unlike SwitchCamera, this also disables UICamera.
    /// </summary>
    public void CloseAllCamera()
    {
        allCamera.ForEach(c => { c.enabled = false; });
    }

    public Camera GetCamera(CameraType cameraType)
    {
        // Removes destroyed cameras first (Unity's null comparison), so the name lookup does not
        // touch dead objects; it returns null when no name matches.
        allCamera.RemoveAll(c => c == null);
        return allCamera.SingleOrDefault(c => c.name.Equals(cameraToName[cameraType]));
    }

    /// <summary>
    /// 调整相机fieldOfView 使得场景在不同分辨率下都能完整的显示
    /// </summary>
    /// <param name="camera"></param>
    public void ChangeCameraFovByResolution(Camera camera)
    {
        // 参考分辨率
        float aspectRatioRef = Constants.RefResolutionWidth / Constants.RefResolutinHeight;

        // 相机的fieldOfView，垂直
        float vFOV = camera.fieldOfView * Mathf.Deg2Rad;

        // Keeps the horizontal angle that the reference aspect would give. For example, with
        // 960/640 = 1.5 and a vertical FOV of 60°, tan 30° × 1.5 ≈ 0.866, so hFOV ≈ 81.8°.
        float hFOVRef = 2 * Mathf.Atan(Mathf.Tan(vFOV / 2) * aspectRatioRef);

        float nowAspectRatio = (float)Screen.width / Screen.height;

        // Converts back to a vertical FOV for the current aspect: on 1920×1080 (1.778), 0.866 /
        // 1.778 ≈ 0.487, which gives about 52° vertical, so wider screens get a smaller vertical
        // FOV.
        float vFOVNow = 2 * Mathf.Atan(Mathf.Tan(hFOVRef / 2) / nowAspectRatio);

        camera.fieldOfView = vFOVNow * Mathf.Rad2Deg; ;
    }

    //状态变量
    Vector3 shootCirclePos;

    /// <summary>
    /// Dispatches on the message opcode and only changes flags or camera setup; the actual movement
    /// happens in the per-frame updates.
    /// </summary>
    public void ReciveMessage(Google.Protobuf.IMessage message)
    {
        switch (message.OpCode())
        {
            case OPCODE_GAME.MsgBallShooted:
                {
                    // The keeper camera starts aiming at the ball only in goalkeeping mode.
                    if (Game.Instance.GameMode == E_GAME_MODE.EGM_GOALKEEPING)
                    {
                        stopMoveKeeprCamera = false;
                    }
                }
                break;
            case OPCODE_GAME.MsgShooterStartRun:
                {
                    var msg = message as SelveNo.ShooterStartRunMsg;
                    // A replay stops ball following, resets the shoot camera to its dummy pose and
                    // plays one of the LgReplay1 to LgReplay3 clips; Random.Range with int bounds
                    // (1, 4) returns 1, 2 or 3.
                    if (msg.Replay)
                    {
                        FollowBall = false;
                        ResetCameraState(CameraType.ShootCamera);
                        ShooterCameraAnimator.enabled = true;
                        ShooterCameraAnimator.enabled = true;
                        if (lastRelayNum == -1)
                        {
                            lastRelayNum = UnityEngine.Random.Range(1, 4);
                            ShooterCameraAnimator.Play("LgReplay" + lastRelayNum);
                        }
                        else
                        {
                            // Rolls again until the number differs from the last one, so two
                            // replays in a row never use the same clip; for example, after 2 the
                            // result is 1 or 3.
                            int newPlayNum = lastRelayNum;
                            while (newPlayNum == lastRelayNum)
                            {
                                newPlayNum = UnityEngine.Random.Range(1, 4);
                            }
                            lastRelayNum = newPlayNum;
                            ShooterCameraAnimator.Play("LgReplay" + lastRelayNum);
                        }
                    }
                    else
                    {
                        FollowBall = true;
                    }
                }
                break;
            case OPCODE_GAME.MsgGkeeperJump:
                {
                    receiveKeeperJump = true;
                }
                break;
            case OPCODE_GAME.OpStartShooting:
                {
                    // Resets the -1 markers so vertical-follow detection starts over for the new
                    // shot, and hides any keeper lines already created.
                    FollowBall = false;
                    StopMoveShootCamera = false;
                    lastScreenOffsetY = -1;
                    ballCameraOffsetY = -1;
                    needDrawLine = false;
                    if (keeperOuterLine != null)
                    {
                        keeperOuterLine.gameObject.SetActive(false);
                    }
                    if (keeperInnerLine != null)
                    {
                        keeperInnerLine.gameObject.SetActive(false);
                    }
                }
                break;
            case OPCODE_GAME.MsgBallCloseToGoal:
                {
                    // Freezes both the shoot-camera follow and the keeper-camera aiming once the
                    // ball nears the goal.
                    StopMoveShootCamera = true;
                    stopMoveKeeprCamera = true;
                }
                break;
            case OPCODE_GAME.MsgShootReplay:
                {
                    var msg = message as SelveNo.ClientInnerMsg;
                    bool isReplay = msg.Get<bool>("replay");
                    // Free control is the opposite of the replay flag; the setter also switches
                    // the animator.
                    ShooterCameraFreedom = isReplay == true ? false : true;
                }
                break;

            case OPCODE_GAME.MsgKeeperJumped:
                {
                    needDrawLine = false;
                }
                break;
            case OPCODE_GAME.OpStartGoalkeeping:
                {
                    // Shows the lines only if DrawDebugLine has already created them.
                    if (keeperOuterLine != null)
                    {
                        keeperOuterLine.gameObject.SetActive(true);
                    }
                    if (keeperInnerLine != null)
                    {
                        keeperInnerLine.gameObject.SetActive(true);
                    }
                }
                break;
            // Freezes the keeper camera; only MsgBallShooted in goalkeeping mode releases it.
            case OPCODE_GAME.MsgPlayRoundAnimation: //限制相机一段时间内不动
                if (!stopMoveKeeprCamera)
                {
                    stopMoveKeeprCamera = true;
                }
                break;
        }
    }

    // 是否允许玩家自由控制相机
    public bool ShooterCameraFreedom
    {
        get
        {
            return shooterCameraFreedom;
        }
        set
        {
            // The animator stays disabled while free control is on. Turning free control on
            // recaptures the ball offset, so following starts from the current framing.
            ShooterCameraAnimator.enabled = !value;
            shooterCameraFreedom = value;
            if (value)
            {
                ShooterCameraAnimator.enabled = false;
                SetInitialOffset();
            }
        }
    }

    private float NetMaxZ
    {
        get
        {
            // Measures the max z of the net dummy's renderer bounds once, then returns the cached
            // value.
            if (netMaxZ == -1)
            {
                netMaxZ = Dummys.Instance.GetDummyTransform(Dummys.DummyType.DummyNet).GetComponent<Renderer>().bounds.max.z;
            }
            return netMaxZ;
        }
    }

    // 设定ShootCamera偏移量
    private void SetInitialOffset()
    {
        // Reading ShootCamera here fills the shootCamera field that the next lines use directly.
        Transform DummyGkT = Dummys.Instance.GetDummyTransform(Dummys.DummyType.DummyGK);
        Vector3 ShootCameraToGoalForward = DummyGkT.position - ShootCamera.transform.position;
        Ball ball = (Ball)EntityManager.Instance.GetEntity(Etype.Ball);
        Vector3 ballToShootCamera = ball.transform.position - shootCamera.transform.position;
        // Keeps only the part of the camera-to-ball vector along the camera-to-keeper direction.
        Vector3 ballProjection = Vector3.Project(ballToShootCamera, ShootCameraToGoalForward);
        initialOffset = ballProjection;
        float y = shootCamera.transform.position.y - ball.transform.position.y;
        // Replaces the projected y with the camera's height above the ball; UpdateShootCamera
        // compares against this baseline.
        initialOffset = new Vector3(initialOffset.x, y, initialOffset.z);
    }

    public override void OnRenderUpdate()
    {
        // Both updates run every frame, but each one acts only in its own game mode.
        base.OnRenderUpdate();
        UpdateKeeperCamera();
        UpdateShootCamera();
    }

    private void UpdateKeeperCamera()
    {
        if (Game.Instance.GameMode == E_GAME_MODE.EGM_GOALKEEPING)
        {
            Camera keeperCamera = GetCamera(CameraType.KeeperCamera);
            Vector3 cameraPos = keeperCamera.transform.position;
            // Only x follows the keeper; y and z stay where the camera is.
            Vector3 targetPos = new Vector3(keeperCameraInitOffset.x + Player.GetKeeper().transform.position.x, cameraPos.y, cameraPos.z);
            if (Mathf.Abs(cameraPos.x - targetPos.x) > 0.1f)
            {
                // Moves 10% of the remaining gap per frame until within 0.1. For example, from x 0
                // toward 2 the steps are 0.2, then 0.38.
                keeperCamera.transform.position = Vector3.Lerp(keeperCamera.transform.position, targetPos, 0.1f);
            }

            #region 绘制射门方向的外围线框
            if (needDrawLine)
            {
                DrawDebugLine();
            }
            #endregion

            // While frozen the camera still slides sideways, but it does not re-aim at the ball.
            if (stopMoveKeeprCamera) return;

            AjustKeepCamera();
        }
    }

    /// <summary>
    /// Leaves the camera alone while the ball sits inside the middle box from 1/5 to 4/5 of the
    /// screen. Otherwise it turns the camera toward a point shifted from the screen centre by how
    /// far the ball is outside that box.
    /// </summary>
    private void AjustKeepCamera()
    {
        int screenWidth = Screen.width;
        int screenHeight = Screen.height;
        int minWidth = (int)(screenWidth / 5f);
        int maxWidth = (int)(screenWidth / 5f * 4f);
        var minHeight = (int)(screenHeight / 5f);
        var maxHeight = (int)(screenHeight / 5f * 4f);

        // Reading KeeperCamera fills the keeperCamera field used further down.
        Vector2 ballScreenPos = KeeperCamera.WorldToScreenPoint(Ball.GetBall().transform.position);
        if (ballScreenPos.x > minWidth && ballScreenPos.x < maxWidth && ballScreenPos.y > minHeight && ballScreenPos.y < maxHeight)
        {
            return;
        }

        Ball b = Ball.GetBall();
        float objectScreenPosX = (float)screenWidth / 2;
        float objectScreenPosY = (float)screenHeight / 2;
        // The z gap between camera and ball serves as the depth for turning the shifted screen
        // point back into a world point.
        float objectScreenPosZ = (keeperCamera.transform.position - b.transform.position).z;

        if (ballScreenPos.x < minWidth)
        {
            // For example, on a screen 1000 wide, minWidth is 200; a ball at x 100 moves the aim
            // point to 500 − 100 = 400.
            objectScreenPosX -= (minWidth - ballScreenPos.x);
        }

        if (ballScreenPos.x > maxWidth)
        {
            objectScreenPosX += ballScreenPos.x - maxWidth;
        }

        if (ballScreenPos.y < minHeight)
        {
            objectScreenPosY -= minHeight - ballScreenPos.y;
        }

        if (ballScreenPos.y > maxHeight)
        {
            objectScreenPosY += ballScreenPos.y - maxHeight;
        }

        Vector3 objectPos = keeperCamera.ScreenToWorldPoint(new Vector3(objectScreenPosX, objectScreenPosY, objectScreenPosZ));
        keeperCamera.transform.LookAt(objectPos);
    }

    /// <summary>
    /// Draws two closed rectangles in the plane x = keeper x. The outer one spans the config target
    /// ranges, with its y values scaled by Att_LeapingScale and offset by the keeper's y. The inner
    /// one is ShortJumpWidth wide, centred on the keeper's y, and spans z from GKStandingHeight to
    /// GKTargetMinY.
    /// </summary>
    private void DrawDebugLine()
    {
        float attLeapingScale = Player.GetKeeperConfig<float>("Att_LeapingScale");
        Vector3 keeperPos = Player.GetKeeper().GetPosition();
        float pathZ = Player.GetKeeperConfig<float>("GKTargetMinY");
        float ballZ = Player.GetKeeperConfig<float>("GKTargetMaxY");
        float ballMinX = Player.GetKeeperConfig<float>("GKTargetMinX") * attLeapingScale + keeperPos.y;
        float ballMaxX = Player.GetKeeperConfig<float>("GKTargetMaxX") * attLeapingScale + keeperPos.y;

        // The line objects are created from the "GamePlay/Line" prefab on the first draw and then
        // reused.
        if (keeperOuterLine == null)
        {
            GameObject linePrefab = ResourceManager.Instance.Load<GameObject>("GamePlay/Line");
            GameObject topLine = GameObject.Instantiate(linePrefab);
            topLine.name = "goaloutline";
            keeperOuterLine = topLine.GetComponent<LineRenderer>();
            keeperOuterLine.startColor = Color.red;
            keeperOuterLine.endColor = Color.red;
            keeperOuterLine.startWidth = 0.05f;
            keeperOuterLine.endWidth = 0.05f;
        }
        if (keeperInnerLine == null)
        {
            GameObject linePrefab = ResourceManager.Instance.Load<GameObject>("GamePlay/Line");
            GameObject topLine = GameObject.Instantiate(linePrefab);
            topLine.name = "goalinnerline";
            keeperInnerLine = topLine.GetComponent<LineRenderer>();
            keeperInnerLine.material.color = Color.yellow;
            keeperInnerLine.startColor = Color.yellow;
            keeperInnerLine.endColor = Color.yellow;
            keeperInnerLine.startWidth = 0.05f;
            keeperInnerLine.endWidth = 0.05f;
        }

        float pathX = keeperPos.x;

        Vector3 leftUp = new Vector3(keeperPos.x, ballMaxX, ballZ);

        Vector3 leftDown = new Vector3(keeperPos.x, ballMinX, ballZ);

        Vector3 rightUp = new Vector3(keeperPos.x, ballMaxX, pathZ);

        Vector3 rightDown = new Vector3(keeperPos.x, ballMinX, pathZ);

        List<Vector3> vecList = new List<Vector3>();
        vecList.Add(leftUp.ToUnityVector3());
        vecList.Add(leftDown.ToUnityVector3());
        vecList.Add(rightDown.ToUnityVector3());
        vecList.Add(rightUp.ToUnityVector3());
        // Repeating the first corner closes the rectangle, which gives five points for four edges.
        vecList.Add(leftUp.ToUnityVector3());

        keeperOuterLine.positionCount = vecList.Count;
        keeperOuterLine.SetPositions(vecList.ToArray());

        float shortJumpWidth = Player.GetKeeperConfig<float>("ShortJumpWidth");
        float radius = shortJumpWidth / 2;
        float ktp = Player.GetKeeperConfig<float>("GKStandingHeight");

        float keeperTempPostionX = pathZ;
        float YOfLeftUp = ktp;

        float tempYOfLeftUp = keeperPos.y - radius;
        float tempYOfLeftDown = keeperPos.y + radius;

        Vector3 leftUp2 = new Vector3(keeperPos.x, tempYOfLeftDown, YOfLeftUp);

        Vector3 leftDown2 = new Vector3(keeperPos.x, tempYOfLeftUp, YOfLeftUp);

        Vector3 rightDown2 = new Vector3(keeperPos.x, tempYOfLeftUp, keeperTempPostionX);

        Vector3 rightUp2 = new Vector3(keeperPos.x, tempYOfLeftDown, keeperTempPostionX);

        List<Vector3> vecList2 = new List<Vector3>();
        vecList2.Add(leftUp2.ToUnityVector3());
        vecList2.Add(leftDown2.ToUnityVector3());
        vecList2.Add(rightDown2.ToUnityVector3());
        vecList2.Add(rightUp2.ToUnityVector3());
        vecList2.Add(leftUp2.ToUnityVector3());

        keeperInnerLine.positionCount = vecList2.Count;
        keeperInnerLine.SetPositions(vecList2.ToArray());
    }

    /// <summary>
    /// Moves the shoot camera with the ball only in shooting mode, with free control and FollowBall
    /// both on, until the ball nears the goal or the net top.
    /// </summary>
    private void UpdateShootCamera()
    {
        //如果射门成功，禁止摄像机自由移动
        if (Game.Instance.GameMode == E_GAME_MODE.EGM_SHOOTING && ShooterCameraFreedom == true && FollowBall == true)
        {
            // 球非常接近球门以后，停止跟随球
            if (StopMoveShootCamera)
            {
                return;
            }

            // Same projection as SetInitialOffset, so the deltas below are measured against that
            // baseline.
            Transform DummyGkT = Dummys.Instance.GetDummyTransform(Dummys.DummyType.DummyGK);
            Vector3 ShootCameraToGoalForward = DummyGkT.position - ShootCamera.transform.position;
            Ball ball = (Ball)EntityManager.Instance.GetEntity(Etype.Ball);
            Vector3 ballToShootCamera = ball.transform.position - shootCamera.transform.position;
            Vector3 ballProjection = Vector3.Project(ballToShootCamera, ShootCameraToGoalForward);
            // 球离球门顶很接近后停止跟随球
            if (ball.transform.position.z > NetMaxZ - shootCameraFollowBallMaxGoalOffset)
            {
                return;
            }

            // 按照屏幕上下1/3占位来确定yOffset
            Vector3 viewPos = shootCamera.WorldToScreenPoint(ball.transform.position);
            // Integer division comes first: a height of 1080 gives 154 × 2 = 308, and
            // screenOffsetY is the ball's screen y minus 308, floored at 0.
            float distance = Screen.height / 7 * 2;
            float screenOffsetY = viewPos.y - distance < 0 ? 0 : viewPos.y - distance;

            // The first change in the offset between two sampled frames starts vertical following:
            // the y baseline is reset to the current camera-above-ball height, so
            // ballCameraOffsetY starts at 0.
            if (lastScreenOffsetY != -1 && lastScreenOffsetY != screenOffsetY && ballCameraOffsetY == -1)
            {
                initialOffset = new Vector3(initialOffset.x, shootCamera.transform.position.y - ball.transform.position.y, initialOffset.z);
                ballCameraOffsetY = initialOffset.y - (shootCamera.transform.position.y - ball.transform.position.y);
            }
            lastScreenOffsetY = screenOffsetY;
            if (ballCameraOffsetY != -1)
            {
                // After that, this is how far the ball has risen relative to the camera since the
                // baseline; a positive value raises the target by that amount.
                ballCameraOffsetY = initialOffset.y - (shootCamera.transform.position.y - ball.transform.position.y);
            }

            float x = ballProjection.z - initialOffset.z;
            float y = 0;
            if (ballCameraOffsetY == -1)
            {
                y = 0;
            }
            if (ballCameraOffsetY < 0 && ballCameraOffsetY != -1)
            {
                y = 0;
            }
            if (ballCameraOffsetY > 0)
            {
                y = ballCameraOffsetY;
            }

            x = x > 0 ? x : 0;
            Vector3 shootTargetPos = shootCamera.transform.position + new Vector3(ballProjection.x - initialOffset.x, y, x);
            shootCameraPos = shootTargetPos;
            // Clamps the target x to [-20, 20], then moves 10% of the way per frame.
            shootCameraPos = new Vector3(Mathf.Clamp(shootCameraPos.x, -20, 20), shootCameraPos.y, shootCameraPos.z);
            ShootCamera.transform.position = Vector3.Lerp(shootCamera.transform.position, shootCameraPos, 0.1f);
        }
    }

    #region Reset CameraState
    /// <summary>
    /// Only ShootCamera and KeeperCamera have a reset; any other value does nothing.
    /// </summary>
    public void ResetCameraState(CameraType cameraType)
    {
        switch (cameraType)
        {
            case CameraType.ShootCamera:
                // The shoot camera goes under the child named DummyShootCamera. That parent takes
                // the pose of the dummy chosen by ShootCameraDummyType, and the camera copies that
                // dummy Camera's FOV and zeroes its local pose.
                var shootCameraDummy = Dummys.Instance.GetDummyTransform(this.ShootCameraDummyType);

                // 挂载状态
                ShootCamera.transform.SetParent(this.transform.Find(Dummys.DummyType.DummyShootCamera.ToString()));
                var shootCameraParentTransform = shootCamera.transform.parent;
                shootCameraParentTransform.transform.position = shootCameraDummy.position;
                shootCameraParentTransform.transform.rotation = shootCameraDummy.rotation;
                var camera = shootCameraDummy.GetComponent<Camera>();
                ShootCamera.fieldOfView = camera.fieldOfView;

                ShooterCameraAnimator.enabled = false;

                ShootCamera.transform.localPosition = Vector3.zero;
                ShootCamera.transform.localRotation = Quaternion.identity;
                break;
            case CameraType.KeeperCamera:
                // Dummy状态
                var kcDummy = Dummys.Instance.GetDummyTransform(Dummys.DummyType.DummyKeeperCamera);
                KeeperCamera.transform.SetParent(kcDummy);

                keeperCamera.transform.localPosition = Vector3.zero;
                keeperCamera.transform.localRotation = Quaternion.identity;
                // Recorded after the camera snaps to its dummy, then AjustKeepCamera aims it at
                // once.
                keeperCameraInitOffset = keeperCamera.transform.position - Dummys.Instance.GetDummyTransform(Dummys.DummyType.DummyGK).position;
                AjustKeepCamera();
                break;
        }
    }
    #endregion
}
