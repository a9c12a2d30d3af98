/*
 * Runs the chest-opening reveal on an object stretched over its parent. Show takes a chest id and
 * its content, resets the panels and works out how many reveals ("rolls") there will be. Each
 * click on this object's Button calls NextContent, which plays effects and lets ShowRoll choose
 * between coin, diamond and the next equipment entry. The show methods fill one of three attribute
 * panels and turn the button back on only when their tweens or Timer callbacks finish, so a click
 * cannot skip ahead mid-animation. currentRoll, maxRoll, showedDiamond and showedEquipCount are
 * shared by these methods and set the order: coin, then diamond, then equipment. While the view is
 * active its siblings are hidden; they are restored when it closes and the completion callback
 * runs.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using DG.Tweening;
public class OpenChestShow : MonoBehaviour
{

    /// <summary>
    /// Siblings that OnEnable switched off, so that OnDisable switches exactly those back on.
    /// </summary>
    List<Transform> needHideList = new List<Transform>();

    #region 常量
    const string FACADE_BG_PATH = "UI/Equipments/Board_Card05"; //外观背景图片资源路径
    const string NOTFACADE_BG_PATH = ""; //非外观背景图片资源路径
    #endregion

    #region UI元素
    /// <summary>
    /// 开箱子次数
    /// </summary>
    const string ROLL_COUNT_PARENT = "RollCountImage";
    Button nextButton;
    Transform chestTF;
    Image chestImage;
    Text rollText;
    Text tipText;
    /// <summary>
    /// 单个装备或外观的显示区域
    /// </summary>
    Transform equipIconDummy;
    Text gainedCountText;
    Transform equipIconTransform;
    Text equipNameText;
    Image rarityImage;
    Image equipIconBGImage;
    Image equipIcon;
    /// <summary>
    /// 装备属性信息区域
    /// </summary>
    Transform equipAttrPanel;
    Text equipTypeText;
    Text equipRarityText;
    Image equipRarityImage;
    Text equipFragCountText;
    Text curLvText;
    Text canUpgradeText;
    RectTransform sliderBgRT;
    RectTransform sliderRT;
    Text curFragCountText;
    Animator canUpgradeAnimator;
    Image equipToCoinImage;
    Text extraText;
    /// <summary>
    /// 金币或钻石信息区域
    /// </summary>
    Transform coinAttrPanel;
    Text descriptionText;
    Image coinImage;
    Text coinCounText;
    /// <summary>
    /// 外观信息区域
    /// </summary>
    Transform facadeAttrPanel;
    Text facadePartText;
    Text hadFacadeText;
    Text toCoinCountText;
    Image facadeCoinImage;

    Text itemGainedCountText;
    Image newImage;
    #endregion

    #region 状态信息
    /// <summary>
    /// 1-based number of the reveal in progress; NextContent increments it after each ShowRoll and
    /// closes the view once it exceeds maxRoll.
    /// </summary>
    int currentRoll;
    /// <summary>
    /// Total reveals, set in Show: one per equipment entry, plus one for a positive coin amount and
    /// one for a positive diamond amount.
    /// </summary>
    int maxRoll;
    /// <summary>
    /// Set once the diamond reveal has run, so ShowRoll takes the diamond branch at most once per
    /// Show.
    /// </summary>
    bool showedDiamond;
    /// <summary>
    /// Index into equips of the next entry ShowEquip will display; incremented after each equipment
    /// reveal.
    /// </summary>
    int showedEquipCount;
    /// <summary>
    /// Sorted copy of the content's equipment list, read in order by ShowEquip.
    /// </summary>
    List<SelveNo.EquipAndFrag> equips = new List<SelveNo.EquipAndFrag>();
    SelveNo.ChestContent chestContent;
    #endregion

    #region 依赖
    GameObject coinPrefab;
    Animator chestBGAnimator;
    uint chestId;
    #endregion

    #region 回调
    /// <summary>
    /// Caller's callback, run by NextContent after the view is hidden; may be null.
    /// </summary>
    Action onComplete;
    #endregion

    #region 本地化文字
    /// <summary>
    /// Looked up from TextManager on every access rather than cached.
    /// </summary>
    public string hadFacadeStr { get { return (string)TextManager.Instance["TXT_00119"]; } }
    public string toCoinDescStr { get { return (string)TextManager.Instance["TXT_00120"]; } }
    #endregion

    /// <summary>
    /// Caches every UI reference by child name under this transform, so the named children must
    /// exist in the prefab hierarchy or the GetComponent calls fail. It also zeroes z and stretches
    /// the RectTransform to fill its parent (anchors 0 to 1, zero offsets). It then deactivates the
    /// object, so it stays hidden until Show. tipText is assigned here, which is why Init and Show
    /// treat a null tipText as "setup not yet run".
    /// </summary>
    void _init()
    {
        transform.position = new Vector3(transform.position.x, transform.position.y, 0);
        RectTransform r = transform as RectTransform;
        r.anchoredPosition3D = new Vector3(r.anchoredPosition3D.x, r.anchoredPosition3D.y, 0);
        r.anchorMax = Vector2.one;
        r.anchorMin = Vector2.zero;
        r.offsetMax = Vector2.zero;
        r.offsetMin = Vector2.zero;

        coinPrefab = ResourceManager.Instance.Load<GameObject>("UIPrefab/CoinPrefab");

        nextButton = GetComponent<Button>();
        // A click anywhere on this object's Button advances to the next reveal.
        nextButton.onClick.AddListener(NextContent);

        chestTF = transform.FindChildRecursive("ChestBGImage");
        chestImage = transform.FindChildRecursive("ChestImage").GetComponent<Image>();
        rollText = transform.FindChildRecursive("RollCountBGImage").GetComponentInChildren<Text>();
        chestBGAnimator = chestTF.GetComponent<Animator>();

        // Places the chest sprite on the chest background animator, so effects spawned at
        // chestImage line up with the chest.
        chestImage.transform.position=chestBGAnimator.transform.position;
        
        tipText = transform.FindNextLayerChild("TipText").GetComponentInChildren<Text>();
        equipIconDummy = transform.FindNextLayerChild("EquipIconPosDummy");
        equipIconTransform = transform.FindNextLayerChild(@"Equip");
        equipIconBGImage = equipIconTransform.FindNextLayerChild("EquipIconBG").GetComponent<Image>();
        equipNameText = equipIconTransform.FindChildRecursive("EquipNameText").GetComponent<Text>();
        equipIcon = equipIconTransform.FindChildRecursive("Icon").GetComponent<Image>();
        rarityImage = equipIconTransform.FindNextLayerChild("TitleImage").GetComponent<Image>();
        newImage = equipIconTransform.FindChildRecursive(@"NewImage").GetComponent<Image>();
        equipAttrPanel = transform.FindNextLayerChild("EquipAttrPanel");
        equipTypeText = equipAttrPanel.FindNextLayerChild("EquipTypeText").GetComponent<Text>();
        equipRarityText = equipAttrPanel.FindNextLayerChild("EquipRarityImage").GetComponentInChildren<Text>();
        equipRarityImage = equipAttrPanel.FindNextLayerChild("EquipRarityImage").GetComponent<Image>();
        curLvText = equipAttrPanel.FindNextLayerChild("CurLvText").GetComponent<Text>();
        equipFragCountText = equipAttrPanel.FindNextLayerChild(@"EquipFragCountText").GetComponent<Text>();
        canUpgradeText = equipAttrPanel.FindNextLayerChild(@"CanUpgradeText").GetComponent<Text>();
        canUpgradeAnimator = equipAttrPanel.GetComponentInChildren<Animator>();
        sliderBgRT = equipAttrPanel.FindNextLayerChild("SliderBGImage") as RectTransform;
        sliderRT = sliderBgRT.FindChildRecursive("SliderImage") as RectTransform;
        curFragCountText = sliderBgRT.GetComponentInChildren<Text>();
        equipToCoinImage = sliderBgRT.FindChildRecursive("ToCoinImage").GetComponent<Image>();

        coinAttrPanel = transform.FindNextLayerChild(@"CoinOrDiamondAttrPanel");
        descriptionText = coinAttrPanel.FindNextLayerChild(@"DescriptionText").GetComponent<Text>();
        coinImage = coinAttrPanel.FindChildRecursive("CoinImage").GetComponent<Image>();
        coinCounText = coinAttrPanel.FindChildRecursive("CoinCountText").GetComponent<Text>();
        gainedCountText = coinAttrPanel.FindChildRecursive("GainedCountText").GetComponent<Text>();
        extraText = transform.FindNextLayerChild("ExtraText").GetComponent<Text>();
        facadeAttrPanel = transform.FindNextLayerChild("FacadeAttrPanel");
        facadePartText = facadeAttrPanel.FindChildRecursive("FacadePartText").GetComponent<Text>();
        hadFacadeText = facadeAttrPanel.FindChildRecursive("HadFacadeImage").GetComponentInChildren<Text>();
        toCoinCountText = facadeAttrPanel.FindChildRecursive("ToCoinCountText").GetComponent<Text>();
        facadeCoinImage = facadeAttrPanel.FindChildRecursive("CoinImage").GetComponent<Image>();

        itemGainedCountText = transform.FindNextLayerChild("ItemGainedCountText").GetComponent<Text>();

        // Hidden right after setup; only Show activates it again.
        gameObject.SetActive(false);

        // Registers this instance with ChestManager only if no instance has claimed the slot yet,
        // so the first one set up keeps it.
        if (ChestManager.Instance.contentShow == null)
        {
            ChestManager.Instance.contentShow = this;
        }

        tipText.text = (string)TextManager.Instance["TXT_00121"];
    }
    /// <summary>
    /// Public way to force setup before first use; the tipText check makes repeated calls,
    /// including the one from Awake, do nothing.
    /// </summary>
    public void Init() {
        if (tipText == null) { _init(); }
    }
    void Awake()
    {
        Init();
    }
    /// <summary>
    /// Reactivates the siblings hidden by OnEnable and stops the starsup effect started in
    /// NextContent, so closing mid-reveal leaves no effect running.
    /// </summary>
    void OnDisable()
    {
        for (int i = 0; i < needHideList.Count; i++)
        {
            needHideList[i].gameObject.SetActive(true);
        }
        Effects.Instance.Stop(EffectID.starsup);
    }
    /// <summary>
    /// Hides each active sibling under the same parent and records it in needHideList, skipping any
    /// whose name equals this object's (this object included). Siblings that were already inactive
    /// are not recorded, so OnDisable leaves them off. With no parent, nothing is hidden.
    /// </summary>
    void OnEnable()
    {
        needHideList.Clear();
        if (transform.parent == null)
        {
            return;
        }
        for (int i = 0; i < transform.parent.childCount; i++)
        {
            if (name == transform.parent.GetChild(i).name)
            {
                continue;
            }
            if (transform.parent.GetChild(i).gameObject.activeSelf)
            {
                transform.parent.GetChild(i).gameObject.SetActive(false);
                needHideList.Add(transform.parent.GetChild(i));
            }
        }
    }
    /// <summary>
    /// 显示开箱子结果
    /// </summary>
    /// <param name="chestId"></param>
    /// <param name="content"></param>
    /// <param name="onComplete">完成后回调</param>
    public void Show(uint chestId, SelveNo.ChestContent content, Action onComplete = null)
    {
        // Runs setup first if it has not happened yet, since Show may reach an instance whose
        // setup has not run.
        if (tipText == null) { _init(); }
        this.onComplete = onComplete;
        this.chestId = chestId;
        nextButton.enabled = true;
        gameObject.SetActive(true);
        chestContent = content;

        // Example: 3 equipment entries with Coin 50 and Diamond 10 give maxRoll 5, shown as coin,
        // diamond, then equips[0] to equips[2].
        currentRoll = 1;
        maxRoll = content.Equips.Count;
        if (content.Diamond > 0) { maxRoll++; }
        if (content.Coin > 0) { maxRoll++; }
        equips.Clear();
        for (int i = 0; i < content.Equips.Count; i++)
        {
            equips.Add(content.Equips[i]);
        }
        // The comparer reports x as greater than y when x's EquipId exceeds 2000 or x's equipment
        // part is BALL or GLOVES, and reports them equal otherwise, so such entries tend to be
        // placed after the rest.
        equips.Sort((Comparison<SelveNo.EquipAndFrag>)
            ((x, y) =>
            {
                if (x.EquipId > 2000) { return 1; }
                Equipment ex = EquipManager.Instance.GetEquipment(x.EquipId);
                Equipment ey = EquipManager.Instance.GetEquipment(y.EquipId);
                if (ex.part == FacadePart.BALL || ex.part == FacadePart.GLOVES) { return 1; }
                return 0;
            }
        ));
        tipText.gameObject.SetActive(true);
        rollText.transform.parent.gameObject.SetActive(true);
        // Shows the full count before any reveal; ShowRoll then shows how many remain.
        rollText.text = maxRoll.ToString();
        extraText.gameObject.SetActive(false);

        showedDiamond = false;
        showedEquipCount = 0;
        // Every result panel starts hidden, so only the chest and the tip show until the first
        // click.
        equipIconTransform.gameObject.SetActive(false);
        equipAttrPanel.gameObject.SetActive(false);
        coinAttrPanel.gameObject.SetActive(false);
        facadeAttrPanel.gameObject.SetActive(false);
        itemGainedCountText.gameObject.SetActive(false);

        // The chest sprite comes from the icon path ChestManager returns for this chest id and is
        // sized to the sprite's native size.
        chestImage.sprite = ResourceManager.Instance.Load<Sprite>(ChestManager.Instance.getIcon(chestId));
        chestImage.SetNativeSize();

    }
    /// <summary>
    /// 显示下一个开箱内容
    /// </summary>
    void NextContent()
    {
        // Disabled at once so repeated clicks cannot start another reveal; each show path turns it
        // back on when its animation completes.
        nextButton.enabled = false;

        // After the last reveal, one more click closes the view; for example, with maxRoll 5 the
        // sixth click sees currentRoll 6. Deactivating runs OnDisable, which restores the siblings
        // before onComplete is called.
        if (currentRoll > maxRoll)
        {
            gameObject.SetActive(false);
            if (onComplete != null) { onComplete(); }
            // Only for a guide chest whose guide_gained_count in the chest record equals 1 is
            // MsgChestOpenOver dispatched.
            if (ChestManager.Instance.GetChestType(chestId) == SelveNo.ChestType.Guide && ChestManager.Instance.chestRecord.guide_gained_count == 1)
            {
                SelveNo.ClientInnerMsg msg = new SelveNo.ClientInnerMsg(OPCODE_GAME.MsgChestOpenOver);
                MessageDispatcher.Instance.DispatchMessage(msg);
            }
            return;
        }

        equipIconTransform.gameObject.SetActive(true);

        // The effect is placed at the chest image, 0.2 units lower in z.
        Vector3 effectPoistion = new Vector3(chestImage.transform.position.x, chestImage.transform.position.y,chestImage.transform.position.z - 0.2f);
        Effects.Instance.Play(EffectID.starsup, effectPoistion, 2.5f);
        Singleton<SoundsManger>.Instance.Play(SoundID.trophy_open, false);

        ShowRoll();

        // Incremented after ShowRoll, so ShowRoll sees the number of the reveal in progress.
        currentRoll++;
    }
    /// <summary>
    /// 显示单次开箱物品
    /// </summary>
    void ShowRoll()
    {
        // Restores visibility and full white colour to the card parts, undoing the fade and
        // deactivation left by an earlier to-coin animation.
        newImage.gameObject.SetActive(false);
        equipNameText.gameObject.SetActive(true);
        rarityImage.gameObject.SetActive(true);
        equipIconBGImage.gameObject.SetActive(true);
        equipIcon.gameObject.SetActive(true);
        equipNameText.color = Color.white;
        rarityImage.color = Color.white;
        equipIconBGImage.color = Color.white;
        equipIcon.color = Color.white;
        tipText.gameObject.SetActive(false);
        // Reveals left after this one: with maxRoll 5, roll 1 shows 4 and the last roll shows 0.
        rollText.text = (maxRoll - currentRoll).ToString();
        // The card starts at the chest and flies to the dummy position over 0.5 s while growing
        // from 0.4 to full scale, with a star trail attached.
        Vector3 destination = equipIconDummy.position;
        equipIconTransform.position = chestTF.position;
        equipIconTransform.DOMove(destination, 0.5f);
        Effects.Instance.AttachParticle(EffectID.starsTrail, equipIconTransform.gameObject, false, 2.5f);
        equipIconTransform.localScale = Vector3.one * 0.4f;
        equipIconTransform.DOScale(Vector3.one, 0.5f);
        // Coin can only be roll 1. Diamond is roll 1 when there is no coin, or roll 2 after the
        // coin, and showedDiamond stops it repeating. Every other roll shows the next equipment
        // entry. Example: Diamond 10, Coin 0 and two entries give diamond, equips[0], equips[1].
        if (currentRoll == 1 && chestContent.Coin > 0)
        {
            equipAttrPanel.gameObject.SetActive(false);
            equipIconBGImage.sprite = ResourceManager.Instance.Load<Sprite>(string.Empty);
            ShowCoin();
        }
        else if (currentRoll <= 2 && chestContent.Diamond > 0 && !showedDiamond)
        {
            equipIconBGImage.sprite = ResourceManager.Instance.Load<Sprite>(string.Empty);
            showedDiamond = true;
            equipAttrPanel.gameObject.SetActive(false);
            ShowDiamond();
        }
        else
        {
            coinAttrPanel.gameObject.SetActive(false);
            ShowEquip();
            // Advanced after ShowEquip, so ShowEquip reads the current index.
            showedEquipCount++;
        }
    }
    /// <summary>
    /// Fills the coin/diamond panel for the coin reward. The count text shows the player's coin
    /// total as held by DataCenter. The "+amount" text fades from alpha 0.1 to 1 over 0.5 s, and
    /// only then is the button re-enabled.
    /// </summary>
    void ShowCoin()
    {
        coinAttrPanel.gameObject.SetActive(true);
        facadeAttrPanel.gameObject.SetActive(false);
        itemGainedCountText.gameObject.SetActive(false);
        rarityImage.transform.parent.gameObject.SetActive(true);
        coinImage.sprite = ResourceManager.Instance.Load<Sprite>("UI/Common/coin");
        equipIcon.sprite = ResourceManager.Instance.Load<Sprite>("UI/Chest/icon_gold_big_________");
        equipIcon.SetNativeSize();
        equipIcon.rectTransform.localScale = Vector3.one;
        rarityImage.sprite = ResourceManager.Instance.Load<Sprite>(EquipRarityHelper.GetBGImagePath(Rarity.COMMON));
        equipNameText.text = (string)TextManager.Instance["TXT_00034"];
        descriptionText.text = (string)TextManager.Instance["TXT_00122"];
        coinCounText.text = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.CoinCount.ToString();
        gainedCountText.gameObject.SetActive(true);
        gainedCountText.text = "+" + chestContent.Coin;
        gainedCountText.color=new Color(gainedCountText.color.r,gainedCountText.color.g,gainedCountText.color.b,0.1f);
        gainedCountText.DOFade(1, 0.5f).onComplete = () =>
        {
            nextButton.enabled = true;
        };
    }
    /// <summary>
    /// Same layout as ShowCoin, but with the diamond sprites and texts, the player's diamond total
    /// and chestContent.Diamond; the button again comes back when the fade ends.
    /// </summary>
    void ShowDiamond()
    {
        coinAttrPanel.gameObject.SetActive(true);
        facadeAttrPanel.gameObject.SetActive(false);
        itemGainedCountText.gameObject.SetActive(false);
        rarityImage.transform.parent.gameObject.SetActive(true);
        coinImage.sprite = ResourceManager.Instance.Load<Sprite>("UI/Common/diamond");
        equipIcon.sprite = ResourceManager.Instance.Load<Sprite>("UI/Chest/icon_diamond_big");
        equipIcon.SetNativeSize();
        equipIcon.rectTransform.localScale = Vector3.one;
        rarityImage.sprite = ResourceManager.Instance.Load<Sprite>(EquipRarityHelper.GetBGImagePath(Rarity.COMMON));
        equipNameText.text = (string)TextManager.Instance["TXT_00035"];
        descriptionText.text = (string)TextManager.Instance["TXT_00123"];
        coinCounText.text = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Diamond.ToString();
        gainedCountText.gameObject.SetActive(true);
        gainedCountText.text = "+" + chestContent.Diamond;
        gainedCountText.color = new Color(gainedCountText.color.r, gainedCountText.color.g, gainedCountText.color.b, 0.1f);
        gainedCountText.DOFade(1, 0.5f).onComplete = () =>
        {
            nextButton.enabled = true;
        };
    }
    /// <summary>
    /// Reads equips[showedEquipCount]. Since maxRoll counted one roll per entry, the equipment
    /// rolls walk the list once from index 0. Facade ids go to the facade views, converted or not;
    /// other equipment goes to one of the three displays below.
    /// </summary>
    void ShowEquip()
    {
        SelveNo.EquipAndFrag equipAndFrag = equips[showedEquipCount];
        // The new badge follows IsNew here, but ShowFacade may force it on afterwards.
        newImage.gameObject.SetActive(equipAndFrag.IsNew);
        //外观
        if (EquipManager.IsFacade(equipAndFrag.EquipId))
        {
            Facade equip = EquipManager.Instance.GetBaseFacade(equipAndFrag.EquipId);

            if (equipAndFrag.ToCoin)
            {
                ShowFacadeToCoinAnimation(equip, equipAndFrag);
            }
            else
            {
                ShowFacade(equip, equipAndFrag);
            }
        }
        else
        {
            equipIconBGImage.sprite = ResourceManager.Instance.Load<Sprite>(string.Empty);

            facadeAttrPanel.gameObject.SetActive(false);
            rarityImage.transform.parent.gameObject.SetActive(true);

            Equipment equip = EquipManager.Instance.GetEquipment(equipAndFrag.EquipId);
            equipNameText.text = equip.name;
            rarityImage.gameObject.SetActive(true);
            rarityImage.sprite = ResourceManager.Instance.Load<Sprite>(EquipRarityHelper.GetBGImagePath(equip.rarity));
            equipIcon.sprite = ResourceManager.Instance.Load<Sprite>(equip.iconPath());
            equipIcon.SetNativeSize();
            equipIcon.rectTransform.localScale = Vector3.one;

            // BALL and GLOVES items get no attribute panel, only a common background and "x" plus
            // the gained fragment count. They unlock the button through a 0.3 s Timer callback.
            if (equip.part == FacadePart.BALL || equip.part == FacadePart.GLOVES)
            {
                equipAttrPanel.gameObject.SetActive(false);
                rarityImage.sprite = ResourceManager.Instance.Load<Sprite>(EquipRarityHelper.GetBGImagePath(Rarity.COMMON));
                itemGainedCountText.gameObject.SetActive(true);
                itemGainedCountText.text = "x" + equipAndFrag.GainFragCount;
                extraText.gameObject.SetActive(false);
                Timer.Register(0.3f,()=>
                {
                    nextButton.enabled = true;
                });
            }
            else if (equipAndFrag.ToCoin)
            {
                ShowEquipToCoinAnimation(equip, equipAndFrag);
            }
            else
            {
                ShowEquipAttr(equip, equipAndFrag);
            }
        }
    }

    /// <summary>
    /// 显示装备转硬币的动画
    /// </summary>
    /// <param name="equip"></param>
    /// <param name="equipAndFrag"></param>
    void ShowEquipToCoinAnimation(Equipment equip, SelveNo.EquipAndFrag equipAndFrag)
    {
        // The attribute texts start invisible and ShowEquipAttr fills them. 0.8 s later the card
        // fades out over 1 s and is hidden, and the attributes fade in from 1.1 s. Meanwhile 8
        // coins fly from the card to the coin icon: coin i starts at 0.04 + 0.12·i s after the 0.8
        // s mark (0.04 to 0.88), and each flight takes 0.7 s. The last one lands, re-enabling the
        // button, about 2.38 s after the call.
        equipTypeText.color = new Color(equipTypeText.color.r,equipTypeText.color.g,equipTypeText.color.b,0);
        equipRarityText.color = new Color(equipRarityText.color.r, equipRarityText.color.g, equipRarityText.color.b, 0);
        equipRarityImage.color = new Color(equipRarityImage.color.r, equipRarityImage.color.g, equipRarityImage.color.b, 0);
        equipFragCountText.color = new Color(equipFragCountText.color.r, equipFragCountText.color.g, equipFragCountText.color.b, 0);
        curLvText.color = new Color(curLvText.color.r, curLvText.color.g, curLvText.color.b, 0);

        ShowEquipAttr(equip, equipAndFrag);
        // ShowEquipAttr re-enables the button at its end; disabling it again here keeps clicks
        // locked until the last coin lands.
        nextButton.enabled = false;

        Timer.Register(0.8f,()=>
        {
            equipNameText.DOFade(0, 1);
            rarityImage.DOFade(0, 1);
            equipIconBGImage.DOFade(0, 1);
            equipIcon.DOFade(0, 1).onComplete=()=>
            {
                equipNameText.gameObject.SetActive(false);
                rarityImage.gameObject.SetActive(false);
                equipIconBGImage.gameObject.SetActive(false);
                equipIcon.gameObject.SetActive(false);
            };
            
            Timer.Register(0.3f,()=>
            {
                equipTypeText.DOFade(1, 0.7f);
                equipRarityText.DOFade(1, 0.7f);
                equipRarityImage.DOFade(1, 0.7f);
                equipFragCountText.DOFade(1, 0.7f);
                curLvText.DOFade(1, 0.7f);
            });

            //销毁硬币
            float time = 0.04f;//间隔时间
            // Each coin is parented under equipToCoinImage, keeping its local values, but placed
            // at the card's world position, and it is destroyed when its flight finishes.
            for (int i = 0; i < 8; ++i)
            {
                //创建硬币
                GameObject temp = UnityEngine.Object.Instantiate<GameObject>(coinPrefab);
                temp.transform.SetParent(equipToCoinImage.transform, false);
                temp.transform.position = equipIconBGImage.transform.position;
                
                // Only the last coin's arrival re-enables the button, since it is the last to
                // start.
                if (i == 7)
                {
                    Timer.Register(time, () =>
                    {
                        temp.transform.DOMove(equipToCoinImage.transform.position, 0.7f).onComplete = () =>
                        {
                            nextButton.enabled = true;
                            UnityEngine.Object.DestroyImmediate(temp);
                        };;
                    });
                }
                else
                {
                    Timer.Register(time, () =>
                    {
                        temp.transform.DOMove(equipToCoinImage.transform.position, 0.7f).onComplete = () =>
                        {
                            UnityEngine.Object.DestroyImmediate(temp);
                        };
                    });
                }
                time += 0.12f;
            }
        });
        
    }

    /// <summary>
    /// Fills the equipment attribute panel. sum is the cardCost from the item's attribute; curCount
    /// and gainedCount come from the entry. A converted entry shows a coin count instead of the
    /// fragment bar. Otherwise the panel shows the rank, an upgrade hint once curCount reaches sum,
    /// and the fragment bar.
    /// </summary>
    void ShowEquipAttr(Equipment equip_, SelveNo.EquipAndFrag equipAndFrag)
    {
        itemGainedCountText.gameObject.SetActive(false);
        equipAttrPanel.gameObject.SetActive(true);

        int sum = EquipManager.Instance.GetAttribute(equip_.id).cardCost;
        int curCount = equipAndFrag.FragCount;
        int gainedCount = equipAndFrag.GainFragCount;

        if (equip_.type == SelveNo.HomeType.Home) { equipTypeText.text = (string)TextManager.Instance["TXT_00124"]; }
        else { equipTypeText.text = (string)TextManager.Instance["TXT_00125"]; }

        equipRarityText.text = EquipRarityHelper.GetRarityStr(equip_.rarity) + " " + (string)TextManager.Instance["TXT_00127"];
        equipRarityImage.sprite = ResourceManager.Instance.Load<Sprite>(GetRaritySpritePath(equip_.rarity));
        // A new item shows x1, whatever its gained fragment count.
        if (equipAndFrag.IsNew)
        {
            equipFragCountText.text = "x" + 1;
        }
        else
        {
            equipFragCountText.text = "x" + gainedCount;
        }

        if (equipAndFrag.ToCoin)
        {
            curLvText.text = (string)TextManager.Instance["TXT_00126"];

            sliderRT.gameObject.SetActive(false);
            curFragCountText.text = equipAndFrag.ToCoinCount.ToString();
            // Counts the shown number up from 0 to ToCoinCount over 1 s, overwriting the text set
            // just above.
            DOTween.To(() => 0, x => curFragCountText.text = x.ToString(), equipAndFrag.ToCoinCount, 1f);
            equipToCoinImage.gameObject.SetActive(true);
            canUpgradeText.gameObject.SetActive(false);
            canUpgradeAnimator.gameObject.SetActive(false);
            extraText.gameObject.SetActive(true);
            extraText.color = Color.white;
            extraText.text = toCoinDescStr;
        }
        else
        {
            equipToCoinImage.gameObject.SetActive(false);

            curLvText.text = (string)TextManager.Instance["TXT_00115"] + equip_.rank;
            // Example: 10 fragments held against a cost of 10 shows the upgrade hint and plays its
            // animator; 9 hides both.
            if (curCount >= sum)
            {
                canUpgradeText.gameObject.SetActive(true);
                canUpgradeAnimator.gameObject.SetActive(true);
                canUpgradeAnimator.Play(@"play");
                canUpgradeText.text = (string)TextManager.Instance["TXT_00128"];
            }
            else
            {
                canUpgradeText.gameObject.SetActive(false);
                canUpgradeAnimator.gameObject.SetActive(false);
            }

            // For a new item the gained amount is passed as 0, so the bar starts at its final
            // width and does not animate.
            if (equipAndFrag.IsNew)
            {
                SetSlider(curCount, sum, 0);
            }
            else
            {
                SetSlider(curCount, sum, gainedCount);
            }
        }

        // Re-enables advancing; callers that run a longer animation disable it again afterwards.
        nextButton.enabled = true;
    }


    /// <summary>
    /// Sizes the bar to curCount/sum of the background width, animating from the earlier amount
    /// (curCount − gainedCount) to the current one. Example: width 200, sum 10, curCount 7 and
    /// gained 3 give a start width of 80 and a tween to 140 over 1 s. Fractions are clamped to
    /// 0..1, so 12 of 10 fills the bar.
    /// </summary>
    void SetSlider(int curCount, int sum, int gainedCount)
    {
        sliderRT.gameObject.SetActive(true);
        curFragCountText.text = curCount + "/" + sum;

        float maxWidth = sliderBgRT.rect.width;
        if (curCount > 0)
        {
            float startWidth;
            float destinationWidth;
            // If more was gained than is now held, the bar starts from empty rather than from a
            // negative width.
            if (curCount - gainedCount < 0)
            {
                startWidth = maxWidth * Mathf.Clamp01((float)(0) / (float)sum);
                destinationWidth = maxWidth * Mathf.Clamp01((float)(curCount) / (float)sum);
            }
            else
            {
                startWidth = maxWidth * Mathf.Clamp01((float)(curCount - gainedCount) / (float)sum);
                destinationWidth = maxWidth * Mathf.Clamp01((float)(curCount) / (float)sum);
            }
            sliderRT.sizeDelta = new Vector2(startWidth, 0f);
            // When the start and end widths differ by less than 0.01, as with gained 0, the width
            // is set directly instead of tweened.
            if (Mathf.Abs(startWidth - destinationWidth) < 0.01f)
            {
                sliderRT.sizeDelta = new Vector2(destinationWidth, 0f);
            }
            else
            {
                sliderRT.DOSizeDelta(new Vector2(destinationWidth, 0f), 1f,false);
            }

        }
        else
        {
            // With no fragments the bar collapses to zero size.
            sliderRT.sizeDelta = Vector2.zero;
        }

    }

    /// <summary>
    /// Builds the facade card: the rarity title is hidden, the facade background is shown, the icon
    /// is scaled to 1.7 and the part name is set. A converted facade shows the already-owned note,
    /// the coin amount and the conversion text. Otherwise the new badge is forced on and those
    /// parts are hidden. The button is re-enabled at the end.
    /// </summary>
    void ShowFacade(Facade facade, SelveNo.EquipAndFrag equipAndFrag)
    {
        facadeAttrPanel.gameObject.SetActive(true);
        equipAttrPanel.gameObject.SetActive(false);
        coinAttrPanel.gameObject.SetActive(false);
        itemGainedCountText.gameObject.SetActive(false);
        rarityImage.transform.parent.gameObject.SetActive(true);
        rarityImage.gameObject.SetActive(false);
        equipIconBGImage.sprite = ResourceManager.Instance.Load<Sprite>(FACADE_BG_PATH);
        equipIcon.sprite = ResourceManager.Instance.Load<Sprite>(facade.GetIconPath());
        equipIcon.SetNativeSize();
        equipIcon.rectTransform.localScale = Vector3.one * 1.7f;

        facadePartText.text = BaseFacadePartHelper.GetPartName(facade.part);
        if (equipAndFrag.ToCoin)
        {
            hadFacadeText.transform.parent.gameObject.SetActive(true);
            toCoinCountText.transform.parent.gameObject.SetActive(true);
            toCoinCountText.gameObject.SetActive(true);
            toCoinCountText.text = equipAndFrag.ToCoinCount.ToString();
            extraText.text = toCoinDescStr;
            extraText.gameObject.SetActive(true);
            extraText.color = Color.white;
            hadFacadeText.text = hadFacadeStr;
        }
        else
        {
            // Forced on even when IsNew is false.
            newImage.gameObject.SetActive(true);
            toCoinCountText.transform.parent.gameObject.SetActive(false);
            hadFacadeText.transform.parent.gameObject.SetActive(false);
            extraText.gameObject.SetActive(false);
        }

        nextButton.enabled = true;
    }

    /// <summary>
    /// 显示外观转硬币的动画
    /// </summary>
    /// <param name="facade"></param>
    /// <param name="equipAndFrag"></param>
    void ShowFacadeToCoinAnimation(Facade facade, SelveNo.EquipAndFrag equipAndFrag)
    {
        // Same timing as ShowEquipToCoinAnimation, but for the facade panel. The facade texts
        // start transparent, and the background and icon fade out after 0.8 s. The facade texts
        // fade in from 1.1 s, and 8 coins fly to facadeCoinImage, the last one re-enabling the
        // button.
        facadeCoinImage.color = new Color(facadeCoinImage.color.r,facadeCoinImage.color.g,facadeCoinImage.color.b,0);
        facadePartText.color = new Color(facadePartText.color.r, facadePartText.color.g, facadePartText.color.b, 0);
        hadFacadeText.color = new Color(hadFacadeText.color.r,hadFacadeText.color.g,hadFacadeText.color.b,0);
        toCoinCountText.color = new Color(toCoinCountText.color.r, toCoinCountText.color.g, toCoinCountText.color.b, 0);

        ShowFacade(facade, equipAndFrag);
        // ShowFacade enables the button; locking it again here holds clicks until the last coin
        // arrives.
        nextButton.enabled = false;

        Timer.Register(0.8f, () =>
        {
            equipIconBGImage.DOFade(0, 1);
            equipIcon.DOFade(0, 1).onComplete=()=>
            {
                equipIconBGImage.gameObject.SetActive(false);
                equipIcon.gameObject.SetActive(false);
            } ;
            Timer.Register(0.3f, () =>
            {
                facadeCoinImage.DOFade(1, 0.7f);
                facadePartText.DOFade(1, 0.7f);
                hadFacadeText.DOFade(1, 0.7f);
                toCoinCountText.DOFade(1, 0.7f);
            });

            //销毁硬币
            float time = 0.04f;//间隔时间
            for (int i = 0; i < 8; ++i)
            {
                //创建硬币
                GameObject temp = UnityEngine.Object.Instantiate<GameObject>(coinPrefab);
                temp.transform.SetParent(facadeCoinImage.transform, false);
                temp.transform.position = equipIconBGImage.transform.position;

                // As in the equipment version, only the last, latest-starting coin unlocks the
                // button.
                if (i == 7)
                {
                    Timer.Register(time, () =>
                    {
                        temp.transform.DOMove(facadeCoinImage.transform.position, 0.7f).onComplete =()=>
                        {
                            nextButton.enabled = true;
                            UnityEngine.Object.DestroyImmediate(temp);
                        };
                    });
                }
                else
                {
                    Timer.Register(time, () =>
                    {
                        temp.transform.DOMove(facadeCoinImage.transform.position, 0.7f).onComplete = () =>
                        {
                            UnityEngine.Object.DestroyImmediate(temp);
                        };
                    });
                }
                time += 0.12f;
            }
        });
    }

    /// <summary>
    /// Maps a rarity to the badge sprite used in the attribute panel; any rarity other than COMMON,
    /// RARE or EPIC falls back to the common board.
    /// </summary>
    string GetRaritySpritePath(Rarity rarity)
    {
        switch (rarity)
        {
            case Rarity.COMMON:
                return "UI/Chest/board_commoncard";
            case Rarity.RARE:
                return "UI/Chest/board_rarecard";
            case Rarity.EPIC:
                return "UI/Chest/board_epiccard";
            default:
                return "UI/Chest/board_commoncard";
        }
    }
}
