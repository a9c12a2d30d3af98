/*
 * Drives one equipment-slot tab in a row of tabs, and SetParams must run before any click or
 * UpdateLine. SetParams loads the normal and selected icons for the slot and finds the yellow
 * underline under the parent. It also wires the parent's Button so that a click runs the caller's
 * action and then UpdateLine. UpdateLine selects this tab, slides the underline over from the slot
 * stored in PlayerShowView.currentPart, and resets the other tabs in the shared list. SetType and
 * RedTip show the red dot when EquipRedTip reports new equipment for this type and slot.
 */
using System.Collections.Generic;
using SelveNo;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class EquipPartButton : MonoBehaviour {


    List<EquipPartButton> equipTypeButtons;
    Sprite unClicked;
    Sprite clicked;
    Image image;
    FacadePart part;
    HomeType type;
    Button button;
    RectTransform yellowLine;
    PlayerShowView playerShowView;
    /// <summary>
    /// Width of the parent rect, used as the distance between neighbouring tab positions.
    /// </summary>
    float stepWidth;
    Image redTipImage;
    void Init()
    {
        image = GetComponent<Image>();
        playerShowView = FindObjectOfType<PlayerShowView>();
        stepWidth = (transform.parent as RectTransform).rect.width;
        redTipImage = transform.parent.FindChildRecursive("RedTipImage").GetComponent<Image>();
    }
    void Start()
    {
        // Init is skipped when SetType has already run it, and the shirt tab then selects itself
        // so that one tab starts highlighted.
        if (redTipImage == null)
            Init();
        if (part == FacadePart.PRT_SHIRT)
        {
            UpdateLine();
        }
    }
    /// <summary>
    /// 设置按钮类型
    /// </summary>
    public void SetType(HomeType type)
    {
        if (redTipImage == null)
            Init();
        this.type = type;
        redTipImage.gameObject.SetActive(EquipRedTip.Instance.HaveNewEquip(type, part));
    }
    /// <summary>
    /// 设置部位，并添加监听事件
    /// </summary>
    public void SetParams(List<EquipPartButton> e, FacadePart part, System.Action<FacadePart> action)
    {
        this.part = part;
        equipTypeButtons = e;
        yellowLine = transform.parent.FindChildRecursive("LineMaskImage") as RectTransform;
        image = GetComponent<Image>();
        yellowLine.gameObject.SetActive(false);
        unClicked = ResourceManager.Instance.Load<Sprite>(EquipPartHelper.GetTexPath(part, false));
        clicked = ResourceManager.Instance.Load<Sprite>(EquipPartHelper.GetTexPath(part, true));
        image.sprite = unClicked;
        image.SetNativeSize();
        button = transform.parent.GetComponentInChildren<Button>();
        button.onClick.AddListener(() =>
        {
            action(part);
            UpdateLine();
        });
    }
    /// <summary>
    /// 点击其他按钮时，把按钮还原
    /// </summary>
    public void OtherClicked(FacadePart part)
    {
        if (this.part == part)
            return;
        yellowLine.gameObject.SetActive(false);
        image.sprite = unClicked;
        image.SetNativeSize();
    }
    /// <summary>
    /// 移动黄线
    /// </summary>
    public void UpdateLine()
    {
        image.sprite = clicked;
        image.SetNativeSize();
        yellowLine.gameObject.SetActive(true);
        var part1 = playerShowView.currentPart;
        playerShowView.currentPart = (int)part;
        // The underline's start is worked out from the old slot. With stepWidth 120, old slot 1
        // and new slot 3, dis is 240, so the line jumps 240 units right of where it was and then
        // tweens back to x 0 in 0.3 s.
        var dis = stepWidth * ((int)part - part1);
        var anchor = yellowLine.anchoredPosition;
        yellowLine.anchoredPosition = new Vector2(dis + anchor.x, 0);
        yellowLine.DOAnchorPosX(0, 0.3f);
        // Every tab in the list, this one included, gets OtherClicked, and only the tab whose slot
        // matches keeps the selected icon and the visible line.
        for (int i = 0; i < equipTypeButtons.Count; i++)
        {
            equipTypeButtons[i].OtherClicked(part);
        }
    }
    public void RedTip()
    {
        redTipImage.gameObject.SetActive(EquipRedTip.Instance.HaveNewEquip(type, part));
    }
}
