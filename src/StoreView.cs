/*
 * Shows the store screen. On first setup it finds its child panels and popups, reads each store
 * catalog from StoreManager, builds one menu button per StorePart and opens a starting tab. Every
 * tab switch goes through ShowShoppingItem. That method copies the part's data into a List and
 * calls a Refresh method. Each Refresh method first calls OnOtherShow on every IStoreView panel in
 * viewList so each panel can show or hide itself, then reuses or creates item widgets matched by
 * id. Server replies come into ReciveMessage and are sent by opcode to handlers that update
 * purchase counts, open the reward window or redraw the daily store. InitView must have run before
 * any Refresh method, because it loads the prefabs and content containers those methods use.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using SelveNo;
using Google.Protobuf;
using System;

public  class StoreView :ViewComponetBase
{
 
    /// <summary>
    /// Prefab paths loaded through ResourceManager in InitView. The button prefab is instantiated
    /// once per menu entry; each of the others is instantiated once per catalog entry under its
    /// panel's Content container.
    /// </summary>
    public const string SHOPPING_ITEM_BUTTON_PATH = "UIPrefab/ViewComponet/Store/VC_ShoppingItemButton";

    public const string SHOPPING_ITEM_PATH = "UIPrefab/ViewComponet/Store/VC_ShoppingItem";

    public const string GIF_PACK_ITEM_PATH = "UIPrefab/ViewComponet/Store/VC_GiftPackItem";

    public const string ORDINARY_CHEST_PATH = "UIPrefab/ViewComponet/Store/VC_OrdinaryGood";

    public const string ORDINARY_BALL_PATH = "UIPrefab/ViewComponet/Store/VC_Ball";

    public const string GEM_PACK_PATH = "UIPrefab/ViewComponet/Store/VC_GemPack";

    public const string GOLD_PACK_PATH = "UIPrefab/ViewComponet/Store/VC_GoldPack";


	//默认商店按钮数量
	private const int STORE_ITEM_COUNT = 7;

    /// <summary>
    /// 当前商店界面
    /// </summary>
    public StorePart CurrentPart;

    private Text StoreName;

    /// <summary>
    /// 商城菜单按钮
    /// </summary>
    private RectTransform menuBtn;
  
 
 
    /// <summary>
    /// 是否初始化了界面
    /// </summary>
    private bool inited = false;

    /// <summary>
    /// 退出按钮
    /// </summary>
    private Button exitBtn;

    /// <summary>
    /// 三件商店
    /// </summary>
    private Transform dailyStore;
 
    /// <summary>
    /// Parent for the daily-store ShoppingItem widgets. It is the child named Content under the
    /// DailyStore panel.
    /// </summary>
    private RectTransform dailyStoreContent;

    /// <summary>
    /// The current daily set. An OpDailyStore reply that carries a DailyStore replaces it, and its
    /// Equip ids decide which purchase counter BuyDailyEquipHandler raises.
    /// </summary>
    private DailyStore dailyStoreData;

    private GameObject ShoppingItemPrefab;

    /// <summary>
    /// 大礼包
    /// </summary>
    private RectTransform BigGiftStoreContent;

    private GameObject GiftPackItemPrefab;

    /// <summary>
    /// At init, the number of GiftBags decides whether the activity button is shown and whether the
    /// activity tab opens first.
    /// </summary>
    private ActivityStoreMsg activityStoreData;

    /// <summary>
    /// 普通礼包
    /// </summary>
    private RectTransform OrdinaryStoreContent;

    private GameObject OrdinaryItemPrefab;

    private ChestStoreMsg chestStoreData;

    private ItemStoreMsg itemStoreData;

    private CoinStoreMsg coinStoreData;

    /// <summary>
    /// 优品
    /// </summary>
    private RectTransform BallStoreContent;

    private GameObject BallItemPrefab;

    /// <summary>
    /// Filled by DataHandler with the item-store entries whose equipment part is BALL.
    /// </summary>
    private List<ISItemData> BallDatas;

    /// <summary>
    /// 史诗
    /// </summary>
    private RectTransform GlovesStoreContent;

    private GameObject GlovesItemPrefab;

    /// <summary>
    /// Filled by DataHandler with the item-store entries whose equipment part is GLOVES.
    /// </summary>
    private List<ISItemData> GlovesDatas;

    /// <summary>
    /// 钻石
    /// </summary>
    private RectTransform GemStoreContent;

    private GameObject GemItemPrefab;

    private DiamondStoreMsg diamaondStoreData;

    /// <summary>
    /// 金币
    /// </summary>
    private RectTransform GoldStoreContent;

    private GameObject GoldItemPrefab;

    /// <summary>
    /// Taken from the same StoreManager field as coinStoreData. The gold tab reads its packs from
    /// this field.
    /// </summary>
    private CoinStoreMsg GoldStoreData;

    /// <summary>
    /// 奖励窗口
    /// </summary>
    RewardView rewardView;

    /// <summary>
    /// Hidden at init. ShowReward activates it and CloseRewardView hides it again.
    /// </summary>
    private GameObject RewarViewObject;

    /// <summary>
    /// 提示窗口
    /// </summary>
    private GameObject TipViewObject;

    private TipView tipViewScript;

    /// <summary>
    /// 显示单件装备属性的窗口
    /// </summary>
    private GameObject attributeViewObject;

    /// <summary>
    /// 显示单件装备属性的窗口
    /// </summary>
    private GameObject attributePKViewObject;

    private StoreSingleEquipAttributeShow attributeViewScript;

    private AttributePKView attributePKViewScript;

    /// <summary>
    /// Menu buttons in StorePart order: button i stands for (StorePart)i, and each button is given
    /// the whole list.
    /// </summary>
    List<ShoppingItemButton> shoppingItemButtons = new List<ShoppingItemButton>();

    /// <summary>
    /// Every store panel registered in InitView. The Refresh methods call OnOtherShow on all of
    /// them so only the panels answering to the chosen part react as shown.
    /// </summary>
    List<IStoreView> viewList = new List<IStoreView>();

    /// <summary>
    /// Widget cache matched by pack id through List.Find. A widget is created the first time an id
    /// appears and reused afterwards; these refresh methods never remove one.
    /// </summary>
    List<VC_GoldPack> VC_GoldList = new List<VC_GoldPack>();

    List<VC_GemPack> VC_GemList = new List<VC_GemPack>();

    List<VC_Ball> VC_GlovesList = new List<VC_Ball>();

    List<VC_Ball> VC_BallList = new List<VC_Ball>();

    /// <summary>
    /// Created on the first RefreshBigGiftStore call instead of at construction like the other
    /// caches.
    /// </summary>
    List<VC_GiftPackItem> giftPackList;

    List<VC_OrdinaryGood> ChestItemList = new List<VC_OrdinaryGood>();

    /// <summary>
    /// Daily-store widgets. RefreshDailyStore keeps only the ones for the current common, rare and
    /// epic ids.
    /// </summary>
    List<ShoppingItem> ShoppingItemList = new List<ShoppingItem>();

    /// <summary>
    /// Shared buffer for gift-bag and chest purchase replies. It is cleared and refilled before
    /// being handed to ShowReward.
    /// </summary>
    List<ChestContent> chestList = new List<ChestContent>();

    public override void Intial(params object[] paras)
    {
        base.Intial();
        // inited guards InitView. Each run of InitView instantiates another STORE_ITEM_COUNT menu
        // buttons and adds every panel to viewList again.
        if (!inited)
        {
            InitView(STORE_ITEM_COUNT);
        }
    }

    void InitView(int count)
    {
        #region 客户端开始先求字段

        // Each popup is found by name under this view, its script is cached, and the popup is
        // hidden until a Show method activates it.
        attributeViewObject = CoordinateSysExt.FindChildRecursive(transform, "StoreSingleEquipAttributeShow", false).gameObject;

        attributeViewScript = attributeViewObject.GetComponent<StoreSingleEquipAttributeShow>();

        attributeViewObject.SetActive(false);

        attributePKViewObject = CoordinateSysExt.FindChildRecursive(transform, "AttributePKView", false).gameObject;

        attributePKViewScript = attributePKViewObject.GetComponent<AttributePKView>();

        attributePKViewObject.SetActive(false);

        RewarViewObject = CoordinateSysExt.FindChildRecursive(transform, "RewardView", false).gameObject;

        rewardView = RewarViewObject.transform.GetComponent<RewardView>();

        RewarViewObject.SetActive(false);

        TipViewObject = CoordinateSysExt.FindChildRecursive(transform, "TipView", false).gameObject;

        tipViewScript = TipViewObject.transform.GetComponent<TipView>();

        TipViewObject.SetActive(false);

        // These fields hold what StoreManager.Instance holds at this moment. Only dailyStoreData
        // is replaced later, in RefreshDailyStoreHandler.
        activityStoreData = StoreManager.Instance.activityStoreData;

        dailyStoreData = StoreManager.Instance.dailyStoreData;

        chestStoreData = StoreManager.Instance.chestStoreData;

        itemStoreData = StoreManager.Instance.itemStoreData;

        coinStoreData = StoreManager.Instance.coinStoreData;

        diamaondStoreData = StoreManager.Instance.diamondStoreData;

        GoldStoreData = StoreManager.Instance.coinStoreData;

        // Splits the item store into ball and glove lists once, before any tab can show them.
        DataHandler(itemStoreData);

        // The activity tab opens first when there is at least one gift bag. With none, the daily
        // store opens and the activity button is hidden in the loop below.
        if (activityStoreData.GiftBags.Count > 0)
        {
            CurrentPart = StorePart.ActiveStore;
        }
        else
        {
            CurrentPart = StorePart.DailyStore;
        }

        menuBtn = CoordinateSysExt.FindChildRecursive(transform, "ShoppingMenuBtns", false) as RectTransform;

        StoreName = CoordinateSysExt.FindChildRecursive(transform, "StoreName", false).GetComponent<Text>();

        exitBtn = CoordinateSysExt.FindChildRecursive(transform, "ExitBtn", false).GetComponent<Button>();

        exitBtn.onClick.AddListener(delegate()
        {
            Singleton<ViewManager>.Instance.SwitchView(ViewID.MainView);
        });

        GameObject temp = ResourceManager.Instance.Load<GameObject>(SHOPPING_ITEM_BUTTON_PATH);

        // Menu order follows the numeric StorePart values 0 to count-1; with the default count of
        // 7 these are values 0 through 6. ShowShoppingItem is each button's click callback.
        for (int i = 0; i < count; i++)
        {
            GameObject go = GameObject.Instantiate(temp, menuBtn, false);

            ShoppingItemButton sib = go.GetComponent<ShoppingItemButton>();

            shoppingItemButtons.Add(sib);

            StorePart part = (StorePart)i;

            sib.SetParams(shoppingItemButtons, part, ShowShoppingItem);

            // The activity button is the only one that can be hidden, and only when there are no
            // gift bags at init.
            if (activityStoreData.GiftBags.Count == 0 && part == StorePart.ActiveStore)
            {
                go.SetActive(false);
            }

        }

        #endregion

        #region 三件商店

        // Each section below finds a panel by name and adds its IStoreView script to viewList with
        // the part it answers to. It then caches the panel's Content container as the widget
        // parent and loads the widget prefab.
        dailyStore = CoordinateSysExt.FindChildRecursive(transform, "DailyStore", false);

        TheDailyStore ds = dailyStore.GetComponent<TheDailyStore>();

        viewList.Add(ds);

        // The daily panel also gets the last refresh time and the configured refresh time.
        // TheDailyStore computes its countdown from the configured refresh time.
        ds.SetParams(StorePart.DailyStore, dailyStoreData.Equip.LastRefreshTime, dailyStoreData.Config.RefreshTime);

        dailyStoreContent = CoordinateSysExt.FindChildRecursive(dailyStore, "Content", false) as RectTransform;

        ShoppingItemPrefab = ResourceManager.Instance.Load<GameObject>(SHOPPING_ITEM_PATH);

        #endregion

        #region 活动礼包

        Transform bigGiftScroll = CoordinateSysExt.FindChildRecursive(transform, "BigGiftPackView", false);

        BigGiftPack BGP = bigGiftScroll.GetComponent<BigGiftPack>();

        viewList.Add(BGP);

        BGP.SetParams(StorePart.ActiveStore);

        BigGiftStoreContent = CoordinateSysExt.FindChildRecursive(bigGiftScroll, "Content", false) as RectTransform;

        GiftPackItemPrefab = ResourceManager.Instance.Load<GameObject>(GIF_PACK_ITEM_PATH);

        #endregion

        #region 宝箱商店

        Transform chestStore = CoordinateSysExt.FindChildRecursive(transform, "ChestStore", false);

        ChestStore cs = chestStore.GetComponent<ChestStore>();

        viewList.Add(cs);

        cs.SetParams(StorePart.TreasureBox);

        OrdinaryStoreContent = CoordinateSysExt.FindChildRecursive(chestStore, "Content", false) as RectTransform;

        OrdinaryItemPrefab = ResourceManager.Instance.Load<GameObject>(ORDINARY_CHEST_PATH);

        #endregion

        #region 球商店

        Transform ballStore = CoordinateSysExt.FindChildRecursive(transform, "BallStore", false);

        BallStore bs = ballStore.GetComponent<BallStore>();

        viewList.Add(bs);

        bs.SetParams(StorePart.BallStore);

        BallStoreContent = CoordinateSysExt.FindChildRecursive(ballStore, "Content", false) as RectTransform;

        BallItemPrefab = ResourceManager.Instance.Load<GameObject>(ORDINARY_BALL_PATH);

        #endregion

        #region 护手套

        Transform glovesStore = CoordinateSysExt.FindChildRecursive(transform, "GlovesStore", false);

        GlovesStore gs = glovesStore.GetComponent<GlovesStore>();

        viewList.Add(gs);

        gs.SetParams(StorePart.GlovesStore);

        // No prefab is loaded in this section; RefreshGlovesStore instantiates BallItemPrefab for
        // glove widgets.
        GlovesStoreContent = CoordinateSysExt.FindChildRecursive(glovesStore, "Content", false) as RectTransform;

        #endregion

        #region  钻石商店

        Transform gemStore = CoordinateSysExt.FindChildRecursive(transform, "GemStore", false);

        GemStore gems = gemStore.GetComponent<GemStore>();

        viewList.Add(gems);

        gems.SetParams(StorePart.GemStore);

        GemStoreContent = CoordinateSysExt.FindChildRecursive(gemStore, "Content", false) as RectTransform;

        GemItemPrefab = ResourceManager.Instance.Load<GameObject>(GEM_PACK_PATH);

        #endregion

        #region 金币商店

        Transform goldStore = CoordinateSysExt.FindChildRecursive(transform, "GoldStore", false);

        GoldStore gos = goldStore.GetComponent<GoldStore>();

        viewList.Add(gos);

        gos.SetParams(StorePart.GoldStore);

        GoldStoreContent = CoordinateSysExt.FindChildRecursive(goldStore, "Content", false) as RectTransform;

        GoldItemPrefab = ResourceManager.Instance.Load<GameObject>(GOLD_PACK_PATH);

        #endregion

        // Marks the starting part on every menu button before its content is drawn.
        for (int i = 0; i < shoppingItemButtons.Count; i++)
        {
            shoppingItemButtons[i].OtherClicked(CurrentPart);
        }

        ShowShoppingItem(CurrentPart);
    }

    /// <summary>
    /// Sorts item-store entries by the equipment part that EquipManager reports for each ItemId:
    /// BALL entries go to BallDatas, GLOVES entries to GlovesDatas, and any other part is left out.
    /// Both lists are rebuilt on each call. For example, items whose parts are BALL, GLOVES and
    /// BALL give BallDatas the first and third and GlovesDatas the second.
    /// </summary>
    private void DataHandler(ItemStoreMsg data)
    {
        BallDatas = new List<ISItemData>();

        GlovesDatas = new List<ISItemData>();

        // The protobuf repeated field is copied into a List first so it can be indexed.
        List<ISItemData> datas = new List<ISItemData>();

        foreach (var item in data.ItemsData)
        {
            datas.Add(item);
        }


        for (int i = 0; i < datas.Count; i++)
        {
            // GetEquipment must return an equipment for every ItemId, since its part is read
            // directly.
            Equipment equip = EquipManager.Instance.GetEquipment(datas[i].ItemId);

            if (equip.part == FacadePart.BALL)
            {
                BallDatas.Add(datas[i]);
            }

            if (equip.part == FacadePart.GLOVES)
            {
                GlovesDatas.Add(datas[i]);
            }
        }
    }

    /// <summary>
    /// 显示对应商店的商品
    /// </summary>
    /// <param name="part"></param>
    public void ShowShoppingItem(StorePart part)
    {
        // CurrentPart is set first so purchase handlers can redraw whichever tab is open by
        // passing it back in.
        CurrentPart = part;

        switch (part)
        {
            // Tabs backed by protobuf repeated fields copy them into a List before refreshing. The
            // ball and glove tabs use the lists DataHandler built at init.
            case StorePart.ActiveStore:

                List<GiftBag> listBC = new List<GiftBag>();

                foreach (var item in activityStoreData.GiftBags)
                {
                    listBC.Add(item);
                }

                RefreshBigGiftStore(listBC,part);

                break;

            case StorePart.DailyStore:

                RefreshDailyStore(dailyStoreData, part);

                break;

            case StorePart.TreasureBox:

                List<ChSChestData> chestDataList = new List<ChSChestData>();

                foreach (var item in chestStoreData.ChestsData)
                {
                    chestDataList.Add(item);
                }

                RefreshChestStore(chestDataList, part);

                break;

            case StorePart.BallStore:

                RefreshBallStore(BallDatas, part);

                break;

            case StorePart.GlovesStore:

                RefreshGlovesStore(GlovesDatas, part);

                break;

            case StorePart.GemStore:

                List<DiSDiamondPackData> diamodData = new List<DiSDiamondPackData>();

                foreach (var item in diamaondStoreData.DiamondPacksData)
                {
                    diamodData.Add(item);
                }

                RefreshGemStore(diamodData, part);


                break;

            case StorePart.GoldStore:

                List<CoSCoinPackData> goldData = new List<CoSCoinPackData>();

                foreach (var item in GoldStoreData.CoinPacksData)
                {
                    goldData.Add(item);
                }

                RefreshGoldStore(goldData, part);

                break;

            // A part without a case changes CurrentPart but redraws nothing and leaves every
            // panel's visibility as it was.
            default:
                break;
        }
    }

    // 刷新黄金商店
    private void RefreshGoldStore(List<CoSCoinPackData> datas, StorePart part)
    {
        // Panels switch visibility before the null check, so a null list still shows the gold
        // panel with the widgets it already has.
        for (int i = 0; i < viewList.Count; i++)
        {
            viewList[i].OnOtherShow(part);
        }

        if (datas == null)
            return;

        // Each pack reuses the widget whose PackId equals CoinPackId, or creates one. Widgets for
        // packs missing from datas stay in place. For example, packs 1 and 2 on a first call
        // create two widgets; a later call with packs 2 and 3 updates the second widget and adds a
        // third.
        for (int i = 0; i < datas.Count; i++)
        {
            VC_GoldPack temp = VC_GoldList.Find((VC_GoldPack o) => {
                return o.PackId == datas[i].CoinPackId;
            });

            if (temp == null)
            {
                GameObject newGoldGo = GameObject.Instantiate<GameObject>(GoldItemPrefab, GoldStoreContent);
                temp = newGoldGo.GetComponent<VC_GoldPack>();
                VC_GoldList.Add(temp);
            }

            temp.SetParams(datas[i]);
        }
    }

    // 刷新钻石商店
    private void RefreshGemStore(List<DiSDiamondPackData> datas, StorePart part)
    {
        for (int i = 0; i < viewList.Count; i++)
        {
            viewList[i].OnOtherShow(part);
        }

        if (datas == null)
            return;

        for (int i = 0; i < datas.Count; i++)
        {
            // Same reuse-by-id rule as the gold store, with PackId matched against DiamondPackId.
            VC_GemPack temp = VC_GemList.Find((VC_GemPack o) => { return o.PackId == datas[i].DiamondPackId; });

            if (temp == null)
            {
                GameObject newGemGo = GameObject.Instantiate<GameObject>(GemItemPrefab, GemStoreContent);
                temp = newGemGo.GetComponent<VC_GemPack>();
                VC_GemList.Add(temp);
            }

            temp.SetParams(datas[i]);
        }
    }

    // 刷新护手商店
    private void RefreshGlovesStore(List<ISItemData> datas, StorePart part)
    {
        for (int i = 0; i < viewList.Count; i++)
        {
            viewList[i].OnOtherShow(part);
        }

        if (datas == null)
            return;

        for (int i = 0; i < datas.Count; i++)
        {
            // Matched on ItemId within VC_GlovesList, a cache kept apart from the ball tab's. This
            // lets VC_Ball widgets sit under both containers without being shared.
            VC_Ball temp = VC_GlovesList.Find((VC_Ball o) => { return o.ItemId == datas[i].ItemId; });

            if (temp == null)
            {
                GameObject newItemGo = GameObject.Instantiate<GameObject>(BallItemPrefab, GlovesStoreContent);

                temp = newItemGo.GetComponent<VC_Ball>();

                VC_GlovesList.Add(temp);
            }

            temp.SetParams(datas[i]);
        }
    }

    // 刷新球商店
    private void RefreshBallStore(List<ISItemData> datas, StorePart part)
    {
        for (int i = 0; i < viewList.Count; i++)
        {
            viewList[i].OnOtherShow(part);
        }

        // A null list is logged. The panel switch has already happened by this point.
        if (datas == null)
        {
            Debug.LogError("chestStore Data is null");
            return;
        }

        Debug.LogError(datas.Count);

        for (int i = 0; i < BallDatas.Count; i++)
        {
            // Ball widgets are matched by ItemId within VC_BallList only.
            VC_Ball temp = VC_BallList.Find((VC_Ball o) => { return o.ItemId == datas[i].ItemId; });

            if (temp == null)
            {
                GameObject newItemGo = GameObject.Instantiate<GameObject>(BallItemPrefab, BallStoreContent);

                temp = newItemGo.GetComponent<VC_Ball>();

                VC_BallList.Add(temp);
            }

            temp.SetParams(datas[i]);
        }
    }

    /// <summary>
    /// 刷新宝箱商店
    /// </summary>
    /// <param name="datas">数据</param>
    public void RefreshChestStore(List<ChSChestData> datas, StorePart part)
    {
        for (int i = 0; i < viewList.Count; i++)
        {
            viewList[i].OnOtherShow(part);
        }

        if (datas == null)
        {
            Debug.LogError("chestStore Data is null");
            return;
        }

        for (int i = 0; i < datas.Count; i++)
        {
            // Chests are matched by ChestId. Each chest's data is passed to SetParams whether the
            // widget is new or reused.
            VC_OrdinaryGood temp = ChestItemList.Find((VC_OrdinaryGood o) => { return o.ChestId == datas[i].ChestId; });

            if (temp == null)
            {
                GameObject newOgo = GameObject.Instantiate<GameObject>(OrdinaryItemPrefab, OrdinaryStoreContent);

                temp = newOgo.GetComponent<VC_OrdinaryGood>();

                ChestItemList.Add(temp);
            }
                
            temp.SetParams(datas[i]);
        }
    }

    /// <summary>
    /// 刷新大礼包
    /// </summary>
    /// <param name="giftBagList">数据</param>
    private void RefreshBigGiftStore(List<GiftBag> giftBagList,StorePart part)
    {
        for (int i = 0; i < viewList.Count; i++)
        {
            viewList[i].OnOtherShow(part);
        }

        if (giftPackList == null)
        {
            giftPackList = new List<VC_GiftPackItem>();

            giftPackList.Clear();
        }

        for (int i = 0; i < giftBagList.Count; i++)
        {
            // Gift widgets are matched by their id field against GiftBag.Id.
            VC_GiftPackItem temp = giftPackList.Find((VC_GiftPackItem o) => { return o.id == giftBagList[i].Id; });

            if (temp == null)
            {
                GameObject newGo = GameObject.Instantiate<GameObject>(GiftPackItemPrefab, BigGiftStoreContent);

                temp = newGo.GetComponent<VC_GiftPackItem>();

                giftPackList.Add(temp);
            }

            temp.SetParams(giftBagList[i]);
        }
    }

    /// <summary>
    /// 刷新每日商店
    /// </summary>
    /// <param name="datas">数据</param>
    /// <param name="part"></param>
    public void RefreshDailyStore(DailyStore datas, StorePart part)
    {
        for (int i = 0; i < viewList.Count; i++)
        {
            viewList[i].OnOtherShow(part);
        }

        // Without Equip there is no daily set to draw, though the panel switch above has already
        // happened.
        if (datas.Equip == null)
        {
            Debug.LogError("dailyStore Data is null");
            return;
        }

        if (ShoppingItemList == null)
        {
            ShoppingItemList = new List<ShoppingItem>();

            ShoppingItemList.Clear();
        }

        // Each of the three daily slots, common, rare and epic, finds its widget by equipment id;
        // when the daily set changes to new ids, fresh widgets replace the old ones.
        ShoppingItem temp1 = ShoppingItemList.Find((ShoppingItem o) =>
        {
            return o.equipID == datas.Equip.CommonEquipId;
        });

        if (temp1 == null)
        {
            GameObject newOgo = GameObject.Instantiate<GameObject>(ShoppingItemPrefab, dailyStoreContent);

            temp1 = newOgo.GetComponent<ShoppingItem>();

            ShoppingItemList.Add(temp1);
        }

        // Each slot passes its equipment, price and shop count, with the count cast to int for
        // SetParams.
        Equipment tempEquip1 = EquipManager.Instance.GetEquipment(datas.Equip.CommonEquipId);

        temp1.SetParams(tempEquip1, datas.Equip.CommonPrice, (int)datas.Equip.CommonShopedCount);

        // 稀有

        ShoppingItem temp2 = ShoppingItemList.Find((ShoppingItem o) =>
        {
            return o.equipID == datas.Equip.RareEquipId;
        });

        if (temp2 == null)
        {
            GameObject newOgo = GameObject.Instantiate<GameObject>(ShoppingItemPrefab, dailyStoreContent);

            temp2 = newOgo.GetComponent<ShoppingItem>();

            ShoppingItemList.Add(temp2);
        }

        Equipment tempEquip2 = EquipManager.Instance.GetEquipment(datas.Equip.RareEquipId);

        temp2.SetParams(tempEquip2, datas.Equip.RarePrice, (int)datas.Equip.RareShopedCount);

        ShoppingItem temp3 = ShoppingItemList.Find((ShoppingItem o) =>
        {
            return o.equipID == datas.Equip.EpicEquipId;
        });

        if (temp3 == null)
        {
            GameObject newOgo = GameObject.Instantiate<GameObject>(ShoppingItemPrefab, dailyStoreContent);

            temp3 = newOgo.GetComponent<ShoppingItem>();

            ShoppingItemList.Add(temp3);
        }

        Equipment tempEquip3 = EquipManager.Instance.GetEquipment(datas.Equip.EpicEquipId);

        temp3.SetParams(tempEquip3, datas.Equip.EpicPrice, (int)datas.Equip.EpicShopedCount);

        // Any widget that is not one of the three current slots is destroyed and removed from the
        // list, so the content holds at most three items. For example, with cached widgets for ids
        // 5, 6 and 7 and a new set of 5, 8 and 9: the widget for 5 is reused, two are created for
        // 8 and 9, and those for 6 and 7 are destroyed. If two slots share an id, they find the
        // same widget, and it shows the later slot's price and count.
        ShoppingItemList.RemoveAll((ShoppingItem o) =>
        {
            if (o == temp1 || o == temp2 || o == temp3)
            {
                return false;
            }
            GameObject.Destroy(o.gameObject);
            return true;
        });

        for (int i = 0; i < viewList.Count; i++)
        {
            viewList[i].OnOtherShow(part);
        }
    }

    /// <summary>
    /// Sends server replies on by OpCode. Other opcodes reach only the base handler. Purchase
    /// replies open the reward window only when Succeeded is set; otherwise nothing changes here.
    /// </summary>
    public override void ReciveMessage(IMessage message)
    {
        base.ReciveMessage(message);

        switch (message.OpCode())
        {
            case OPCODE_GAME.OpShopAsGiftBag:

                ASShopGiftBagMsg ashopGiftData = message as ASShopGiftBagMsg;

                if (ashopGiftData.Succeeded)
                {
                    // chestList is cleared before refilling so contents from an earlier purchase
                    // do not carry over.
                    chestList.Clear();

                    foreach (var item in ashopGiftData.GiftChestsContent)
                    {
                        chestList.Add(item);
                    }

                    Debug.LogError(chestList.Count);

                    // The gift-bag reward is shown under the ActiveStore part with the bought
                    // bag's id.
                    ShowReward(StorePart.ActiveStore, ashopGiftData.GiftBagId, chestList);
                }
                break;

            case OPCODE_GAME.OpBuyEquip:

                BuyDailyEquipHandler(message);
                
                break;


            case OPCODE_GAME.OpShopChsChest:

                ChSShopChestMsg chShopData = message as ChSShopChestMsg;

                if (chShopData.Succeeded)
                {
                    chestList.Clear();

                    foreach (var item in chShopData.Contents)
                    {
                        chestList.Add(item);
                    }

                    ShowReward(StorePart.TreasureBox, chShopData.ChestId, chestList);
                }

                break;

            case OPCODE_GAME.OpShopIsItem:

                BuyItemHandler(message);

                break;

            case OPCODE_GAME.OpShopCosCoin:

                BuyCoinPackHandler(message);

                break;

            case OPCODE_GAME.OpShopDisDiamond:

                BuyDaimondPackHandler(message);

                break;

            case OPCODE_GAME.OpDailyStore:

                RefreshDailyStoreHandler(message);

                break;

            case OPCODE_GAME.MsgMyPlayerDateChanged:

                // Player data changes are sent on to the coin and diamond panel, searched for
                // among children including inactive ones.
                GetComponentInChildren<CoinAndDiamondPanel>(true).ReciveMessage(message);

                break;

            default:
                break;
        }
    }

    /// <summary>
    /// StoreManager takes the cast result as is. The local copy is replaced only by a non-null
    /// DailyStore, so when the message is not one, the redraw uses the previous set.
    /// </summary>
    private void RefreshDailyStoreHandler(IMessage message)
    {
        var temp = message as DailyStore;

        StoreManager.Instance.dailyStoreData = temp;

        if (temp != null)
        {
            dailyStoreData = temp;
        }

        RefreshDailyStore(dailyStoreData, StorePart.DailyStore);
    }

    /// <summary>
    /// A diamond-pack reward is shown under the GemStore part with no chest contents.
    /// </summary>
    private void BuyDaimondPackHandler(IMessage message)
    {
        var temp = message as DiSShopDiamondPackMsg;

        if (temp.Succeeded)
        {
            ShowReward(StorePart.GemStore,temp.DiamondPackId, null);
        }
    }

    private void BuyCoinPackHandler(IMessage message)
    {
        var temp = message as CoSShopCoinPackMsg;

        if (temp.Succeeded)
        {
            ShowReward(StorePart.GoldStore, temp.CoinPackId, null);
        }
    }

    /// <summary>
    /// Every item-store purchase reply shows its reward under the BallStore part.
    /// </summary>
    private void BuyItemHandler(IMessage message)
    {
        var temp = message as ISShopItemMsg;

        if (temp.Succeeded)
        {
            ShowReward(StorePart.BallStore, temp.ItemId, null);
        }
    }

    /// <summary>
    /// Raises the shop count of the daily slot whose id was bought, in StoreManager's copy. Ids are
    /// checked one at a time, so an id held by two slots raises both counts.
    /// </summary>
    private void BuyDailyEquipHandler(IMessage message)
    {
        BuyEquip temp  =  message as BuyEquip;

        if (temp.IsSucceed)
        {
            if (temp.Id == dailyStoreData.Equip.RareEquipId)
            {
                StoreManager.Instance.dailyStoreData.Equip.RareShopedCount++;
            }
            if (temp.Id == dailyStoreData.Equip.CommonEquipId)
            {
                StoreManager.Instance.dailyStoreData.Equip.CommonShopedCount++;
            }

            if (temp.Id == dailyStoreData.Equip.EpicEquipId)
            {
                StoreManager.Instance.dailyStoreData.Equip.EpicShopedCount++;
            }

            // The redraw shows the new count because dailyStoreData and StoreManager's field refer
            // to the same object after InitView and after each non-null refresh reply. The daily
            // panel is redrawn only if it is the open tab.
            ShowReward(StorePart.DailyStore, temp.Id, null);

            ShowShoppingItem(CurrentPart);
        }
    }

    /// <summary>
    /// 显示单件装备属性
    /// </summary>
    /// <param name="id"></param>
    public void ShowEquipAttrInfo(uint id, int price, int remainCount)
    {
        // The popup is activated before its script is given the id, price and remaining count.
        attributeViewObject.SetActive(true);

        attributeViewScript.Show(id, price, remainCount);
    }
    /// <summary>
    /// 显示PK状态的单件装备属性
    /// </summary>
    /// <param name="id"></param>
    public void ShowEquipAttrPKInfo(uint id, int price, int remainCount)
    {
        attributePKViewObject.SetActive(true);

        attributePKViewScript.Show(id, price,remainCount, false);
    }

    /// <summary>
    /// 购买成功，展示获得物品
    /// </summary>
    /// <param name="id"></param>
    /// <param name="list"></param>
    public void ShowReward(StorePart part, uint id, List<ChestContent> list)
    {
        // The window is activated, then given the store part, the bought id and, for gift bags and
        // chests, their contents. Other purchases pass null.
        RewarViewObject.SetActive(true);

        rewardView.ShowReward(part, id, list);
    }

    /// <summary>
    /// Only hides the window; part and id are not read.
    /// </summary>
    public void CloseRewardView(StorePart part,uint id)
    {
        RewarViewObject.SetActive(false);
    }

    /// <summary>
    /// The handler is passed to TipView. TheDailyStore passes one that opens the gem tab and one
    /// that requests a new daily set.
    /// </summary>
    public void ShowTip(TipType type,StorePart part,Action handler)
    {
        TipViewObject.SetActive(true);

        tipViewScript.SetParams(type,part,handler);
    }
    /// <summary>
    /// Updates each menu button's state for the given part without redrawing any content.
    /// </summary>
    public void UpdataMenu(StorePart part)
    {
        for (int i = 0; i < shoppingItemButtons.Count; i++)
        {
            shoppingItemButtons[i].OtherClicked(part);
        }
    }
}
