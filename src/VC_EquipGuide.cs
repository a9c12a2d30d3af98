/*
 * Runs a one-time guide that leads the player to equipment 1112: confirm a prompt, tap its icon,
 * tap replace, then tap close. Each step moves a hand pointer above a target button, loops a tap
 * animation with an effect, and lets touches through only inside that button while this overlay
 * takes the rest. Messages move the steps on: MsgOpenedEquipShowPanel starts the replace step,
 * MsgEquipReplace the close step, and MsgClosedEquipPanel ends the guide by dispatching
 * MsgOverEquipGuide. The Archive flag is set once the first prompt is accepted, so later loads
 * destroy the overlay.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using SGF;
using DG.Tweening;
using SelveNo;
using Google.Protobuf;

/// <summary>
/// 装备引导
/// </summary>
public class VC_EquipGuide : ViewComponetBase, ICanvasRaycastFilter
{
    /// <summary>
    /// 未屏蔽的区域
    /// </summary>
    protected RectTransform noBlcokRecttransform;
    PlayerShowView playerShowView;

    Camera uiCamra;

    RectTransform hand;
    Transform replaceContactPoint;
    RectTransform replaceButton;
    Transform closeContactPoint;
    RectTransform closeButton;
    Transform openContactPoint;
    RectTransform openButton;

    Timer timer;

    /// <summary>
    /// 是否已开启过装备引导
    /// </summary>
    bool startedGuide = false;

    /// <summary>
    /// While true, step messages are ignored; it is set on disable and when the guide ends, and
    /// cleared on enable.
    /// </summary>
    bool disabled;

    /// <summary>
    /// Start point of every hand pass, one unit above the current target.
    /// </summary>
    Vector3 handOldPos;
    Tweener tweener;
    /// <summary>
    /// While true, the next PlayEffect call stops the click effect and starts no further pass.
    /// </summary>
    bool pause = true;

    /// <summary>
    /// 阻断一切触碰
    /// </summary>
    protected bool BlockAll { get; set; }
    public void Awake()
    {

        // Already guided and not started by this instance, so the overlay is removed.
        if (Archive.GetEquipGuided() && !startedGuide)
        {
            Destroy(gameObject);
            return;
        }

        // If the player lacks equipment 1112 or already wears it, the guide is skipped and marked
        // done so it is not offered again.
        if (!EquipManager.Instance.GetEquipment(1112).alreadyHave || EquipManager.Instance.GetEquipment(1112).isEquiping)
        {
            Destroy(gameObject);
            Archive.SetEquipGuided(1);
            return;
        }
        Init();
    }

    void Init()
    {
        BlockAll = true;
        playerShowView = transform.parent.GetComponent<PlayerShowView>();
        uiCamra = CameraManager.Instance.GetCamera(CameraManager.CameraType.UICamera);
        hand = transform.FindChildRecursive("hand").GetComponent<RectTransform>();
        replaceContactPoint = transform.FindChildRecursive("ReplaceContactPoint");
        replaceButton = transform.FindChildRecursive("ReplaceButton").GetComponent<RectTransform>();
        // The replace target is placed on the real ReplaceEquipButton of the attribute panel, so
        // the hand and the open area line up with it.
        replaceButton.position = transform.parent.FindChildRecursive("ContrastEquipAttributeShow").FindChildRecursive("ReplaceEquipButton").position;
        closeContactPoint = transform.FindChildRecursive("CloseContactPoint");
        closeButton = transform.FindChildRecursive("CloseButton").GetComponent<RectTransform>();
        closeButton.position = transform.FindChildRecursive("CloseButton").position;
        openContactPoint = transform.FindChildRecursive("OpenContactPoint");
        openButton = transform.FindChildRecursive("OpenButton").GetComponent<RectTransform>();

        startedGuide = true;
        ShowClickOpenEquipShowPanelGuide();
    }

    void OnEnable()
    {
        if (Archive.GetEquipGuided() && !startedGuide)
        {
            Destroy(gameObject);
            return;
        }
        disabled = false;
    }

    void PlayEffect(Transform tf)
    {
        if (pause)
        {
            Effects.Instance.Stop(EffectID.UIClickHint);
        }
        else
        {
            // Each pass attaches the effect at the target, jumps the hand back to its start,
            // tweens it to the target over 1 second and calls itself on completion, looping until
            // pause is set or the tween is killed.
            Effects.Instance.AttachParticle(EffectID.UIClickHint, tf.gameObject, false, 1.5f);

            hand.transform.position = handOldPos;
            tweener = hand.DOMove(tf.position, 1f).OnComplete(() =>
                 {
                     PlayEffect(tf);
                 });
        }
    }

    void OnDisable()
    {
        if(tweener != null)
        {
            tweener.Kill();
        }
        if(timer != null)
        {
            timer.Cancel();
        }
        disabled = true;
    }

    public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
    {
        // Returning true makes this overlay take the touch. With BlockAll every point is taken;
        // otherwise only points outside noBlcokRecttransform are, tested with the UI camera, so a
        // tap on the target reaches the control below.
        if (BlockAll)
            return true;
        var blocked = RectTransformUtility.RectangleContainsScreenPoint(noBlcokRecttransform, sp, uiCamra);
        return !blocked;
    }

    public void ShowClickOpenEquipShowPanelGuide()
    {
        startedGuide = true;
        // A null hand means Init has not run yet, so it runs here before the fields are used.
        if (hand == null)
        {
            Init();
        }
        // As the last sibling the overlay draws and takes raycasts above its siblings.
        transform.SetAsLastSibling();
        hand.gameObject.SetActive(false);

        // The hand loop stays paused while the prompt shows; OpenEquipShowPanelAnim is passed as
        // the prompt's callback.
        pause = true;
        PromptBox.Show(TextManager.Instance["TXT_00001"][0], TextManager.Instance["TXT_00142"], OpenEquipShowPanelAnim);
    }

    void OpenEquipShowPanelAnim()
    {
        // The guide is marked done here, before the player finishes the later steps.
        Archive.SetEquipGuided(1);
        // The open target is placed over the icon PlayerShowView gives for equipment 1112.
        openButton.position = playerShowView.GetEquipIconTF(1112).position;
        BlockAll = false;
        hand.gameObject.SetActive(true);
        noBlcokRecttransform = openButton;
        openContactPoint.position = openButton.position;
        hand.transform.position = openContactPoint.position + new Vector3(0f, 1f, 0f);
        handOldPos = hand.transform.position;
        closeButton.gameObject.SetActive(false);
        replaceButton.gameObject.SetActive(false);
        openButton.gameObject.SetActive(true);

        pause = false;

        hand.DOMove(openContactPoint.position, 1f).OnComplete(() =>
            {
                PlayEffect(openContactPoint);
            });
    }

    /// <summary>
    /// 提示玩家点击替换装备
    /// </summary>
    public void ReplaceEquipGuide()
    {
        transform.SetAsLastSibling();
        hand.gameObject.SetActive(false);
        gameObject.SetActive(true);

        pause = true;
        PromptBox.Show(TextManager.Instance["TXT_00001"][0], TextManager.Instance["TXT_00143"], ClickReplaceAnim);
    }

    void ClickReplaceAnim()
    {
        BlockAll = false;
        hand.gameObject.SetActive(true);
        replaceContactPoint.position = replaceButton.position;
        noBlcokRecttransform = replaceButton;
        openContactPoint = null;

        hand.transform.position = replaceContactPoint.position + new Vector3(0f, 1f, 0f);
        handOldPos = hand.transform.position;

        closeButton.gameObject.SetActive(false);
        replaceButton.gameObject.SetActive(true);
        openButton.gameObject.SetActive(false);

        pause = false;
        // The previous loop's tween is killed first, so only one hand tween runs.
        if (tweener != null)
        {
            tweener.Kill();
        }
        tweener = hand.DOMove(replaceContactPoint.position, 1f).OnComplete(() =>
            {
                PlayEffect(replaceContactPoint);
            });
    }

    public void ShowClickCloseButtonGuide()
    {
        transform.SetAsLastSibling();
        hand.gameObject.SetActive(false);
        gameObject.SetActive(true);

        pause = true;
        if (tweener != null)
        {
            tweener.Kill();
        }
        CloseEquipPanelAnim();
    }

    void CloseEquipPanelAnim()
    {
        BlockAll = false;
        closeContactPoint.position = closeButton.position;
        noBlcokRecttransform = closeButton;
        replaceContactPoint = null;

        hand.transform.position = closeContactPoint.position + new Vector3(0f, 1f, 0f);
        handOldPos = hand.transform.position;

        closeButton.gameObject.SetActive(true);
        replaceButton.gameObject.SetActive(false);
        openButton.gameObject.SetActive(false);

        pause = false;

        // The hand appears and starts moving after 0.2 seconds; the timer is kept so OnDisable can
        // cancel it.
        timer = Timer.Register(0.2f, () =>
           {
               hand.gameObject.SetActive(true);
               hand.DOMove(closeContactPoint.position, 1f).OnComplete(() =>
                   {
                       PlayEffect(closeContactPoint);
                   });
           });
    }

    public override void ReciveMessage(IMessage message)
    {
        switch (message.OpCode())
        {
            case OPCODE_GAME.MsgOpenedEquipPanel:
                break;
            case OPCODE_GAME.MsgOpenedEquipShowPanel:
                if (!disabled)
                {
                    ReplaceEquipGuide();
                }
                break;
            case OPCODE_GAME.MsgEquipReplace:
                if (!disabled)
                {
                    ShowClickCloseButtonGuide();
                }
                break;
            case OPCODE_GAME.MsgClickedGuideButton:
                // Once the guide button is clicked, every touch is blocked until the next step
                // clears BlockAll.
                BlockAll = true;
                break;
            case OPCODE_GAME.MsgClosedEquipPanel:
                // Clearing startedGuide lets a later OnEnable with the Archive flag set destroy
                // the overlay.
                startedGuide = false;
                if (!disabled)
                {
                    // Setting disabled before the delayed dispatch means repeated close messages
                    // send MsgOverEquipGuide only once, 0.2 seconds later.
                    disabled = true;
                    ClientInnerMsg guideOverMsg = new ClientInnerMsg(OPCODE_GAME.MsgOverEquipGuide);
                    Timer.Register(0.2f, () =>
                     {
                         Singleton<MessageDispatcher>.Instance.DispatchMessage(guideOverMsg);
                     });
                }
                break;
        }
    }
}
