/*
 * Store entry for a coin pack paid for with diamonds. SetParams copies the pack id, coin count,
 * price and discount rate from a CoSCoinPackData into fields and texts. The buy button compares
 * the player's diamond balance with Price before it sends a CoSShopCoinPackMsg.
 */
using SelveNo;
using UnityEngine;
using UnityEngine.UI;

public class VC_GoldPack : MonoBehaviour
{
    private StoreView TheStoreView;

    public uint PackId;

    private int Gold_count;
    private float Price;
    private float Discount_Rate;

    private Button attributeBtn;
    private Button buyBtn;
    private Text priceText;
    private Image icon;
    private Text DiscountText;

    private void Awake()
    {
        TheStoreView = FindObjectOfType<StoreView>();

        buyBtn = transform.FindChildRecursive("BuyBtn").GetComponent<Button>();
        buyBtn.onClick.AddListener(() =>
        {
            // Price is a float here, so the diamond balance is compared as a float; a short
            // balance opens the go-buy-gems tip.
            if (Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Diamond < Price)
            {
                TheStoreView.ShowTip(TipType.GoBuyGem, StorePart.GemStore, BuyGemHandler);
            }
            if (Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Diamond >= Price)
            {
                var CoSShopCoinPackMsg = new CoSShopCoinPackMsg();

                CoSShopCoinPackMsg.CoinPackId = PackId;
                Singleton<Game>.Instance.SendExternalMsg(CoSShopCoinPackMsg);
            }
        });
        priceText = buyBtn.transform.FindChildRecursive("Cost").GetComponent<Text>();
        icon = transform.FindChildRecursive("Icon").GetComponent<Image>();
        DiscountText = transform.FindChildRecursive("DiscountRate").GetComponent<Text>();
    }
    public void SetParams(CoSCoinPackData data)
    {
        PackId = data.CoinPackId;
        Gold_count = data.CoinCount;
        Price = data.Price;
        Discount_Rate = data.DiscountRate;
        priceText.text = data.Price.ToString();
        DiscountText.text = Discount_Rate.ToString();
    }

    /// <summary>
    /// Callback for that tip: it switches the store view to its gem section.
    /// </summary>
    void BuyGemHandler()
    {
        TheStoreView.ShowShoppingItem(StorePart.GemStore);
    }
}
