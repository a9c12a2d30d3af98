/*
 * Shows a popup list of items, reusing a pool of CanSelectItemButton cells built from a prefab
 * under the Items child. The prefab is loaded from ResourceManager on first use and then cached;
 * the owning SelectItemPanel is read from the parent in Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public class SelectItemsShow : MonoBehaviour
{
    private RectTransform itemsRectTf;

    private GameObject _prefab;
    public const string VC_ITEM_PREFAB_PATH = "UIPrefab/ViewComponet/CanSelecteItem";

    private GameObject prefab
    {
        get
        {
            if (_prefab == null)
                _prefab = ResourceManager.Instance.Load<GameObject>(VC_ITEM_PREFAB_PATH);
            return _prefab;
        }
    }

    private SelectItemPanel panel;


    private List<CanSelectItemButton> itemButtons = new List<CanSelectItemButton>();

    void Awake()
    {
        panel = transform.parent.GetComponent<SelectItemPanel>();
        itemsRectTf = transform.FindNextLayerChild("Items") as RectTransform;
    }

    /// <summary>
    /// Cells are reused by index, and new ones are created only when the list is longer than the
    /// pool; leftover cells are hidden. For example, a pool of 5 with 3 items updates cells 0 to 2
    /// and hides cells 3 and 4. Each cell's callback hides the whole popup once an item is chosen.
    /// </summary>
    public void ShowItems(List<Equipment> items)
    {
        gameObject.SetActive(true);
        if (items == null || items.Count <= 0)
            gameObject.SetActive(false);
        int i = 0;
        for (; i < items.Count; i++)
        {
            if (itemButtons.Count > i)
            {
                itemButtons[i].SetItem(items[i], ((uint uid) => { gameObject.SetActive(false); }));
            }
            else
            {
                var itemGO = Instantiate(prefab);
                var itemButton = itemGO.GetComponent<CanSelectItemButton>();
                if (itemButton == null) itemButton = itemGO.AddComponent<CanSelectItemButton>();
                itemGO.transform.SetParent(itemsRectTf, false);
                itemButtons.Add(itemButton);
                itemButton.SetItem(items[i], ((uint uid) => { gameObject.SetActive(false); }));
            }
        }
        for (int j = i; j < itemButtons.Count; j++)
            itemButtons[j].gameObject.SetActive(false);
    }

    public void GainItem(uint itemId)
    {
        // Every cell holding that id is notified, not just the first one.
        for (int i = 0; i < itemButtons.Count; i++)
        {
            if (itemButtons[i].itemId == itemId)
                itemButtons[i].GainItem();
        }
    }
}
