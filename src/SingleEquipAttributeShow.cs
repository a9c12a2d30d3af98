/*
 * Displays one equipment's details: its icon, a row for each non-zero attribute, and its skill
 * when it has one. Attribute rows are pooled VC_Attribute instances created from a prefab under
 * EquipAttributes; they are reused by position and hidden when not needed. Rows for upgradable
 * equipment also receive the next-level ratio. While the panel is active, an equipment upgrade
 * message redraws it for the same stored id.
 */
using UnityEngine;
using SelveNo;
using System.Collections.Generic;
using UnityEngine.UI;
using Google.Protobuf;

public class SingleEquipAttributeShow : ViewComponetBase
{
    public const string PREFAB_ATTR_SINGLE = "UIPrefab/ViewComponet/VC_AttributeSingle";

    private GameObject prefabAttrSignle;

    private VC_EquipPanelIcon baseEquip;

    private RectTransform equipAttrRectTF;

    private Button closeButton;

    private EquipAttributeShow equipAttributeShow;

    private SkillShow skillShow;

    private List<VC_Attribute> attrShow = new List<VC_Attribute>();

    private uint equip_id;

    void Awake()
    {
        Init();
    }

    /// <summary>
    /// The close button does not hide this panel itself; it calls Close on the EquipAttributeShow
    /// found on the parent's Cast child.
    /// </summary>
    void Init()
    {
        equipAttrRectTF = transform.FindChildRecursive("EquipAttributes") as RectTransform;
        baseEquip = transform.GetComponentInChildren<VC_EquipPanelIcon>(true);
        equipAttributeShow = transform.parent.FindNextLayerChild("Cast").GetComponent<EquipAttributeShow>();

        prefabAttrSignle = ResourceManager.Instance.Load<GameObject>(PREFAB_ATTR_SINGLE);

        closeButton = transform.FindChildRecursive("SingleCloseButton").GetComponent<Button>();

        closeButton.onClick.AddListener(()=> 
        {
            equipAttributeShow.Close();
        });

        skillShow = transform.FindNextLayerChild("SkillShow").FindNextLayerChild("Skill").GetComponent<SkillShow>();
    }


    public void Show(uint equip_id)
    {
        this.equip_id = equip_id;

        // Init also runs here when Show is called before Awake, for example on an object that has
        // not yet been activated.
        if (equipAttrRectTF == null)
            Init();

        //显示装备
        baseEquip.SetParams(equip_id, null);

        //显示基本属性
        Equipment equipment = EquipManager.Instance.GetEquipment(equip_id);
        EquipUpAttr equipUpAttr = EquipManager.Instance.GetAttribute(equip_id);
        EquipUpAttr equipMaxUpAttr = EquipManager.Instance.GetMaxLvAttribute(equip_id);
        int showCount = 0;

        if (!equipment.canUpgrade)
        {
            // Indices 0 to 8 are cast to EquipUpAttr.AttrName, and zero-valued attributes get no
            // row. If only indices 0, 3 and 5 are non-zero, rows 0 to 2 are filled and showCount
            // ends at 3.
            for (int i = 0; i < 9; i++)
            {
                if (equipUpAttr.currentAttr((EquipUpAttr.AttrName)i) == 0)
                    continue;

                // The pool grows by one row only when every existing row is already in use in this
                // call.
                if (attrShow.Count <= showCount)
                {
                    attrShow.Add(
                        Instantiate(prefabAttrSignle, equipAttrRectTF).GetComponent<VC_Attribute>());
                }
                attrShow[showCount].gameObject.SetActive(true);
                attrShow[showCount].SetValue(
                    equipUpAttr.currentAttr((EquipUpAttr.AttrName)i),
                    equipUpAttr.currentRatio((EquipUpAttr.AttrName)i),
                    equipUpAttr.maxRatio((EquipUpAttr.AttrName)i),
                    EquipUpAttr.GetString((EquipUpAttr.AttrName)i));
                showCount++;
            }
        }
        else
        {
            // Same walk as the branch above, but each row also receives the next-level ratio.
            for (int i = 0; i < 9; i++)
            {
                if (equipUpAttr.currentAttr((EquipUpAttr.AttrName)i) == 0)
                    continue;

                if (attrShow.Count <= showCount)
                {
                    attrShow.Add(
                        Instantiate(prefabAttrSignle, equipAttrRectTF).GetComponent<VC_Attribute>());
                }
                attrShow[showCount].gameObject.SetActive(true);
                attrShow[showCount].SetValue(
                    equipUpAttr.currentAttr((EquipUpAttr.AttrName)i),
                    equipUpAttr.currentRatio((EquipUpAttr.AttrName)i),
                    equipUpAttr.maxRatio((EquipUpAttr.AttrName)i),
                    equipUpAttr.nextRatio((EquipUpAttr.AttrName)i),
                    EquipUpAttr.GetString((EquipUpAttr.AttrName)i));
                showCount++;
            }
        }

        // Rows left over from an earlier equipment with more attributes are hidden rather than
        // destroyed.
        for (int i = showCount; i < attrShow.Count; i++)
            attrShow[i].gameObject.SetActive(false);

        // An abilityId of 0 means no skill, so the skill area is hidden.
        if (equipment.abilityId != 0)
        {
            skillShow.gameObject.SetActive(true);

            skillShow.ShowSkillInfo(equipment.abilityId, equip_id);
        }
        else
            skillShow.gameObject.SetActive(false);
    }

    public override void ReciveMessage(IMessage message)
    {
        base.ReciveMessage(message);

        // Skipped while inactive; the next Show call reads fresh data anyway.
        if (!Actived)
            return;

        switch (message.OpCode())
        {
            case OPCODE_GAME.MsgEquipUpgrade:
                Show(equip_id);
                break;
        }
    }
}
