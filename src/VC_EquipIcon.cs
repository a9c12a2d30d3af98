/*
 * Renders one equipment card and keeps it in step with EquipManager and EquipRedTip. SetParams
 * activates the card, looks up child references on first use, and takes the given Equipment or
 * fetches it by id. SetInfo then fills in the icon, rarity frame, name and part, and picks one of
 * three states: locked behind a stadium level, owned, or not yet found. The owned state also draws
 * the fragment progress bar and the upgrade and equipped markers. Clicking the card, wired up in
 * Start, clears the new badge and asks PlayerShowView to show details for the id passed to
 * SetParams.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class VC_EquipIcon : VC_BaseEquip, IOperate {
    /// <summary>
    /// 升级时调用
    /// </summary>
    /// <param name="id"></param>
    public override void Upgrade (uint id) {
        // No Equipment is passed, so SetParams fetches fresh data from EquipManager and redraws
        // the whole card.
        SetParams (id);
    }

    #region 变量

    /// <summary>
    /// Read from the cached Equipment, so it throws a NullReferenceException until SetParams or
    /// Replace has set equip.
    /// </summary>
    public override uint id {
        get {
            return equip.id;
        }
    }

    /// <summary>
    /// The id given to SetParams; the click handler uses this value rather than equip.id.
    /// </summary>
    private uint equipId;

    /// <summary>
    /// 可升级标记
    /// </summary>
    private RectTransform canUpImageRectTF;

    /// <summary>
    /// 是否装备中;
    /// </summary>
    private Transform isEquipingTf;

    private Image isEquipingImage;

    /// <summary>
    /// 碎片进度提示框;
    /// </summary>
    private RectTransform fragCountImageRectTF;

    private RectTransform maxImageRectTF;

    /// <summary>
    ///  装备星级;
    /// </summary>
    private RectTransform rankRectTF;

    private Image equipIconImage;
    private Image rarityImage;

    /// <summary>
    /// 装备名;
    /// </summary>
    private Text equipNameText;

    private Text equipRankText;

    private Text equipFragCountText;

    private RectTransform appendTextRectTF;

    private Text appendText;

    private float fragImageWidth;

    private Equipment equip;

    private PlayerShowView playerShowView;

    private Transform lockMaskTF;
    private Transform _lockTF;
    Image lockMaskImage;
    Button showEquipInfoButton;

    Image newImage;
    bool isNew;

    /// <summary>
    /// The lock mask's own color is used for stadium-locked cards, and maskImageColor2, the same
    /// color at 60% of its alpha, is used for cards not yet found.
    /// </summary>
    Color maskImageColor;
    Color maskImageColor2;
    bool canUp = false;

    #endregion 变量

    private void Start () {
        showEquipInfoButton = transform.GetComponent<Button> ();
        // The listener is added once in Start while SetParams can run many times, so refreshing
        // the card does not stack handlers.
        showEquipInfoButton.onClick.AddListener (() => {
            if (isNew) {
                EquipRedTip.Instance.ClickedEquip (id);
                newImage.gameObject.SetActive (false);
            }
            playerShowView.ShowEquipAttrInfo (equipId);
        });
    }

    Text partText;
    private void Init () {
        // 部分物体原本没有进行初始化，避免运行空指针报错的情况，先将初始化方法中添加需要初始化的方法。
        playerShowView = FindObjectOfType<PlayerShowView> ();

        //初始化 canUpImageRectTF;
        canUpImageRectTF = transform.FindChildRecursive ("CanUpgrageImage", false) as RectTransform;
        //初始化 isEquipingTf;
        isEquipingTf = transform.FindChildRecursive ("IsEquipingImage", false);
        // The first child of the equipped marker holds the image that EnableIsEquipingImage
        // toggles and FadeIsEquipingImage fades.
        isEquipingImage = isEquipingTf.GetChild (0).GetComponent<Image> ();
        //初始化 fragCountImageRectTF
        fragCountImageRectTF = transform.FindChildRecursive ("FragCountImage", false) as RectTransform;
        //初始化 maxImageRectTF;
        maxImageRectTF = transform.FindChildRecursive ("MaxImage", false) as RectTransform;
        //初始化 appendTextRectTF;
        appendTextRectTF = transform.FindChildRecursive ("AppendText", false) as RectTransform;
        //初始化rankRectTF
        rankRectTF = transform.FindChildRecursive ("EquipRankText", false) as RectTransform;
        //初始化 equipNameText
        equipNameText = transform.FindChildRecursive ("EquipNameText", false).GetComponent<Text> ();
        partText = equipNameText.transform.FindChildRecursive ("PartText", false).GetComponent<Text> ();
        //初始化 equipRankText
        equipRankText = rankRectTF.GetComponent<Text> ();
        //初始化 equipIconImage
        equipIconImage = transform.FindChildRecursive ("EquipIconImage").GetComponent<Image> ();
        //初始化 rarityImage;
        rarityImage = transform.FindChildRecursive ("TitleImage").GetComponent<Image> ();
        //初始化 appendText;
        appendText = appendTextRectTF.GetComponent<Text> ();
        //初始化 equipFragCountText;
        equipFragCountText = transform.FindChildRecursive ("FragCountText").GetComponentInParent<Text> ();
        //初始化Image；
        lockMaskTF = transform.FindChildRecursive ("LockImage");
        lockMaskImage = lockMaskTF.GetComponent<Image> ();
        maskImageColor = lockMaskImage.color;
        maskImageColor2 = new Color (maskImageColor.r, maskImageColor.g, maskImageColor.b, maskImageColor.a * 0.6f);
        //初始化锁对象；
        _lockTF = lockMaskTF.GetChild (0);
        //new;
        newImage = transform.FindChildRecursive ("NewImage").GetComponent<Image> ();
        // The badge starts hidden; SetParams then shows it according to EquipRedTip.
        newImage.gameObject.SetActive (false);
    }

    /// <summary>
    /// 进入页面时调用
    /// </summary>
    /// <param name="id"></param>
    public override void SetParams (uint id, Equipment equipment = null) {
        // Activated first, so a card hidden earlier by SetOnlyShowOwner becomes visible again.
        this.gameObject.SetActive (true);
        //传入的参数初始化，后面用到了这些参数；
        if (newImage == null) {
            // newImage is the last reference Init sets, so it serves as the initialized flag.
            Init ();
        }
        equipId = id;
        equip = equipment;
        if (equipment == null) {
            equip = EquipManager.Instance.GetEquipment (id);
        }
        isNew = EquipRedTip.Instance.HaveNewEquip (id);
        newImage.gameObject.SetActive (isNew);
        SetInfo ();
    }

    private void SetInfo () {
        var path = equip.iconPath ();
        equipIconImage.sprite = ResourceManager.Instance.Load<Sprite> (path);
        rarityImage.sprite = ResourceManager.Instance.Load<Sprite> (EquipRarityHelper.GetBGImagePath (equip.rarity));
        // A rarity with no frame sprite hides the frame instead of drawing an empty image.
        if (rarityImage.sprite == null)
            rarityImage.enabled = false;
        else rarityImage.enabled = true;
        equipNameText.text = equip.name;
        partText.text = EquipPartHelper.GetString (equip.part);
        int m = Singleton<DataCenter>.Instance.MaxStaNum;
        // The stadium check comes first: a stadiumLv above DataCenter's MaxStaNum shows the locked
        // state even if the equipment has a rank, and otherwise a rank of 1 or more counts as
        // owned.
        if (equip.stadiumLv > m) {
            NotUnlock ();
        }
        else if (equip.rank >= 1) {
            AlreadyHave ();
        }
        else {
            NotFound ();
        }
    }

    public override void SetOnlyShowOwner (bool b) {
        if (!b) return;
        // This only hides the card: passing false leaves it as it is, and equip must already be
        // set.
        if (equip.rank <= 0)
            this.gameObject.SetActive (false);
    }

    /// <summary>
    /// 空战场没有解锁;
    /// </summary>
    private void NotUnlock () {
        lockMaskTF.gameObject.SetActive (true);
        // Locked state: the mask at full strength with the lock icon shown, plus the stadium
        // unlock text.
        _lockTF.gameObject.SetActive (true);
        lockMaskImage.color = maskImageColor;
        canUpImageRectTF.gameObject.SetActive (false);
        isEquipingTf.gameObject.SetActive (false);
        rankRectTF.gameObject.SetActive (false);
        appendTextRectTF.gameObject.SetActive (true);
        appendText.text = Equipment.StadiumUnlockText (equip.stadiumLv);
    }

    /// <summary>
    /// 空战场解锁，但是已经拥有此装备
    /// </summary>
    private void AlreadyHave () {
        lockMaskTF.gameObject.SetActive (false);
        appendTextRectTF.gameObject.SetActive (false);
        rankRectTF.gameObject.SetActive (true);
        appendTextRectTF.gameObject.SetActive (false);

        //显示装备星级
        equipRankText.text = equip.rank.ToString ();

        //碎片数
        //装备属性数据;
        int coin = EquipManager.Instance.GetAttribute (equip.id).coinCost;
        int needFrag = 0;
        float fragModi = 0;
        // At the top rank of an upgradable item the bar is drawn full, and the card cost looked up
        // for rank - 1 is shown as both numbers, for example 20/20.
        if (equip.rank == equip.maxRank && equip.maxRank > 1) {
            needFrag = EquipManager.Instance.GetAttribute (equip.id, equip.rank - 1).cardCost;
            equipFragCountText.text = needFrag + "/" + needFrag;
            fragModi = 1;
        }
        else {
            needFrag = EquipManager.Instance.GetAttribute (equip.id).cardCost;
            equipFragCountText.text = equip.fragmentCount.ToString () + "/" + needFrag;
            // Example: 3 fragments against a cost of 10 shows 3/10 and fills 0.3 of the bar. A
            // cost of 0 with any fragments gives infinity, which is clamped to a full bar.
            fragModi = Mathf.Clamp (equip.fragmentCount / ((float) needFrag), 0f, 1f);
        }

        //碎片数条修改
        float curFragCount = maxImageRectTF.sizeDelta.x * fragModi;
        // The bar's full length is the width of the max image, which fragModi scales; the height
        // delta stays 0.
        fragCountImageRectTF.sizeDelta = new Vector2 (curFragCount, 0);

        //可升级提示
        bool enoughFrag = (equip.fragmentCount - needFrag) >= 0;
        //显示可以升级；
        if (equip.maxRank <= 1) {
            // Items with a maxRank of 1 or less never upgrade: the upgrade mark and the rank text
            // are hidden and the cannot-upgrade text is shown instead.
            canUpImageRectTF.gameObject.SetActive (false);
            appendTextRectTF.gameObject.SetActive (true);
            appendText.text = Equipment.canntUpText;
            equipRankText.gameObject.SetActive (false);
        }
        else if (enoughFrag) {
            // Enough fragments alone are not sufficient; the rank must also be below maxRank. So a
            // top-rank item whose count covers the looked-up cost still shows no upgrade mark.
            enoughFrag = (enoughFrag && equip.maxRank > equip.rank);
            if (enoughFrag) {
                canUpImageRectTF.gameObject.SetActive (true);
            }
            else {
                canUpImageRectTF.gameObject.SetActive (false);
            }
        }
        else {
            canUpImageRectTF.gameObject.SetActive (false);
        }

        //已装备提示
        isEquipingTf.gameObject.SetActive (equip.isEquiping);
    }

    /// <summary>
    /// 没有获取到装备
    /// </summary>
    private void NotFound () {
        lockMaskTF.gameObject.SetActive (true);
        // Not-found state: the mask at reduced alpha, without the lock icon, plus the not-found
        // text.
        _lockTF.gameObject.SetActive (false);
        lockMaskImage.color = maskImageColor2;
        canUpImageRectTF.gameObject.SetActive (false);
        isEquipingTf.gameObject.SetActive (false);
        rankRectTF.gameObject.SetActive (false);
        appendTextRectTF.gameObject.SetActive (true);
        appendText.text = Equipment.notFoundText;
    }

    /// <summary>
    /// 装备动画
    /// </summary>
    /// <param name="enabled"></param>
    public void EnableIsEquipingImage (bool enabled) {
        isEquipingImage.gameObject.SetActive (enabled);
        // The container is always shown, so the inner image can be toggled on its own.
        isEquipingTf.gameObject.SetActive (true);
    }

    public void FadeIsEquipingImage (float startAlpha, float endAlpha, float time, TweenCallback callback) {
        isEquipingImage.color = new Color (isEquipingImage.color.r, isEquipingImage.color.g, isEquipingImage.color.b, startAlpha);
        // Alpha jumps to startAlpha first, then DOTween fades the image to endAlpha over time
        // seconds and calls callback when the fade finishes.
        isEquipingImage.DOFade (endAlpha, time).onComplete = callback;
    }
    #region IOperate implementation

    public void Replaced (bool successed) { }

    public override void Replace (uint id) {
        // Refreshes only the cached Equipment and the equipped marker; the rest of the card keeps
        // what SetInfo last drew.
        equip = EquipManager.Instance.GetEquipment (id);
        isEquipingTf.gameObject.SetActive (equip.isEquiping);
    }

    public void Upgraded (bool successed) { }
    public void UpdateData () {
    }
    #endregion IOperate implementation

    public override Transform GetIconTF () {
        // equipIconImage is null until Init has run, which happens on the first SetParams call.
        return equipIconImage.transform;
    }

}
