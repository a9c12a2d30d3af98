/*
 * Shows one fashion card with a three-way display like the equipment card's: locked, owned or not
 * yet owned. Awake caches the child widgets, and Start wires the card's own Button to open
 * PlayerShowView's attribute info for fashionId. SetParams stores the id, resolves the Equipment
 * through EquipManager when none is given and refreshes the card. In the not-owned state, fragment
 * progress drives both the bar's width and the height of the mask over the icon. Upgrade does
 * nothing; Replace reloads the card by id.
 */
using UnityEngine;
using UnityEngine.UI;

public class VC_Fashion : VC_BaseEquip
{
    private          uint          fashionId;
    private          RectTransform isEquipingImageRectTF;
    private          RectTransform fragCountImageRectTF;
    private          RectTransform maxImageRectTF;
    private          RectTransform fragCountRectTF;
    private          RectTransform maskImageRectTF;
    private          Image         iconImage;
    private          Text          nameText;
    private          Text          fragCountText;
    private          RectTransform appendTextRectTF;
    private          Text          appendText;
    private          RectTransform appendBottomTextRectTF;
    private          Text          appendBottomText;
    private          float         fragImageWidth;
    private          Equipment     fashion;

    private          PlayerShowView playerShowView;
    private          Transform      lockTF;
    private          Button         showEquipInfoButton;

    
    /// <summary>
    /// Fashion cards have no upgrade path, so this override is left empty.
    /// </summary>
    public override void Upgrade(uint id)
    {
    }

    public override uint id => fashion.id;

    private void Start()
    {
        // The Button sits on the card's root object, so the whole card is clickable.
        showEquipInfoButton = transform.GetComponent<Button>();
        showEquipInfoButton.onClick.AddListener(() =>
        {
            // Reads fashionId at click time, so the info shown matches the latest SetParams.
            playerShowView.ShowEquipAttrInfo(fashionId);
        });
    }

    private void Awake()
    {
        playerShowView = FindObjectOfType<PlayerShowView>();

        isEquipingImageRectTF = transform.FindChildRecursive("IsEquipingImage", false) as RectTransform;
        fragCountImageRectTF  = transform.FindChildRecursive("FragCountImage", false) as RectTransform;
        maxImageRectTF        = transform.FindChildRecursive("MaxImage", false) as RectTransform;
        appendTextRectTF      = transform.FindChildRecursive("AppendText", false) as RectTransform;
        appendBottomTextRectTF      = transform.FindChildRecursive("AppendBottomText", false) as RectTransform;
        fragCountRectTF       = transform.FindChildRecursive("FashionCount", false) as RectTransform;
        maskImageRectTF       = transform.FindChildRecursive("MaskImage", false) as RectTransform;

        nameText          = transform.FindChildRecursive("EquipNameText", false).GetComponent<Text>();
        iconImage         = transform.FindChildRecursive("EquipIconImage", false).GetComponent<Image>();
        appendText        = appendTextRectTF.GetComponent<Text>();
        appendBottomText  = appendBottomTextRectTF.GetComponent<Text>();
        fragCountText     = transform.FindChildRecursive("FragCountText", false).GetComponentInParent<Text>();
        lockTF            = transform.FindChildRecursive("LockImage", false);

    }

    public override void SetParams(uint id, Equipment fashion = null)
    {
        // Activating first lets Awake fill the widget fields before SetInfo runs on a card that
        // starts inactive.
        gameObject.SetActive(true);

        fashionId = id;
        this.fashion = fashion;
        if (fashion == null)
            this.fashion = EquipManager.Instance.GetEquipment(id);

        SetInfo();
    }

    private void SetInfo()
    {
        iconImage.sprite = ResourceManager.Instance.Load<Sprite>(fashion.iconPath());
        
        nameText.text             = fashion.name;

        var stadiumLv = Singleton<DataCenter>.Instance.MaxStaNum;

        // Same rule as the equipment card: a stadium level above MaxStaNum locks the item, rank 1
        // or more means owned, and anything else means not owned yet.
        if (fashion.stadiumLv > stadiumLv)
            NotUnlock();
        else if (fashion.rank >= 1)
            AlreadyHave();
        else
            NotAlreadyHave();
    }

    public override void SetOnlyShowOwner(bool b)
    {
        if (!b) return;
        if (fashion.rank <= 0)
            gameObject.SetActive(false);
    }

    /// <summary>
    /// Locked state: lock shown, progress and mask hidden, and only the unlock text naming the
    /// required stadium level is visible.
    /// </summary>
    private void NotUnlock()
    {
        lockTF.gameObject.SetActive(true);
        isEquipingImageRectTF.gameObject.SetActive(false);
        fragCountRectTF.gameObject.SetActive(false);
        maskImageRectTF.gameObject.SetActive(false);

        appendTextRectTF.gameObject.SetActive(true);
        appendText.text = Equipment.StadiumUnlockText(fashion.stadiumLv);
        appendBottomTextRectTF.gameObject.SetActive(false);
    }

    private void AlreadyHave()
    {
        lockTF.gameObject.SetActive(false);

        appendTextRectTF.gameObject.SetActive(false);
        fragCountRectTF.gameObject.SetActive(false);

        appendTextRectTF.gameObject.SetActive(false);
        maskImageRectTF.gameObject.SetActive(false);

        // The equipping marker follows the record's isEquiping flag.
        isEquipingImageRectTF.gameObject.SetActive(fashion.isEquiping);
    }

    private void NotAlreadyHave()
    {
        lockTF.gameObject.SetActive(false);

        isEquipingImageRectTF.gameObject.SetActive(false);
        fragCountRectTF.gameObject.SetActive(true);

        var costCoin = EquipManager.Instance.GetAttribute(fashion.id).coinCost;
        var costT    = EquipManager.Instance.GetAttribute(fashion.id).cardCost;
        fragCountText.text = fashion.fragmentCount + "/" + costT;

        // Example: 6 fragments out of 10 gives 0.6, so the bar is 0.6 of the full bar's width and
        // the mask is 0.6 of the icon's height.
        var value = Mathf.Clamp((float)fashion.fragmentCount / costT, 0, 1);
        var width = maxImageRectTF.sizeDelta.x * value;
        fragCountImageRectTF.sizeDelta = new Vector2(width, 0);
        var height = iconImage.rectTransform.sizeDelta.y * value;
        maskImageRectTF.sizeDelta = new Vector2(0, height);
        
        appendBottomTextRectTF.gameObject.SetActive(false);
    }

    public override void Replace(uint id)
    {
        SetParams(id);
    }
}
