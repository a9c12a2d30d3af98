/*
 * Store entry for a chest bought with diamonds. SetParams keeps both the chest id, which is used
 * to look up the icon, and the chest-level id, which the buy message carries, along with the
 * level, price and discount.
 */
using SelveNo;
using UnityEngine;
using UnityEngine.UI;

public class VC_OrdinaryGood : MonoBehaviour
{
    private StoreView TheStoreView;

    public uint ChestId;

    private uint Chest_lv_id;

    private int lv;
    private int Price;
    private float Discount_Rate;

    private Button attributeBtn;
    private Button buyBtn;
    private Text priceText;
    private Image icon;
    private Text DiscountText;

    private void Awake()
    {
        TheStoreView = FindObjectOfType<StoreView>();

        attributeBtn = transform.FindChildRecursive("AttributeBtn").GetComponent<Button>();
        attributeBtn.onClick.AddListener(() =>
        {

        });
        buyBtn = transform.FindChildRecursive("BuyBtn").GetComponent<Button>();
        buyBtn.onClick.AddListener(() =>
        {
            // With too few diamonds the gem tip opens; with enough, one chest of the stored level
            // id is requested.
            if (Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Diamond < Price)
            {
                TheStoreView.ShowTip(TipType.GoBuyGem, StorePart.GemStore, BuyGemHandler);
            }
            if (Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Diamond >= Price)
            {
                var ChSShopChestMsg = new ChSShopChestMsg();
                ChSShopChestMsg.ChestLvId = Chest_lv_id;
                ChSShopChestMsg.Count = 1;

                Singleton<Game>.Instance.SendExternalMsg(ChSShopChestMsg);
            }
        });
        priceText = buyBtn.transform.FindChildRecursive("Cost").GetComponent<Text>();
        icon = transform.FindChildRecursive("Icon").GetComponent<Image>();
        // The discount child is named DiscountText here, not DiscountRate as in the other pack
        // entries, so the prefab must match.
        DiscountText = transform.FindChildRecursive("DiscountText").GetComponent<Text>();
    }
    public void SetParams(ChSChestData data)
    {
        ChestId = data.ChestId;

        Chest_lv_id = data.ChestLvId;
        lv = data.Lv;
        Price = data.Price;
        Discount_Rate = data.DiscountRate;
        priceText.text = data.Price.ToString();
        icon.sprite = ResourceManager.Instance.Load<Sprite>( ChestManager.Instance.getIcon(data.ChestId));
        DiscountText.text = Discount_Rate.ToString();
    }

    /// <summary>
    /// Invoked by the tip to move the store view to the gem section.
    /// </summary>
    void BuyGemHandler()
    {
        TheStoreView.ShowShoppingItem(StorePart.GemStore);
    }
}
