/*
 * Shop entry for a single item priced in diamonds. SetParams fills the id, price, discount and
 * icon from an ISItemData and the matching equipment record. The buy button compares the player's
 * diamond balance with that price to either send an ISShopItemMsg or open the store's buy-gems
 * tip.
 */
using SelveNo;
using UnityEngine;
using UnityEngine.UI;

public class VC_Ball : MonoBehaviour
{
    private StoreView TheStoreView;

    public uint ItemId;

    private int Price;
    private float Discount_Rate;

    private Button attributeBtn;
    private Button buyBtn;
    private Text priceText;
    private Image icon;
    private Text DiscountText;

    private float dis = 1f;


    private void Awake()
    {
        TheStoreView = FindObjectOfType<StoreView>();

        buyBtn = transform.FindChildRecursive("BuyBtn").GetComponent<Button>();
        buyBtn.onClick.AddListener(() =>
        {
            // A balance below Price opens the tip and passes BuyGemHandler, which switches the
            // store to the gem section.
            if (Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Diamond < Price)
            {
                TheStoreView.ShowTip(TipType.GoBuyGem, StorePart.GemStore, BuyGemHandler);
            }
            if (Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Diamond >= Price)
            {
                var ASShopGiftBagMsg = new ISShopItemMsg();
                ASShopGiftBagMsg.ItemId = ItemId;
                Singleton<Game>.Instance.SendExternalMsg(ASShopGiftBagMsg);
            }
        });
        priceText = buyBtn.transform.FindChildRecursive("Cost").GetComponent<Text>();
        icon = transform.FindChildRecursive("Icon").GetComponent<Image>();
        DiscountText = transform.FindChildRecursive("DiscountRate").GetComponent<Text>();
    }

    public void SetParams(ISItemData data)
    {
        Equipment E = EquipManager.Instance.GetEquipment(data.ItemId);
        ItemId = data.ItemId;
        Price = (int)data.Price;
        Discount_Rate = data.DiscountRate;
        priceText.text = Price.ToString();
        icon.sprite = ResourceManager.Instance.Load<Sprite>(E.iconPath());
        // The badge is hidden when the rate is within 0.01 of 1 or above it: 0.995 hides it, while
        // 0.8 shows the text 0.8.
        if(dis - Discount_Rate < 0.01)
        {
            DiscountText.gameObject.SetActive(false);
        }
        else
        {
            DiscountText.text = Discount_Rate.ToString();
        }
    }

    void BuyGemHandler()
    {
        TheStoreView.ShowShoppingItem(StorePart.GemStore);
    }
}
