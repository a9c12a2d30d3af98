/*
 * Holds one diamond pack for the store: Awake caches the buy button, price, icon and discount
 * children, and SetParams copies the pack id, diamond count, price and discount rate from a
 * DiSDiamondPackData.
 */
using SelveNo;
using UnityEngine;
using UnityEngine.UI;

public class VC_GemPack : MonoBehaviour
{
    private StoreView TheStoreView;

    public uint PackId;

    private int Gem_count;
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
        });
        priceText = buyBtn.transform.FindChildRecursive("Cost").GetComponent<Text>();
        icon = transform.FindChildRecursive("Icon").GetComponent<Image>();
        DiscountText = transform.FindChildRecursive("DiscountRate").GetComponent<Text>();
    }

    public void SetParams(DiSDiamondPackData data)
    {
        PackId = data.DiamondPackId;
        Gem_count = data.DiamondCount;
        Price = data.Price;
        Discount_Rate = data.DiscountRate;
        // Both texts show the raw numbers; unlike VC_Ball, the discount text is written even when
        // the rate is 1.
        priceText.text = data.Price.ToString();
        DiscountText.text = Discount_Rate.ToString();
    }
}
