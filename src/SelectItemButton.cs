/*
 * Fills one selectable item cell from an Equipment: its icon, name, and count (or an infinity sign
 * for unlimited items), plus a highlight when the item matches ItemSelecter's current id. Child
 * references are looked up on the first SetItem call, and clicking the icon reports the stored id
 * to ItemSelecter and then to the callback that was passed in.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class SelectItemButton : MonoBehaviour
{
    private Transform selectedTF;

    private Text countText;

    private Image itemIcon;

    private Button itemButton;

    private Text itemNameText;

    private uint itemId;

    private Equipment item;

    private Action<uint> action;


    /// <summary>
    /// Runs once, because SetItem treats a null itemNameText as the sign that the lookups have not
    /// happened yet. The click lambda reads itemId and action only when clicked, so it always uses
    /// the values from the latest SetItem.
    /// </summary>
    void Init()
    {
        itemNameText = transform.FindChildRecursive("TitleImage").GetComponentInChildren<Text>();
        countText = transform.FindChildRecursive("CountBGImage").GetComponentInChildren<Text>();
        selectedTF = transform.FindChildRecursive("SelectedBGImage");
        itemIcon = transform.FindChildRecursive("ItemIcon").GetComponent<Image>();
        itemButton = transform.FindChildRecursive("ItemIcon").GetComponent<Button>();

        itemButton.onClick.AddListener(() => { ItemSelecter.Instance.SetItemId(itemId, true); action(itemId); });
    }

    public void SetItem(Equipment item, Action<uint> action)
    {
        if (itemNameText == null)
            Init();

        this.item = item;
        // A null item only hides the cell; itemId and action keep their previous values.
        if (item == null)
        {
            gameObject.SetActive(false);
            return;
        }
        else
        {
            itemIcon.sprite = ResourceManager.Instance.Load<Sprite>(item.iconPath());
            itemIcon.SetNativeSize();
            if (item.id == ItemSelecter.Instance.itemId)
                selectedTF.gameObject.SetActive(true);
            else
                selectedTF.gameObject.SetActive(false);
        }

        this.action = action;
        itemId = item.id;

        gameObject.SetActive(true);
        itemNameText.text = item.name;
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
}
