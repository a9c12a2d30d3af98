/*
 * Shows one chest inside a gift bag: Awake caches the name, info and icon children, and SetParams
 * fills them from the chest's Id through ChestManager and writes its level into the info text.
 */
using SelveNo;
using UnityEngine;
using UnityEngine.UI;

public class VC_ChestGiftItem : MonoBehaviour
{
    private Text name;
    private Text lv;
    private Image icon;

    private void Awake()
    {
        name = transform.FindChildRecursive("ItemName").GetComponent<Text>();
        lv = transform.FindChildRecursive("ItemInfo").GetComponent<Text>();
        icon = transform.FindChildRecursive("ItemIcon").GetComponent<Image>();
    }

    public void SetParams(GiftChest chestData)
    {
        name.text = ChestManager.Instance.getChestName(chestData.Id);
        lv.text = chestData.Lv.ToString();
        icon.sprite = ResourceManager.Instance.Load<Sprite>(ChestManager.Instance.getIcon(chestData.Id));
    }
}
