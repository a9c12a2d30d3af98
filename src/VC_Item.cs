/*
 * Shows one item cell: icon at native size, a selected marker while the item is equipped, its
 * name, and its count or ∞ when unlimited. Widgets are looked up lazily on the first SetParams,
 * and clicking the cell opens PlayerShowView's attribute info for itemId. Replaced reloads the
 * same item, while Upgraded, UpdateData and SetOnlyShowOwner do nothing.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class VC_Item : VC_BaseEquip, IOperate
{
    private  Transform      selectedTF;
    private  Text           countText;
    private  Image          itemIcon;
    private  Button         itemButton;
    private  Text           itemNameText;
    private  uint           itemId;
    private  Equipment      item;
    private  PlayerShowView playerShowView;

    private void Awake()
    {
        playerShowView = FindObjectOfType<PlayerShowView>();
    }

    public override void Upgrade(uint id)
    {
        SetParams(id);
    }

    /// <summary>
    /// Returns the stored itemId, not the Equipment's own id.
    /// </summary>
    public override uint id => itemId;

    public override void SetParams(uint id, Equipment _item = null)
    {
        // itemNameText marks whether Init has run, so the lookups and the click listener are set
        // up only once.
        if (itemNameText == null)
            Init();

        gameObject.SetActive(true);

        itemId = id;
        item   = _item;
        if (_item == null)
            item = EquipManager.Instance.GetEquipment(id);


        itemIcon.sprite = ResourceManager.Instance.Load<Sprite>(item.iconPath());
        // Resizes the icon to the sprite's own pixel size.
        itemIcon.SetNativeSize();

        if (item.isEquiping)
            selectedTF.gameObject.SetActive(true);
        else
            selectedTF.gameObject.SetActive(false);

        itemNameText.text = item.name;

        // Unlimited items show ∞ at font size 45; all others show their fragment count at 35.
        if (item.isUnlimited)
        {
            countText.fontSize = 45;
            countText.text = "∞";
        }
        else
        {
            countText.fontSize = 35;
            countText.text = item.fragmentCount.ToString();
        }
    }

    private void Init()
    {
        itemNameText = transform.FindChildRecursive("TitleImage", false).GetComponentInChildren<Text>();

        countText = transform.FindChildRecursive("CountBGImage", false)
                             .GetComponentInChildren<Text>();

        selectedTF = transform.FindChildRecursive("SelectedBGImage", false);
        itemIcon   = transform.FindChildRecursive("ItemIcon", false).GetComponent<Image>();
        itemButton = transform.GetComponent<Button>();
        
        itemButton.onClick.AddListener(() =>
        {
            playerShowView.ShowEquipAttrInfo(itemId);
        });
    }

    public override void SetOnlyShowOwner(bool b)
    {
    }

    public override void Replace(uint id)
    {
        SetParams(id);
    }

    public void Replaced(bool successed)
    {
        // Reloads the current itemId whatever the success flag says.
        SetParams(id);
    }

    public void Upgraded(bool successed)
    {
    }

    public void UpdateData()
    {
    }
}
