using System.Linq;
using System.Text.RegularExpressions;
using SelveNo;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The shop as StoreView, its tabs and their cells show StoreManager's catalogues and take purchases for diamonds.
[Collection("PlayerLoop")]
public class ShopTests : System.IDisposable
{
    readonly GameObject canvas = new GameObject("Canvas");

    public ShopTests()
    {
        canvas.AddComponent<Canvas>();
        new GameObject("ViewRoot").AddComponent<RectTransform>().transform.SetParent(canvas.transform);
        new GameObject("GlobalWidgetRoot").AddComponent<RectTransform>().transform.SetParent(canvas.transform);
        CameraManager.Instance = new GameObject("CameraManager").AddComponent<CameraManager>();
    }

    public void Dispose()
    {
        Object.Destroy(canvas);
        Object.Destroy(CameraManager.Instance.gameObject);
        CameraManager.Instance = null;
        PlayerLoop.RunFrame();
    }

    static GiftBag Bag(int bought)
    {
        return new GiftBag
        {
            Id = 1, Price = 100, MaxCount = 1, ShopedCount = bought, EndTime = DateTimeHelper.utcNow + 86400,
            GiftChests = { new GiftChest { Id = 1, Lv = 1, Count = 1 } }
        };
    }

    // The shop over catalogues without equipment, instantiated and initialised as ViewManager does: the gift bag's tab
    // comes first.
    GameObject Open(uint diamonds, GiftBag bag)
    {
        TextManager.Instance.Initial();
        var player = new PlayerData { Diamond = diamonds, CoinCount = 5000 };
        Singleton<DataCenter>.Instance.MyPlayerMsg = new LoadProfileMsg { BasicData = player };
        MessageDispatcher.Instance.DispatchMessage(new InitStoreMsg
        {
            DailyStore = new DailyStore
            {
                Config = new DailyStoreConfig { RefreshTime = 86400, MaxCount = 3 },
                Equip = new DailyEquip { CommonEquipId = 101, CommonPrice = 20 }
            },
            ActivityStore = new ActivityStoreMsg { GiftBags = { bag } },
            ChestStoreMsg = new ChestStoreMsg(),
            ItemStoreMsg = new ItemStoreMsg(),
            CoinStoreMsg = new CoinStoreMsg(),
            DiamondStoreMsg = new DiamondStoreMsg
            {
                DiamondPacksData = { new DiSDiamondPackData { DiamondPackId = 1, DiamondCount = 100, Price = 0.99f } }
            }
        });
        var view = Object.Instantiate(Resources.Load<GameObject>("UIPrefab/Views/StoreView"), canvas.transform);
        view.GetComponent<StoreView>().Intial();
        return view;
    }

    static Transform Child(GameObject view, string name)
    {
        return view.transform.FindChildRecursive(name);
    }

    // A gift bag bought as often as it may be shows sold out; otherwise one tap asks for it once, also after another
    // tab and back, and the button stays off until the view is built again.
    [Fact]
    public void AGiftBagSellsUpToItsMaxCount()
    {
        var soldOut = Open(100, Bag(1));
        var button = Child(soldOut, "VC_GiftPackItem(Clone)").FindChildRecursive("BuyBtn").GetComponent<Button>();
        Assert.Equal("Sold out", button.transform.FindChildRecursive("Text").GetComponent<Text>().text);
        Assert.False(button.interactable);
        Object.Destroy(soldOut);

        var open = Open(100, Bag(0));
        var item = open.GetComponentInChildren<VC_GiftPackItem>();
        open.GetComponent<StoreView>().ShowShoppingItem(StorePart.GemStore);
        open.GetComponent<StoreView>().ShowShoppingItem(StorePart.ActiveStore);
        button = item.transform.FindChildRecursive("BuyBtn").GetComponent<Button>();
        Assert.Equal("Get", button.transform.FindChildRecursive("Text").GetComponent<Text>().text);
        UnityEngine.EventSystems.UIInput.Click(button.gameObject);
        UnityEngine.EventSystems.UIInput.Click(button.gameObject);
        Assert.False(button.interactable);
        Assert.Equal(1, item.BoughtCount);
    }

    // The daily offers: diamonds short of the price bring the not-enough tip; once the day's countdown has run out a
    // purchase brings the tip that offers to refresh the store instead.
    [Fact]
    public void ADailyPurchaseNeedsTheDiamondsAndTimeLeftInTheDay()
    {
        var view = Open(100, Bag(0));
        var daily = view.GetComponentInChildren<TheDailyStore>(true);
        var tip = Child(view, "TipView");

        daily.gameObject.SetActive(true);
        daily.BuyEquip(101, 120);
        Assert.True(tip.gameObject.activeSelf);
        Assert.Equal("Not enough diamonds.", tip.FindChildRecursive("Tip").GetComponent<Text>().text);
        tip.FindChildRecursive("CloseButton").GetComponent<Button>().onClick.Invoke();

        // A refresh at 00:00 UTC has always passed today.
        daily.gameObject.SetActive(false);
        daily.SetParams(StorePart.DailyStore, DateTimeHelper.utcNow, 0);
        daily.gameObject.SetActive(true);
        daily.BuyEquip(101, 20);
        Assert.True(tip.gameObject.activeSelf);
        Assert.Equal("Refresh", tip.FindChildRecursive("Title").GetComponent<Text>().text);
        Assert.Equal("Refresh the store for diamonds?", tip.FindChildRecursive("Tip").GetComponent<Text>().text);
        tip.FindChildRecursive("ConfirmBtn").GetComponent<Button>().onClick.Invoke();
        Assert.False(tip.gameObject.activeSelf);
    }

    // Gem packs are sold for real money, for which there is no billing: their button asks for nothing and shows
    // nothing, and a refused reply gives no reward.
    [Fact]
    public void AGemPackGivesNoDiamondsWithoutBilling()
    {
        var view = Open(100, Bag(0));
        var store = view.GetComponent<StoreView>();
        store.ShowShoppingItem(StorePart.GemStore);
        var pack = view.GetComponentInChildren<VC_GemPack>();

        UnityEngine.EventSystems.UIInput.Click(pack.transform.FindChildRecursive("BuyBtn").gameObject);
        store.ReciveMessage(new DiSShopDiamondPackMsg { DiamondPackId = 1, Count = 1, Succeeded = false });
        Assert.False(Child(view, "TipView").gameObject.activeSelf);
        Assert.False(Child(view, "RewardView").gameObject.activeSelf);
        Assert.Equal("100", Child(view, "DiamondCount").GetComponent<Text>().text);
    }

    // A new player registers, buys today's common piece twice, each time for the dearer price shown, and a gold pack,
    // each shown as gained with the new totals, then, as the harmless mistake, taps a chest dearer than the diamonds
    // left: the shop says so and sends nothing. A minute on the daily offers still sell. Once the daily countdown has
    // run out (the server's refresh point is two minutes after login), a daily tap offers the refresh, which brings
    // the server's new offers in place of the old, their counts back at zero, and a later point: the store opened
    // again sells them.
    [Fact]
    public void ANewPlayerBuysForDiamondsAndIsToldWhenTheyDoNotCoverThePrice()
    {
        using (var session = new AppSession(true))
        {
            session.SetConfig("SkipBeginerTutorial", "true");
            string output = session.Run("wait 5", "type NameFiled Bob", "click ManBtn1", "click EnsureButton", "wait 2",
                "click StoreButton", "wait 1",
                "click VC_ShoppingItemButton(Clone)#2", "click VC_ShoppingItem(Clone)/BuyBtn", "wait 1", "screen",
                "click GetAttachmentBtn", "click VC_ShoppingItem(Clone)/BuyBtn", "wait 1", "screen",
                "click GetAttachmentBtn", "click VC_ShoppingItemButton(Clone)#7", "click VC_GoldPack(Clone)/BuyBtn",
                "wait 1", "screen",
                "click GetAttachmentBtn", "click VC_ShoppingItemButton(Clone)#3",
                "click VC_OrdinaryGood(Clone)/BuyBtn#4", "wait 1", "screen",
                "click TipView/CloseButton", "click VC_ShoppingItemButton(Clone)#2", "wait 60",
                "click VC_ShoppingItem(Clone)/BuyBtn", "wait 1", "screen", "click GetAttachmentBtn", "wait 55",
                "click VC_ShoppingItem(Clone)/BuyBtn", "screen", "click TipView/ConfirmBtn", "wait 1", "screen",
                "click ExitBtn", "click StoreButton", "wait 1", "click VC_ShoppingItemButton(Clone)#2",
                "click VC_ShoppingItem(Clone)/BuyBtn", "wait 1", "screen");

            Assert.Contains("DailyStore/Content/VC_ShoppingItem(Clone)/Cost  \"21\"", output);
            Assert.Contains("DailyStore/Content/VC_ShoppingItem(Clone)/Cost  \"22\"", output);
            Assert.Contains("RewardContent/StoreRewardPrefab(Clone)/boxTex1  \"X1000\"", output);
            Assert.Contains("RewardContent/StoreRewardPrefab(Clone)/TitleText  \"Coins\"", output);
            Assert.Contains("CoinAndDiamondPanel/CoinCount  \"6000\"", output);
            Assert.Contains("ChestStore/Content/VC_OrdinaryGood(Clone)/BuyBtn/Cost#4  \"500\"", output);
            Assert.Contains("StoreView/TipView/Tip  \"Not enough diamonds.\"", output);
            Assert.Contains("DailyStore/Content/VC_ShoppingItem(Clone)/Cost  \"23\"", output);
            string afterTip = output.Substring(output.IndexOf("TipView/Tip  "));
            Assert.Contains("StoreView/TipView/Tip  \"Refresh the store for diamonds?\"", afterTip);
            string refresh = afterTip.Substring(afterTip.IndexOf("TipView/Title  \"Refresh\""));
            Assert.Matches("DailyStore/Content/VC_ShoppingItem\\(Clone\\)/Cost(#\\d)?  \"20\"", refresh);
            // The new offers take the old ones' places.
            Assert.DoesNotContain("DailyStore/Content/VC_ShoppingItem(Clone)/Cost#4", refresh);
            // 100 diamonds less 20 and 21 for the common piece, 10 for the gold pack, 22 for the common piece a minute
            // on and 20 for the new common piece.
            var diamonds = Regex.Matches(output, "DiamondCount  \"(\\d+)\"");
            Assert.Equal(new[] { "80", "59", "49", "49", "27", "27", "27", "7" },
                diamonds.Cast<Match>().Select(m => m.Groups[1].Value));
        }
    }
}
