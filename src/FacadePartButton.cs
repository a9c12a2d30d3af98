/*
 * Drives one tab in a row of part tabs: it swaps between clicked and unclicked sprites, shows a
 * red tip while EquipRedTip reports new facades for its part, and slides a yellow line toward the
 * chosen tab. SetParams must run before any click or UpdateLine, since it stores the part, the
 * sibling list, the line and the sprites, and it wires the button. A click runs the callback and
 * then UpdateLine, which marks this tab and tells every sibling to revert.
 * playerShowView.currentPart holds the part index of the selected tab and is shared by all tabs.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;

public class FacadePartButton : MonoBehaviour
{
    /// <summary>
    /// Every tab of the row, passed in by SetParams; UpdateLine calls OtherClicked on each one.
    /// </summary>
    List<FacadePartButton> facadePartButtons;

    Sprite unClicked;

    Sprite clicked;

    Image image;

    FacadePart part;

    Button button;

    RectTransform yellowLine;

    PlayerShowView playerShowView;

    float stepWidth;

    Image redTipImage;

    private void Awake()
    {
        image = GetComponent<Image>();
        playerShowView = FindObjectOfType<PlayerShowView>();
        // The parent's width is used as the distance between neighbouring tabs when the line is
        // offset.
        stepWidth = (transform.parent as RectTransform).rect.width;
        redTipImage = transform.parent.FindChildRecursive("RedTipImage").GetComponent<Image>();
    }

    void Start()
    {
        // The JERSEY tab marks itself as selected when it starts.
        if (part == FacadePart.JERSEY)
        {
            UpdateLine();
        }
    }

    private void OnEnable()
    {
        // Calls Awake by hand when OnEnable or SetParams runs before Awake has filled the fields.
        if (redTipImage == null)
        {
            Awake();
        }

        redTipImage.gameObject.SetActive(EquipRedTip.Instance.HaveNewFacade(part));
    }

    public void SetParams(List<FacadePartButton> e, FacadePart part, System.Action<FacadePart> action)
    {
        if (redTipImage == null)
        {
            Awake();
        }

        this.part = part;
        redTipImage.gameObject.SetActive(EquipRedTip.Instance.HaveNewFacade(part));
        facadePartButtons = e;
        // The line is found under this button's parent and stays hidden until the tab is selected.
        yellowLine = transform.parent.FindChildRecursive("LineMaskImage") as RectTransform;
        image = GetComponent<Image>();
        yellowLine.gameObject.SetActive(false);
        unClicked = ResourceManager.Instance.Load<Sprite>(BaseFacadePartHelper.GetTexPath(part, false));
        clicked = ResourceManager.Instance.Load<Sprite>(BaseFacadePartHelper.GetTexPath(part, true));
        image.sprite = unClicked;
        image.SetNativeSize();
        button = transform.parent.GetComponentInChildren<Button>();
        // The callback runs before UpdateLine, so the listener sees the previous currentPart still
        // unchanged.
        button.onClick.AddListener(() =>
        {
            action(part);
            UpdateLine();
        });
    }

    /// <summary>
    /// Reverts this tab to its unclicked look unless it has the part that was just chosen.
    /// </summary>
    public void OtherClicked(FacadePart part)
    {
        if (this.part == part)
        {
            return;
        }

        yellowLine.gameObject.SetActive(false);
        image.sprite = unClicked;
        image.SetNativeSize();
    }

    internal void UpdateLine()
    {
        image.sprite = clicked;
        image.SetNativeSize();
        yellowLine.gameObject.SetActive(true);
        // The old index must be read before it is overwritten, because the offset below needs both
        // values.
        int currentPart = playerShowView.currentPart;
        playerShowView.currentPart = (int)part;
        // For example, with stepWidth 100, a previous part of 1 and this part 3, start is 200, so
        // the line is pushed 200 to the right.
        float start = stepWidth * ((int)part - currentPart);
        Vector2 old = yellowLine.anchoredPosition;
        yellowLine.anchoredPosition = new Vector2(start + old.x, 0);
        // Tweening back to x 0 over 0.3 seconds makes the line appear to slide in from the
        // previous tab's side.
        yellowLine.DOAnchorPosX(0, 0.3f);

        // The list may hold this tab too; OtherClicked returns early for the same part, so this
        // tab keeps its clicked sprite.
        for (int i = 0; i < facadePartButtons.Count; i++)
        {
            facadePartButtons[i].OtherClicked(part);
        }
    }

    /// <summary>
    /// Refreshes the red tip when the state of new facades has changed while the tab stays enabled.
    /// </summary>
    public void RedTip()
    {
        redTipImage.gameObject.SetActive(EquipRedTip.Instance.HaveNewFacade(part));
    }
}
