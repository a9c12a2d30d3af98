/*
 * Shows one equipment reward inside a gift bag: Awake caches the name, count and icon children,
 * and SetParams looks up the equipment by Id to set its name and icon sprite, then writes the
 * count.
 */
using SelveNo;
using UnityEngine;
using UnityEngine.UI;

public class VC_EquipGiftItem : MonoBehaviour
{
    private Text name;
    private Text count;
    private Image icon;

    private void Awake()
    {
        name = transform.FindChildRecursive("ItemName").GetComponent<Text>();
        count = transform.FindChildRecursive("ItemCount").GetComponent<Text>();
        icon = transform.FindChildRecursive("ItemIcon").GetComponent<Image>();
    }

    public void SetParams(GiftEquip equipData)
    {
        name.text = EquipManager.Instance.GetEquipment(equipData.Id).name;
        count.text = equipData.Count.ToString();
        icon.sprite = ResourceManager.Instance.Load<Sprite>( EquipManager.Instance.GetEquipment(equipData.Id).iconPath());
    }
}
