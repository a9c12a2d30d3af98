/*
 * SetItem fills the button from an Equipment. Unlimited items, or items with a positive fragment
 * count, show their count and can be selected. Items with a zero count show a purchase mask whose
 * diamond cost is white when affordable and red when not. Init looks up the child widgets once, on
 * the first SetItem. GainItem reruns SetItem with the stored item and callback, then selects the
 * item if a count is now held.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 装扮选择界面的按钮
/// </summary>
public class CanSelectItemButton : MonoBehaviour
{
    public uint itemId { get; private set; }
    Text itemCountText;
    Image itemIcon;
    Button itemButton;
    Text itemNameText;
    Equipment item;
    Image maskImage;
    Text shopCountText;
    Text costText;
    Action<uint> action;

    int itemCount;

    bool canShop;
    bool haveShop;

    void Init()
    {
        itemButton = transform.GetComponent<Button>();
        itemNameText = transform.FindChildRecursive("NameText").GetComponent<Text>();
        itemCountText = transform.FindChildRecursive("ItemCountText").GetComponent<Text>();
        itemIcon = transform.FindChildRecursive("ItemIcon").GetComponent<Image>();
        maskImage = transform.FindChildRecursive("MaskImage").GetComponent<Image>();
        
        shopCountText = maskImage.transform.FindChildRecursive("ShopCountText").GetComponent<Text>();
        costText = maskImage.transform.FindChildRecursive("DiamondCostText").GetComponent<Text>();

        itemButton.onClick.AddListener(() =>
        {
            // A purchase request is sent at most once per SetItem. haveShop blocks repeat clicks
            // until SetItem clears it again.
            if (itemCount > 0 || item.isUnlimited)
            {
                ItemSelecter.Instance.SetItemId(itemId);
                action(itemId);
            }
            else if(canShop && !haveShop)
            {
                haveShop = true;
                EquipManager.Instance.ShopItem(itemId, 1);
            }
        });
    }

    public void SetItem(Equipment item, Action<uint> action)
    {
        if (item == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        // The name text doubles as an initialized flag, so the widgets are looked up and the click
        // listener is added only once.
        if (itemNameText == null)
        {
            Init();
        }
        haveShop = false;
        this.item = item;
        itemCount = item.fragmentCount;
        this.action = action;
        itemId = item.id;

        itemNameText.text = item.name;
        itemIcon.sprite = ResourceManager.Instance.Load<Sprite>(item.iconPath());
        if(item.isUnlimited)
        {
            itemCountText.fontSize = 45;
            itemCountText.text = "∞";

            maskImage.gameObject.SetActive(false);
        }
        else if (itemCount > 0)
        {
            itemCountText.fontSize = 35;
            itemCountText.text = item.fragmentCount.ToString();

            maskImage.gameObject.SetActive(false);
        }
        else
        {
            itemCountText.fontSize = 35;
            itemCountText.text = item.fragmentCount.ToString();

            maskImage.gameObject.SetActive(true);
            int count = EquipManager.GetItemCount(1);
            shopCountText.text = "x" + count;

            // The cost is the ceiling of ratio times count times price. For example, a ratio of
            // 1.5, a count of 1 and a price of 3 give 4.5, which rounds up to 5.
            uint diamondCost = (uint)Mathf.CeilToInt(EquipManager.GetItemShowRatio(1) * count * item.price);
            uint myDiamond = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Diamond;

            if (diamondCost <= myDiamond)
            {
                costText.color = Color.white;
                canShop = true;
            }
            else
            {
                costText.color = Color.red;
                canShop = false;
            }
            costText.text = diamondCost.ToString();
        }
    }

    public void GainItem()
    {
        SetItem(item,action);
        if (itemCount > 0)
        {
            ItemSelecter.Instance.SetItemId(itemId);
            if (action != null)
            {
                action(itemId);
            }
        }
    }
}
