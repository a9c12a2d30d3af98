/*
 * Builds and keeps up to date a grid of slot views for the equipment of one facade part. Views are
 * cloned from one of three prefabs, loaded lazily through ResourceManager and picked by part:
 * gloves and ball use the item prefab, custome uses the fashion prefab, every other part uses the
 * equipment prefab. SetParams sets the part label and icon, then LoadUI either creates one view
 * per equipment or reuses the pooled views in baseEquips, adding or hiding views to match the
 * count. Later calls find views by id to replace, upgrade or locate their icons.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class VC_SamePartEquipShow : MonoBehaviour
{
    /// <summary>
    /// Set by SetParams; PreLoadEquip takes its part as an argument and does not store it.
    /// </summary>
    public FacadePart part { get; private set; }
    public const string VC_EQUIP_PREFAB_PATH = "UIPrefab/ViewComponet/VC_Equip";
    public const string VC_ITEM_PREFAB_PATH = "UIPrefab/ViewComponet/VC_Item";
    public const string VC_FASHION_PREFAB_PATH = "UIPrefab/ViewComponet/VC_Fashion";
    private string typeName;
    private Text typeText;
    private Image typeImage;
    /// <summary>
    /// Serves as the lazy-init flag: while null, PreLoadEquip and LoadUI look up grid and the
    /// Equips container before using them.
    /// </summary>
    private Transform equipsTF;
    private GameObject _equipPrefab = null;
    private GridLayoutGroup grid;
    private GameObject _itemPrefab = null;
    private GameObject _fashionPrefab = null;
    /// <summary>
    /// Holds the same list object passed to LoadUI, not a copy.
    /// </summary>
    private List<Equipment> _equipments;
    /// <summary>
    /// Pooled views in grid order; LoadUI assigns data by index, so view i shows equipment i.
    /// </summary>
    private List<VC_BaseEquip> baseEquips = new List<VC_BaseEquip>();

    /// <summary>
    /// 装备
    /// </summary>
    public GameObject equipPrefab
    {
        get
        {
            // Loaded on first access and cached; a failed load leaves the field null, so the next
            // access tries again.
            if (_equipPrefab == null)
            {
                _equipPrefab = ResourceManager.Instance.Load<GameObject>(VC_EQUIP_PREFAB_PATH);
            }
            return _equipPrefab;
        }
    }

    private GameObject itemPrefab
    {
        get
        {
            if (_itemPrefab == null)
            {
                _itemPrefab = ResourceManager.Instance.Load<GameObject>(VC_ITEM_PREFAB_PATH);
            }
            return _itemPrefab;
        }
    }

    /// <summary>
    /// 时装
    /// </summary>
    private GameObject fashionPrefab
    {
        get
        {
            if (_fashionPrefab == null)
            {
                _fashionPrefab = ResourceManager.Instance.Load<GameObject>(VC_FASHION_PREFAB_PATH);
            }
            return _fashionPrefab;
        }
    }


    /// <summary>
    /// 预加载装备
    /// count 预加载的数量
    /// </summary>
    /// <param name="count"></param>
    public void PreLoadEquip(int count, FacadePart part)
    {
        if (equipsTF == null)
        {
            grid = GetComponentInChildren<GridLayoutGroup>();
            // The grid is disabled here and PreLoadEquip never re-enables it; LoadUI turns it back
            // on.
            grid.enabled = false;
            equipsTF = transform.FindChildRecursive("Equips");
        }

        GameObject prefab = null;
        if (part == FacadePart.GLOVES || part == FacadePart.BALL)
        {
            prefab = itemPrefab;
        }
        else if (part == FacadePart.CUSTOME)
        {
            prefab = fashionPrefab;
        }
        else
        {
            prefab = equipPrefab;
        }
        //补充不足的数量
        for (int i = 0; i < count; i++)
        {
            // Clones are pooled without SetParams; data is assigned to them later by index.
            GameObject obj = Object.Instantiate(prefab);
            RectTransform rectTrans = obj.transform as RectTransform;
            // For item and fashion parts the grid cell size is taken from the clone's own size;
            // equipment parts keep the grid's configured cell size.
            if (part == FacadePart.GLOVES || part == FacadePart.BALL)
            {
                grid.cellSize = new Vector2(rectTrans.sizeDelta.x, rectTrans.sizeDelta.y);
            }
            else if (part == FacadePart.CUSTOME)
            {
                grid.cellSize = new Vector2(rectTrans.sizeDelta.x, rectTrans.sizeDelta.y);
            }
                obj.transform.SetParent(equipsTF, false);
            VC_BaseEquip vc = obj.GetComponent<VC_BaseEquip>();
            baseEquips.Add(vc);
        }
    }



    /// <summary>
    /// Shows equipments in the grid, either building views from scratch or resizing and refilling
    /// the existing pool.
    /// </summary>
    private void LoadUI(List<Equipment> equipments, bool showOnlyOwner)
    {
        if (equipsTF == null)
        {
            grid = GetComponentInChildren<GridLayoutGroup>();
            grid.enabled = false;
            equipsTF = transform.FindChildRecursive("Equips");
        }
        bool isFirst = false;
        GameObject prefab = null;
        // With an empty list prefab stays null, which no path reaches: the first build loops zero
        // times and the reuse path only hides views.
        if (equipments.Count != 0)
        {
            if (equipments[0].part == FacadePart.GLOVES || equipments[0].part == FacadePart.BALL)
            {
                prefab = itemPrefab;
            }
            else if (equipments[0].part == FacadePart.CUSTOME)
            {
                prefab = fashionPrefab;
            }
            else
            {
                prefab = equipPrefab;
            }
        }

        // The first call (no list remembered yet) or an empty pool builds fresh views; otherwise
        // the pool is reused.
        if (_equipments == null || baseEquips.Count == 0)
        {
            _equipments = equipments;
            // Sorts in place with Equipment's default ordering, which also reorders the caller's
            // list since it is the same object.
            _equipments.Sort();
            for (int i = 0; i < _equipments.Count; i++)
            {
                GameObject obj = Object.Instantiate(prefab);
                RectTransform rectTrans = obj.transform as RectTransform;
                if (!isFirst && equipments[0].part == FacadePart.GLOVES || equipments[0].part == FacadePart.BALL)
                {
                    grid.cellSize = new Vector2(rectTrans.sizeDelta.x, rectTrans.sizeDelta.y);
                    isFirst = true;
                }
                else if (!isFirst && equipments[0].part == FacadePart.CUSTOME)
                {
                    grid.cellSize = new Vector2(rectTrans.sizeDelta.x, rectTrans.sizeDelta.y);
                    isFirst = true;
                }
                obj.transform.SetParent(equipsTF, false);
                VC_BaseEquip vc = obj.GetComponent<VC_BaseEquip>();
                vc.SetParams(_equipments[i].id, _equipments[i]);
                baseEquips.Add(vc);
            }
            // Re-enables the grid that LoadUI or PreLoadEquip disabled, so it lays out the new
            // children.
            grid.enabled = true;
        }
        else
        {
            _equipments = equipments;
            //补充不足的数量
            int diff = _equipments.Count - baseEquips.Count;
            for (int i = 0; i < Mathf.Abs(diff); i++)
            {
                if (diff >= 0)
                {
                    GameObject obj = Object.Instantiate(prefab);
                    RectTransform rectTrans = obj.transform as RectTransform;
                    if (!isFirst && equipments[0].part == FacadePart.GLOVES || equipments[0].part == FacadePart.BALL)
                    {
                        grid.cellSize = new Vector2(rectTrans.sizeDelta.x, rectTrans.sizeDelta.y);
                        isFirst = true;
                    }
                    obj.transform.SetParent(equipsTF, false);
                    VC_BaseEquip vc = obj.GetComponent<VC_BaseEquip>();
                    baseEquips.Add(vc);
                }
                else
                {
                    // Hidden views stay in baseEquips, so the next call's diff counts them too.
                    VC_BaseEquip vc = baseEquips[baseEquips.Count - i - 1];
                    vc.gameObject.SetActive(false);
                }
            }
            // After the adjustment the pool holds at least as many views as equipments, so index i
            // is always in range here.
            for (int i = 0; i < _equipments.Count; i++)
            {
                baseEquips[i].SetParams(_equipments[i].id, _equipments[i]);
                baseEquips[i].SetOnlyShowOwner(showOnlyOwner);
            }
            grid.enabled = true;
        }
    }

    /// <summary>
    /// Needs an EquipPartIcon child somewhere below this transform holding a Text and an Image, or
    /// the lookups below throw.
    /// </summary>
    public void SetParams(FacadePart part, List<Equipment> equipments, bool showOnlyOwner = false)
    {
        this.part = part;//装备类型
        typeName = EquipPartHelper.GetString(part);
        typeText = transform.FindChildRecursive("EquipPartIcon").GetComponentInChildren<Text>();
        typeImage = transform.FindChildRecursive("EquipPartIcon").GetComponentInChildren<Image>();
        typeImage.sprite = ResourceManager.Instance.Load<Sprite>(EquipPartHelper.GetTexPath(part, true));
        // Resizes the icon to the pixel size of the sprite just loaded.
        typeImage.SetNativeSize();
        typeText.text = typeName;
        LoadUI(equipments, showOnlyOwner);
    }

    public void ReplaceEquip(uint source_id, uint replaced_id)
    {
        // Both ids must be present: Find returns null for a missing id and the chained Replace
        // call then throws. Each matched view is passed its own id.
        baseEquips.Find((o) =>
        {
            if (o.id == source_id)
            {
                return true;
            }
            return false;
        }).Replace(source_id);
        baseEquips.Find((o) =>
        {
            if (o.id == replaced_id)
            {
                return true;
            }
            return false;
        }).Replace(replaced_id);
    }


    public void Upgrade(uint id)
    {
        // Upgrade runs inside the predicate on the first view whose id matches; Find stops there,
        // so only that view is upgraded, and an unknown id does nothing.
        baseEquips.Find((o) =>
        {
            if (o.id == id)
            {
                o.Upgrade(id);
                return true;
            }
            return false;
        });
    }

    public Transform GetEquipIconTF(uint id)
    {
        // An unknown id makes Find return null, and GetIconTF then throws.
        var component = baseEquips.Find((o) =>
        {
            return o.id == id;
        });
        return component.GetIconTF();
    }
}
