/*
 * One slot in an item shop that prices a fixed quantity of an item in diamonds. Its buy button is
 * enabled only when the player's diamond balance covers that price. The slot index comes from the
 * GameObject name and selects both the quantity and the price ratio from EquipManager; purchases
 * are handed to the parent ItemShow.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopItem : MonoBehaviour
{
    private Text itemCountText;

    private Image itemIcon;

    private Button shopButton;

    private Text shopText;

    private Text diamondCostText;

    private Image activeImgae;

    private ItemShow itemShow;

    public int pos;

    private uint itemId;

    private int count;

    //花费的钻石总数
    private uint diamondCost;

    private Color canShopColor = new Color(0, 0.008196721f, 0.004901961f, 1);
    private Color canntShopColor = new Color(1, 0.2f, 0.2f, 1);

    /// <summary>
    /// Requires Awake to have run first, since every UI field is assigned there.
    /// </summary>
    public void Show(uint itemId)
    {
        this.itemId = itemId;

        Equipment equipment = EquipManager.Instance.GetEquipment(itemId);
        itemIcon.sprite = ResourceManager.Instance.Load<Sprite>(equipment.iconPath());
        activeImgae.gameObject.SetActive(false);
        count = EquipManager.GetItemCount(pos);
        itemCountText.text = "x " + count;
        // Cost is ratio times count times unit price, rounded up: ratio 0.75, count 3 and price 10
        // give 22.5, which is stored as 23.
        diamondCost = (uint)Mathf.CeilToInt(EquipManager.GetItemShowRatio(pos) * count * equipment.price);
        diamondCostText.text = diamondCost.ToString();

        uint gold = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Diamond;

        if (diamondCost > gold)
        {
            shopButton.enabled = false;
            diamondCostText.color = canntShopColor;
            shopText.text = (string)Singleton<TextManager>.Instance["TXT_00099"];
        }
        else
        {
            shopButton.enabled = true;
            diamondCostText.color = canShopColor;
            shopText.text = (string)Singleton<TextManager>.Instance["TXT_00100"];
        }
    }

    void Awake() 
    {
        itemShow = transform.parent.GetComponent<ItemShow>();

        itemCountText = transform.FindChildRecursive("ItemCountText").GetComponent<Text>();
        itemIcon = transform.FindNextLayerChild("ItemIcon").GetComponent<Image>();
        activeImgae = transform.FindNextLayerChild("ActiveIcon").GetComponent<Image>();
        diamondCostText = transform.FindChildRecursive("DiamondCostText").GetComponent<Text>();
        shopButton = transform.FindChildRecursive("DiamondCostPanel").GetComponent<Button>();
        shopText = shopButton.gameObject.GetComponent<Text>();

        shopButton.onClick.AddListener(Shop);

        // The slot index is the name's last character, so names must end in a single digit from 0
        // to 9; a name such as Item12 yields 2.
        char lastChar = gameObject.name[gameObject.name.Length - 1];
        pos = int.Parse(lastChar.ToString());
    }

    void Shop()
    {
        // The balance is checked again at click time, because it may have changed since Show set
        // the button state.
        uint gold = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Diamond;

        if (diamondCost <= gold)
        {
            itemShow.ShopItem(itemId, pos);
        }
    }
}
