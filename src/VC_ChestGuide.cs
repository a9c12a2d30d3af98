/*
 * Runs a step-by-step tutorial overlay that guides the player through claiming a first chest,
 * unlocking it, opening it and then equipping. Game messages arriving in ReciveMessage pick the
 * step, and each public Show method raises the overlay to the top and hides the hand. Most steps
 * first show a PromptBox whose callback starts the hand animation. Each animation places the hand
 * one unit above a contact point, tweens it down over one second and then loops through PlayEffect
 * until pause is set. While BlockAll is false, the raycast filter lets clicks through only inside
 * noBlcokRecttransform, so just the highlighted button stays clickable.
 */
using DG.Tweening;
using SelveNo;
using UnityEngine;
using UnityEngine.UI;

public class VC_ChestGuide : ViewComponetBase, ICanvasRaycastFilter
{
    /// <summary>
    /// The one rect that clicks may pass through while BlockAll is false; each step points it at
    /// its own highlight button.
    /// </summary>
    protected RectTransform noBlcokRecttransform;
    /// <summary>
    /// When true the overlay swallows every click on it; steps set it false once their target
    /// button is placed.
    /// </summary>
    protected bool BlockAll { get; set; }

    private Camera uiCamra;
    private RectTransform hand;               //手
    private Transform equipContactPoint;      //装备接触位置
    private RectTransform equipButton;
    private Transform equipButtonTF;
    private Transform chestContactPoint;      //宝箱接触位置
    private Transform chestPos0;           //宝箱位置
    private RectTransform chestButton;
    private Transform unlockContactPoint;     //解锁按钮接触位置
    private Transform chestPosShow;           //解锁位置
    private RectTransform unlockButton;        //解锁按钮
    /// <summary>
    /// The single running hand tween; every step kills it before starting a new one so that two
    /// tweens never drive the hand at once.
    /// </summary>
    private Tweener tweener;                   //动画控制
    /// <summary>
    /// Delay timer used by the unlock and equip steps; kept so OnDistroy can cancel a pending
    /// callback.
    /// </summary>
    private Timer timer;
    /// <summary>
    /// Set once the first step runs; ReciveMessage ignores every later step unless it is true.
    /// </summary>
    private bool startGuide;


    /// <summary>
    /// Where each loop in PlayEffect restarts the hand, one unit above the current contact point.
    /// </summary>
    Vector3 handOldPos;

    /// <summary>
    /// When true, PlayEffect stops the hint particle and does not restart the tween, which ends the
    /// hand loop.
    /// </summary>
    bool pause;
    public void Awake()
    {
        // The skip setting marks both the chest and equip guides as done, so the check below
        // destroys the overlay.
        if (GameConfigurations.Instance.GetMyConfig<bool>("SkipCEGuide"))
        {
            Archive.SetChestGuided(1);
            Archive.SetEquipGuided(1);
        }
        // A finished guide removes the overlay at once, unless a step already started it in this
        // session.
        if (Archive.GetChestGuided() && !startGuide)
        {
            GameObject.DestroyImmediate(gameObject);
            return;
        }
        //隐藏不需要的UI
        gameObject.SetActive(false);
        //初始化
        Init();

        //开启第一次引导
        if(ChestManager.Instance.haveFirstGuide && !startGuide)
            ShowClickChestPosGuide();
        
    }
    /// <summary>
    /// 初始化操作
    /// </summary>
    private void Init()
    {
        BlockAll = true;
        // Cached for IsRaycastLocationValid, which tests against this camera rather than the event
        // camera.
        uiCamra = CameraManager.Instance.GetCamera(CameraManager.CameraType.UICamera);
        hand = transform.FindChildRecursive("hand").GetComponent<RectTransform>();
        equipContactPoint = transform.FindChildRecursive("EquipContactPoint");
        equipButton = transform.FindChildRecursive("EquipButton").GetComponent<RectTransform>();
        chestContactPoint = transform.FindChildRecursive("ChestContactPoint");
        chestButton = transform.FindChildRecursive("ChestButton").GetComponent<RectTransform>();
        unlockContactPoint = transform.FindChildRecursive("UnlockContactPoint");
        unlockButton = transform.FindChildRecursive("UnlockButton").GetComponent<RectTransform>();
        // The chest, unlock and equip targets are looked up under the parent view, so those
        // sibling views must already exist when Init runs.
        chestPos0 = transform.parent.FindChildRecursive("VC_ChestPos0").FindChildRecursive("ChestIcon");
        chestPosShow = transform.parent.FindChildRecursive("ChestPosInfoShow").FindChildRecursive("OperateButton");
        equipButtonTF = transform.parent.FindChildRecursive("VC_MainMenu").FindChildRecursive("EquipButton");
    }

    private void PlayEffect(Transform tf)
    {
        // A step that set pause ends the loop here on the next tween completion.
        if (pause) {
            Effects.Instance.Stop(EffectID.UIClickHint);
            return;
        }
        Effects.Instance.AttachParticle(EffectID.UIClickHint, tf.gameObject, false, 1.5f, false, true);
        if (tweener != null)
        {
            // Kill(false) stops the tween without completing it, so its OnComplete does not fire a
            // second loop.
            tweener.Kill(false);
        }
        hand.transform.position = this.handOldPos;

        // Each completion calls PlayEffect again, which repeats a one-second move from handOldPos
        // to tf.
        tweener = hand.DOMove(tf.position, 1).OnComplete(() =>
        {
            PlayEffect(tf);
        });

    }

    private void OnDistroy()
    {
        if (tweener != null)
        {
            tweener.Kill(false);
        }

        if(timer != null)
        {
            timer.Cancel();
        }
    }
    /// <summary>
    /// BlockRayCast组件作用是进制引导之外的点击，但我们希望继续响应点击，所以重写BlockRayCast的判断方法，使它不阻挡特定区域射线
    /// </summary>
    public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
    {
        if (BlockAll)
        {
            return true;
        }
        else
        {
            bool judge = RectTransformUtility.RectangleContainsScreenPoint(noBlcokRecttransform, sp, uiCamra);
            return !judge;
        }
    }
    /// <summary>
    /// 点击宝箱位置引导逻辑
    /// </summary>
    public void ShowClickChestPosGuide()
    {
        // The flag is saved before the player acts, so a restart mid-guide goes down the destroy
        // path in Awake.
        Archive.SetChestGuided(1);
        startGuide = true;
        // Fills in the references when Init has not already done so.
        if(hand == null)
            Init();
        gameObject.SetActive(true);
        //设置UI深度
        transform.SetAsLastSibling();
        hand.gameObject.SetActive(false);
        pause = true;
        // The hand animation starts only when the prompt's callback runs.
        PromptBox.Show(((string[])(TextManager.Instance["TXT_00001"]))[0], (string[])TextManager.Instance["TXT_00138"], ClickGuideChestAnim);
    }

    private void ClickGuideChestAnim()
    {
        hand.gameObject.SetActive(true);
        BlockAll = false;
        // Moves both the highlight button and the contact point onto the real chest icon so the
        // pass-through rect and the hand target match it.
        chestButton.transform.position = chestPos0.position;
        chestContactPoint.position = chestPos0.position;
        noBlcokRecttransform = chestButton;
        // Starting one unit above and tweening down produces the tap motion; handOldPos keeps that
        // start for the loop.
        hand.transform.position = chestContactPoint.position + new Vector3(0, 1, 0);
        handOldPos = hand.transform.position;
        chestButton.gameObject.SetActive(true);
        equipButton.gameObject.SetActive(false);
        unlockButton.gameObject.SetActive(false);
        hand.gameObject.SetActive(true);
        pause = false;
        if (tweener != null)
        {
            tweener.Kill(false);
        }
        tweener = hand.DOMove(chestContactPoint.position, 1).OnComplete(() =>
        {
            PlayEffect(chestContactPoint);
        });
    }


    /// <summary>
    /// 显示解锁宝箱提示
    /// </summary>
    public void ShowUnlockChestGuide()
    {
        transform.SetAsLastSibling();
        hand.gameObject.SetActive(false);
        pause = true;
        // Unlike the other steps, this one shows no prompt and goes straight to the animation.
        ClickUnlockChestAnim();

    }
    private void ClickUnlockChestAnim()
    {
        BlockAll = false;
        unlockButton.transform.position = chestPosShow.position;
        unlockContactPoint.position = chestPosShow.position;
        noBlcokRecttransform = unlockButton;
        chestContactPoint = null;
        hand.transform.position = unlockContactPoint.position + new Vector3(0, 1, 0);
        handOldPos = hand.transform.position;
        chestButton.gameObject.SetActive(false);
        equipButton.gameObject.SetActive(false);
        unlockButton.gameObject.SetActive(true);
        pause = false;
        if (tweener != null)
        {
            tweener.Kill(false);
        }
        // The hand stays hidden for 0.2 seconds before the tween starts.
        timer = Timer.Register(0.2f, ()=> {
            hand.gameObject.SetActive(true);
            tweener = hand.DOMove(unlockContactPoint.position, 1).OnComplete(()=> {
                PlayEffect(unlockContactPoint);
            });
        });
        
    }
    /// <summary>
    /// 显示打开宝箱提示
    /// </summary>
    public void ShowOpenChestGuide()
    {
        //设置UI深度
        transform.SetAsLastSibling();
        hand.gameObject.SetActive(false);
        pause = true;
        //点击打开宝箱
        PromptBox.Show(((string[])(TextManager.Instance["TXT_00001"]))[0], (string[])TextManager.Instance["TXT_00140"], ClickOpenChestButtonAnim);
    }

    private void ClickOpenChestButtonAnim()
    {
        BlockAll = false;
        unlockButton.transform.position = chestPosShow.position;
        unlockContactPoint.position = chestPosShow.position;
        noBlcokRecttransform = unlockButton;
        hand.transform.position = unlockContactPoint.position + new Vector3(0, 1, 0);
        handOldPos = hand.transform.position;
        chestButton.gameObject.SetActive(false);
        equipButton.gameObject.SetActive(false);
        unlockButton.gameObject.SetActive(true);
        pause = false;
        if (tweener != null)
        {
            tweener.Kill(false);
        }
        hand.gameObject.SetActive(true);
        tweener = hand.DOMove(unlockContactPoint.position, 1).OnComplete(() =>
        {
            PlayEffect(unlockContactPoint);
        });
    }
    /// <summary>
    /// 点击Equip提示
    /// </summary>
    public void ShowEquipGuide()
    {
        //设置UI深度
        transform.SetAsLastSibling();
        hand.gameObject.SetActive(false);
        pause = true;
        PromptBox.Show(((string[])(TextManager.Instance["TXT_00001"]))[0], (string[])TextManager.Instance["TXT_00141"], ClickEquipAnim);

    }

    private void ClickEquipAnim()
    {
        BlockAll = false;
        equipButton.transform.position = equipButtonTF.position;
        equipContactPoint.position = equipButtonTF.position;
        noBlcokRecttransform = equipButton;
        unlockContactPoint = null;
        hand.transform.position = equipContactPoint.position + new Vector3(0, 1, 0);
        handOldPos = hand.transform.position;
        chestButton.gameObject.SetActive(false);
        equipButton.gameObject.SetActive(true);
        unlockButton.gameObject.SetActive(false);
        pause = false;
        if (tweener != null)
        {
            tweener.Kill(false);
        }
        timer = Timer.Register(0.2f, () => {
            hand.gameObject.SetActive(true);
            tweener = hand.DOMove(equipContactPoint.position, 1).OnComplete(() => {
                PlayEffect(equipContactPoint);
            });
        });

    }
    public void ShowUnlockingGuide()
    {
        // Blocks all input while the chest is unlocking, and pause plus the kill stops the hand
        // loop until the next step.
        BlockAll = true;
        transform.SetAsLastSibling();
        hand.gameObject.SetActive(false);
        pause = true;
        if (tweener != null)
        {
            tweener.Kill(false);
        }
    }
    public override void ReciveMessage(Google.Protobuf.IMessage message)
    {
        switch (message.OpCode())
        {
            //点击宝箱位置引导
            case OPCODE_GAME.MsgGainedFirstGuideChest:
                {
                    // Starts the guide only if it is not saved as done and has not already
                    // started.
                    if (!Archive.GetChestGuided() && !startGuide)
                        ShowClickChestPosGuide();
                }
                break;
            //显示解锁宝箱
            case OPCODE_GAME.MsgUnlockFirstGuideChest:
                {
                    // The later steps run only after the first step set startGuide, in the order
                    // unlock, unlocking, open, equip.
                    if(startGuide)
                        ShowUnlockChestGuide();
                }
                break;
            case OPCODE_GAME.MsgChestStartUnlock:
                {
                    if(startGuide)
                        ShowUnlockingGuide();
                }
                break;
            case OPCODE_GAME.MsgUnlockedFirstGuideChest:
                {
                    if (startGuide)
                        ShowOpenChestGuide();
                }
                break;
            case OPCODE_GAME.MsgChestOpenOver:
                {
                    if(startGuide)
                        ShowEquipGuide();
                }
                break;
            case OPCODE_GAME.MsgClosedEquipPanel:
                {
                }
                break;
        }
    }

}
