/*
 * Builds the daily-store detail panel for one piece of equipment. It shows the icon, the non-zero
 * attributes, the skill, the price and the purchase count. Init finds the child and sibling
 * components by name and loads the attribute-row prefab. Show reruns Init when equipAttrRectTF is
 * still null, which happens if it is called before Awake. The buy button hands off to
 * TheDailyStore.BuyEquip, and the compare button hands off to StoreView.ShowEquipAttrPKInfo; both
 * then hide this panel. Attribute rows are pooled in attrShow and reused on each Show.
 */
using SelveNo;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class StoreSingleEquipAttributeShow : ViewComponetBase
{
    public const string PREFAB_ATTR_SINGLE = "UIPrefab/ViewComponet/VC_AttributeSingle";
    VC_EquipPanelIcon baseEquip;

    GameObject prefabAttrSignle;
    RectTransform equipAttrRectTF;

    private Button closeButton;

    /// <summary>
    /// Pooled attribute rows: the list only grows, and rows beyond the current count are hidden,
    /// not destroyed.
    /// </summary>
    List<VC_Attribute> attrShow = new List<VC_Attribute>();
    private EquipAttributeShow equipAttributeShow;
    private SkillShow skillShow;
    private Button attributePKButton;
    private Button BuyButton;
    private Text priceText;
    private Text shopInfo;
    private TheDailyStore DailyStoreScript;
    private StoreView storeViewScript;

    /// <summary>
    /// The button lambdas read these cached values when clicked, so they always use the latest Show
    /// call's values.
    /// </summary>
    int price;
    int shopCount;
    uint equip_id;

    private void Awake()
    {
        Init();
    }

    private void Init()
    {
        storeViewScript = FindObjectOfType<StoreView>();
        DailyStoreScript = transform.parent.FindChildRecursive("DailyStore").GetComponent<TheDailyStore>();
        attributePKButton = transform.FindChildRecursive("AttributePKButton").GetComponent<Button>();
        BuyButton = transform.FindChildRecursive("BuyBtn").GetComponent<Button>();
        priceText = BuyButton.transform.FindChildRecursive("Price").GetComponent<Text>();
        shopInfo = BuyButton.transform.FindChildRecursive("ShopInfo").GetComponent<Text>();
        equipAttrRectTF = transform.FindChildRecursive("EquipAttributes") as RectTransform;

        baseEquip = this.transform.GetComponentInChildren<VC_EquipPanelIcon>(true);
        equipAttributeShow = transform.parent.FindNextLayerChild("Cast").GetComponent<EquipAttributeShow>();

        prefabAttrSignle = ResourceManager.Instance.Load<GameObject>(PREFAB_ATTR_SINGLE);

        closeButton = transform.FindChildRecursive("SingleCloseButton").GetComponent<Button>();
        // Closing only deactivates this panel and leaves the sibling views alone.
        closeButton.onClick.AddListener(() => { this.transform.gameObject.SetActive(false); });

        skillShow = transform.FindNextLayerChild("SkillShow").FindNextLayerChild("Skill").GetComponent<SkillShow>();
    }

    public void Show(uint equip_id , int price , int count)
    {
        this.equip_id = equip_id;

        if (equipAttrRectTF == null)
            Init();

        baseEquip.SetParams(equip_id);
        baseEquip.StoreInit();

        var equip = EquipManager.Instance.GetEquipment(equip_id);
        // This is the equipment currently held for the same part and type. The compare button
        // appears only when the shown equipment is a different one.
        var curEquip = EquipManager.Instance.GetEquipmentAsPart(equip.part, equip.type);

        uint curEquipID = curEquip.id;

        var attr = EquipManager.Instance.GetAttribute(equip_id);
        var maxAttr = EquipManager.Instance.GetMaxLvAttribute(equip_id);

        this.price = price;
        this.shopCount = count;

        attributePKButton.gameObject.SetActive(curEquipID != this.equip_id);

        // Clearing the listeners first stops repeated Show calls from stacking handlers. Otherwise
        // one click would fire every earlier lambda too.
        attributePKButton.onClick.RemoveAllListeners();
        attributePKButton.onClick.AddListener(()=> {
            storeViewScript.ShowEquipAttrPKInfo(this.equip_id, this.price, shopCount);
            this.transform.gameObject.SetActive(false);
        });
        priceText.text = price.ToString();
        // The localized TXT_00291 template gets the purchase count inserted.
        shopInfo.text = string.Format(Singleton<TextManager>.Instance["TXT_00291"],count);
        BuyButton.onClick.RemoveAllListeners();
        // After buying, equip_id and price are reset to 0 and the panel hides itself.
        BuyButton.onClick.AddListener(() => { DailyStoreScript.BuyEquip(this.equip_id,this.price); this.equip_id = 0; this.price = 0; this.transform.gameObject.SetActive(false); });
        // i counts the rows filled so far, and each filled row is the next pool slot.
        int i = 0;

        // Equipment that cannot be upgraded shows current value, current ratio and max ratio.
        // Upgradable equipment also passes nextRatio.
        if (!equip.canUpgrade)
        {
            for (int j = 0; j < EquipUpAttr.ATTRS_TOTAL; j++)
            {
                // Zero attributes are skipped so rows stay packed. For example, if only attributes
                // 0 and 3 are non-zero, they fill rows 0 and 1 and i ends at 2.
                if (attr.currentAttr((EquipUpAttr.AttrName)j) == 0)
                    continue;
             
                // A new row is instantiated under EquipAttributes only when the pool has no spare
                // row.
                if (attrShow.Count <= i)
                    attrShow.Add(Instantiate(prefabAttrSignle, equipAttrRectTF).GetComponent<VC_Attribute>());
                attrShow[i].gameObject.SetActive(true);
                attrShow[i].SetValue(attr.currentAttr((EquipUpAttr.AttrName)j) ,
                                     attr.currentRatio((EquipUpAttr.AttrName)j),
                                     attr.maxRatio((EquipUpAttr.AttrName)j),
                                     EquipUpAttr.GetString((EquipUpAttr.AttrName)j));
                
                i++;    
            }
        }
        else
        {
            for (int j = 0; j < EquipUpAttr.ATTRS_TOTAL; j++)
            {
                if (attr.currentAttr((EquipUpAttr.AttrName)j) == 0)
                    continue;
                if (attrShow.Count <= i)
                    attrShow.Add(Instantiate(prefabAttrSignle, equipAttrRectTF).GetComponent<VC_Attribute>());
                attrShow[i].gameObject.SetActive(true);
                attrShow[i].SetValue(attr.currentAttr((EquipUpAttr.AttrName)j),
                                       attr.currentRatio((EquipUpAttr.AttrName)j),
                                       attr.maxRatio((EquipUpAttr.AttrName)j),
                                       attr.nextRatio((EquipUpAttr.AttrName)j),
                                       EquipUpAttr.GetString((EquipUpAttr.AttrName)j));
                i++;
            }
        }

        // Rows left over from a longer earlier Show are hidden. For example, with five pooled rows
        // and i = 2, rows 2 to 4 are turned off.
        for (int j = i; j < attrShow.Count; j++)
        {
            attrShow[j].gameObject.SetActive(false);
        }

        // An abilityId of 0 means no skill, so the skill view is hidden.
        if (equip.abilityId != 0)
        {
            skillShow.gameObject.SetActive(true);
            skillShow.ShowSkillInfo(equip.abilityId, equip_id);
        }
        else
        {
            skillShow.gameObject.SetActive(false);
        }
    }
}
