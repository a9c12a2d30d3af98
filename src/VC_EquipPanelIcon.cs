/*
 * Builds one equipment card in a panel and keeps its widgets in step with an Equipment record.
 * Init looks up the child widgets by name once; after that, each SetParams takes an Equipment,
 * either the one passed in or one fetched from EquipManager, and SetInfo picks one of three
 * states. The card is locked when the equipment's stadium level is above DataCenter's MaxStaNum,
 * owned when its rank is at least 1, and not found otherwise. The owned state fills a fragment
 * bar, shows the coin cost and toggles the upgrade button, whose click asks EquipManager to
 * upgrade the stored equipId.
 */
using UnityEngine;
using UnityEngine.UI;

public class VC_EquipPanelIcon : MonoBehaviour
{
    /// <summary>
    /// Kept apart from equip because the upgrade button's listener reads this field when clicked.
    /// </summary>
    private uint                      equipId;
    private RectTransform canUpImageRectTF;
    private Transform     isEquipingTf;
    private Image         isEquipingImage;
    private RectTransform fragCountImageRectTF;
    private RectTransform maxImageRectTF;
    private RectTransform rankRectTF;
    private Image         equipIconImage;
    private Image         rarityImage;
    private Text          equipNameText;
    private Text          equipRankText;
    private Text          equipFragCountText;
    private RectTransform appendTextRectTF;
    private Text          appendText;
    private RectTransform appendBottomTextRectTF;
    private Text          appendBottomText;
    private RectTransform canUpRectTF;
    private Text          coinCostText;
    private Text          upgradeText;
    private Button        upButton;
    private float         fragImageWidth;
    private Equipment     equip;

    private          PlayerShowView playerShowView;
    private          Transform      lockMaskTF;
    private          Transform      _lockTF;
    private          Image          lockMaskImage;
    private          bool           isNew;
    private          bool           canUp;
    private          Text           partText;
    /// <summary>
    /// The lock mask's colour as set up in the scene, captured in Init; the locked state uses it
    /// unchanged.
    /// </summary>
    private          Color          maskImageColor;
    /// <summary>
    /// The same colour at 60% of its alpha, so an alpha of 1 becomes 0.6; the not-found state uses
    /// this lighter mask.
    /// </summary>
    private          Color          maskImageColor2;

    /// <summary>
    /// Reloads the card from EquipManager by id, so the shown rank, fragments and cost reflect the
    /// equipment's current record.
    /// </summary>
    public void Upgrade(uint id)
    {
        SetParams(id);
    }

    /// <summary>
    /// Reads the stored Equipment, so it needs SetParams to have run first.
    /// </summary>
    public uint id => equip.id;

    private void Awake()
    {
        // playerShowView doubles as the marker that Init has already run for this instance.
        if (playerShowView == null) Init();
    }

    /// <summary>
    /// Stops the equip_up effect whenever the card is hidden or its object is deactivated.
    /// </summary>
    private void OnDisable() { Effects.Instance.Stop(EffectID.equip_up); }

    private void Init()
    {
        playerShowView = FindObjectOfType<PlayerShowView>();

        canUpImageRectTF       = transform.FindChildRecursive("CanUpgrageImage", false) as RectTransform;
        isEquipingTf           = transform.FindChildRecursive("IsEquipingImage", false);
        // The first child of IsEquipingImage holds the Image that EnableIsEquipingImage toggles.
        isEquipingImage        = isEquipingTf.GetChild(0).GetComponent<Image>();
        fragCountImageRectTF   = transform.FindChildRecursive("FragCountImage", false) as RectTransform;
        maxImageRectTF         = transform.FindChildRecursive("MaxImage", false) as RectTransform;
        appendTextRectTF       = transform.FindChildRecursive("AppendText", false) as RectTransform;
        appendBottomTextRectTF = transform.FindChildRecursive("AppendBottomText", false) as RectTransform;
        canUpRectTF            = transform.FindChildRecursive("UpgradeButton", false) as RectTransform;
        rankRectTF             = transform.FindChildRecursive("EquipRankText", false) as RectTransform;

        equipNameText   = transform.FindChildRecursive("EquipNameText", false).GetComponent<Text>();
        partText        = equipNameText.transform.FindChildRecursive("PartText", false).GetComponent<Text>();
        equipRankText   = rankRectTF.GetComponent<Text>();
        equipIconImage  = transform.FindChildRecursive("EquipIconImage", false).GetComponent<Image>();
        rarityImage     = transform.FindChildRecursive("TitleImage", false).GetComponent<Image>();
        appendText      = appendTextRectTF.GetComponent<Text>();
        appendBottomText = appendBottomTextRectTF.GetComponent<Text>();
        coinCostText    = canUpRectTF.FindChildRecursive("CoinCostText", false).GetComponent<Text>();

        var tmp = canUpRectTF.FindChildRecursive("CanUpgradeText", false);
        if (tmp != null)
            upgradeText = tmp.GetComponent<Text>();
        
        upButton = canUpRectTF.GetComponent<Button>();
        // The lambda reads the equipId field at click time, so it upgrades whatever equipment the
        // latest SetParams assigned.
        upButton.onClick.AddListener(() => { EquipManager.Instance.UpgradeEquip(equipId); });
        var tmp2 = upButton.transform.FindChildRecursive("CanUpgradeText", false);
        if (tmp2 != null)
            tmp2.GetComponent<Text>().text = Singleton<TextManager>.Instance["TXT_00230"];

        // GetComponentInParent checks FragCountText itself first, then its ancestors, and returns
        // the first Text it finds.
        equipFragCountText = transform.FindChildRecursive("FragCountText", false).GetComponentInParent<Text>();
        lockMaskTF         = transform.FindChildRecursive("LockImage", false);
        lockMaskImage      = lockMaskTF.GetComponent<Image>();
        maskImageColor     = lockMaskImage.color;
        maskImageColor2 = new Color(maskImageColor.r, maskImageColor.g, maskImageColor.b,
                                    maskImageColor.a * 0.6f);
        // First child of LockImage; it is shown in the locked and owned states and hidden in the
        // not-found state.
        _lockTF = lockMaskTF.GetChild(0);
    }

    public void SetParams(uint id, Equipment equipment = null)
    {
        // Activating the object first makes Unity run Awake, and so Init, before SetInfo uses the
        // widget fields.
        gameObject.SetActive(true);

        equipId = id;
        equip   = equipment;
        
        if (equipment == null)
            equip = EquipManager.Instance.GetEquipment(id);

        SetInfo();
    }

    private void SetInfo()
    {
        var path = equip.iconPath();
        equipIconImage.sprite = ResourceManager.Instance.Load<Sprite>(path);
        rarityImage.sprite    = ResourceManager.Instance.Load<Sprite>(EquipRarityHelper.GetBGImagePath(equip.rarity));
        
        // The rarity background is hidden when no sprite loads for that rarity.
        if (rarityImage.sprite == null)
            rarityImage.enabled = false;
        else
            rarityImage.enabled = true;
        
        equipNameText.text = equip.name;
        partText.text      = EquipPartHelper.GetString(equip.part);

        var stadiumLv = Singleton<DataCenter>.Instance.MaxStaNum;

        // Example: with MaxStaNum 3, an item at stadium level 5 is locked; an item at level 3 with
        // rank 0 goes to NotFound.
        if (equip.stadiumLv > stadiumLv)
            NotUnlock();
        else if (equip.rank >= 1)
            AlreadyHave();
        else
            NotFound();
    }

    /// <summary>
    /// Only ever hides unowned cards; a later SetParams makes the card active again.
    /// </summary>
    public void SetOnlyShowOwner(bool b)
    {
        if (!b) return;
        if (equip.rank <= 0)
            gameObject.SetActive(false);
    }

    /// <summary>
    /// Locked state: full-colour mask and lock child, every upgrade, rank and equipping widget
    /// hidden, and both text lines describe the stadium level that unlocks the item.
    /// </summary>
    private void NotUnlock()
    {
        lockMaskTF.gameObject.SetActive(true);
        _lockTF.gameObject.SetActive(true);
        lockMaskImage.color = maskImageColor;

        canUpRectTF.gameObject.SetActive(false);
        canUpImageRectTF.gameObject.SetActive(false);
        isEquipingTf.gameObject.SetActive(false);
        rankRectTF.gameObject.SetActive(false);

        appendTextRectTF.gameObject.SetActive(true);
        appendText.text = Equipment.StadiumUnlockText(equip.stadiumLv);
        appendBottomTextRectTF.gameObject.SetActive(true);
        appendBottomText.text = Equipment.StadiumUnlockDetailedText(equip.stadiumLv);
    }

    /// <summary>
    /// Owned state: shows the rank and the fragment bar, then chooses between the cannot-upgrade,
    /// max-rank, upgradeable and short-of-fragments layouts.
    /// </summary>
    private void AlreadyHave()
    {
        lockMaskTF.gameObject.SetActive(false);
        _lockTF.gameObject.SetActive(true);
        appendTextRectTF.gameObject.SetActive(false);

        rankRectTF.gameObject.SetActive(true);
        appendTextRectTF.gameObject.SetActive(false);
        equipRankText.text = equip.rank.ToString();

        var costCoin = EquipManager.Instance.GetAttribute(equip.id).coinCost;

        var costT = 0;
        var value = 0f;
        // At the top rank of a multi-rank item, the bar shows as full using the card cost from the
        // rank below. For example, a cost of 20 shows "20/20".
        if (equip.rank == equip.maxRank && equip.maxRank > 1)
        {
            costT = EquipManager.Instance.GetAttribute(equip.id, equip.rank - 1).cardCost;
            equipFragCountText.text = costT + "/" + costT;
            value = 1;
        }
        else
        {
            costT = EquipManager.Instance.GetAttribute(equip.id).cardCost;
            equipFragCountText.text = equip.fragmentCount + "/" + costT;
            // Example: 15 fragments against a cost of 20 gives 0.75; Clamp caps the value at 1
            // when there are more fragments than the cost.
            value = Mathf.Clamp((float)equip.fragmentCount / costT, 0, 1);
        }

        // The filled bar's width is a fraction of the full bar's width, so 0.75 of a 200-wide bar
        // gives 150.
        var width = maxImageRectTF.sizeDelta.x * value;
        fragCountImageRectTF.sizeDelta = new Vector2(width, 0);

        // True when the fragments cover the card cost, for example 20 - 20 = 0 gives true.
        var canUpFrag = equip.fragmentCount - costT >= 0;

        // Equipment with a single rank can never upgrade, so only the cannot-upgrade text stays
        // visible.
        if (equip.maxRank <= 1)
        {
            canUpImageRectTF.gameObject.SetActive(false);
            appendTextRectTF.gameObject.SetActive(true);
            appendText.text = Equipment.canntUpText;
            appendBottomTextRectTF.gameObject.SetActive(false);
            equipRankText.gameObject.SetActive(false);
            canUpRectTF.gameObject.SetActive(false);
        }
        else if (equip.maxRank == equip.rank)
        {
            appendBottomTextRectTF.gameObject.SetActive(true);
            appendBottomText.text = Equipment.maxRankText;

            canUpImageRectTF.gameObject.SetActive(false);
            canUpRectTF.gameObject.SetActive(false);
        }
        else if (canUpFrag)
        {
            canUpFrag = canUpFrag && equip.maxRank > equip.rank;
            var myCoin = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.CoinCount;
            if (canUpFrag)
            {
                // The coin count must be strictly greater than the cost: 100 coins against a cost
                // of 100 turns the cost red, yet the button is still shown.
                if (myCoin > costCoin)
                {
                    canUp               = true;
                    coinCostText.color  = Color.white;
                    coinCostText.text   = costCoin.ToString();
                }
                else
                {
                    coinCostText.color = Color.red;
                    coinCostText.text  = costCoin.ToString();
                }

                canUpImageRectTF.gameObject.SetActive(true);
                canUpRectTF.gameObject.SetActive(true);
                appendTextRectTF.gameObject.SetActive(false);
                appendBottomTextRectTF.gameObject.SetActive(false);
            }
        }
        else
        {
            appendBottomTextRectTF.gameObject.SetActive(true);
            // Passes the fragment shortfall, for example cost 20 minus 15 owned gives 5.
            appendBottomText.text = Equipment.NotUpgradeText(costT - equip.fragmentCount);
            canUpImageRectTF.gameObject.SetActive(false);
            canUpRectTF.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Not-found state: lighter mask without the lock child, controls hidden, and the text names
    /// the stadium level as a string.
    /// </summary>
    private void NotFound()
    {
        lockMaskTF.gameObject.SetActive(true);
        _lockTF.gameObject.SetActive(false);
        lockMaskImage.color = maskImageColor2;

        canUpRectTF.gameObject.SetActive(false);
        canUpImageRectTF.gameObject.SetActive(false);
        isEquipingTf.gameObject.SetActive(false);
        rankRectTF.gameObject.SetActive(false);

        appendTextRectTF.gameObject.SetActive(true);
        appendText.text = Equipment.notFoundText;
        appendBottomTextRectTF.gameObject.SetActive(true);
        appendBottomText.text = Equipment.notFoundDetailedText(equip.stadiumLv.ToString());
    }


    /// <summary>
    /// The container is always activated, so only the inner image follows the argument.
    /// </summary>
    public void EnableIsEquipingImage(bool enabled)
    {
        isEquipingImage.gameObject.SetActive(enabled);
        isEquipingTf.gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides the upgrade controls; a later SetParams can show them again in the owned state.
    /// </summary>
    public void StoreInit()
    {
        canUpRectTF.gameObject.SetActive(false);
        canUpImageRectTF.gameObject.SetActive(false);
    }
}
