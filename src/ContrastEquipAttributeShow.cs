/*
 * Compares a candidate equipment piece on the right (r_ fields) with the piece worn in the same
 * part and type on the left (l_ fields), and lets the player swap them. Init wires up child views,
 * sprites and button listeners once. Show fills both icons, sets the replace button state, adds
 * one row per attribute that both pieces share and fills the two skill panels. When Show is asked
 * to change the model, the player model previews the candidate, and Close puts the worn piece back
 * unless Replaced ran first.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Helper;
using Google.Protobuf;


public class ContrastEquipAttributeShow : ViewComponetBase
{
    private VC_EquipPanelIcon rEquipPanelIcon;
    private VC_EquipPanelIcon lEquipPanelIcon;
    private List<VC_AttributeContrast> attrShow = new List<VC_AttributeContrast>();
    private RectTransform equipAttrRectTF;
    private GameObject prefabAttrSignle;
    private Transform replaceTF;
    private Button replaceButton;
    private Image replaceImage;
    private Sprite activeReplace;
    private Sprite inactiveReplace;
    private uint r_equip_id;
    private uint l_equip_id;
    private EquipAttributeShow equipAttributeShow;
    private Button closeButton;
    private bool replaceSucceed;
    private SkillShow l_skillShow;
    private SkillShow r_skillShow;
    private Text replaceEquipText;
    private bool changeModle;
    /// <summary>
    /// Init sets equipAttrRectTF, so a non-null value means the view references are already in
    /// place; Show uses them and must run after this.
    /// </summary>
    void Awake()
    {
        if (equipAttrRectTF == null)
        {
            Init();
        }
    }
    private void Init()
    {
        var title = this.transform.FindChildRecursive("TitleImage").GetComponentInChildren<Text>(true);
        title.text = Singleton<TextManager>.Instance["TXT_00133"];

        equipAttrRectTF = this.transform.FindChildRecursive("EquipAttributes") as RectTransform;
        prefabAttrSignle = ResourceManager.Instance.Load<GameObject>("UIPrefab/ViewComponet/VC_AttributeContrast");
        rEquipPanelIcon = this.transform.FindChildRecursive("REquip").GetComponent<VC_EquipPanelIcon>();
        lEquipPanelIcon = this.transform.FindChildRecursive("LEquip").GetComponent<VC_EquipPanelIcon>();
        replaceTF = this.transform.FindChildRecursive("ReplaceEquipButton");
        replaceButton = replaceTF.GetComponent<Button>();
        replaceEquipText = replaceButton.transform.FindChildRecursive("ReplaceEquipText").GetComponent<Text>();
        replaceEquipText.text = Singleton<TextManager>.Instance["TXT_00231"];
        // The guide message is dispatched first, then the equipping marks are swapped at once and
        // both ids go to EquipManager.ReplaceEquip. Success is only recorded later, when
        // MsgEquipReplace reaches ReciveMessage.
        replaceButton.onClick.AddListener(delegate
        {
            var guideClickMessage = new SelveNo.ClientInnerMsg(OPCODE_GAME.MsgClickedGuideButton);
            Singleton<MessageDispatcher>.Instance.DispatchMessage(guideClickMessage);
            lEquipPanelIcon.EnableIsEquipingImage(false);
            rEquipPanelIcon.EnableIsEquipingImage(true);
            EquipManager.Instance.ReplaceEquip(r_equip_id, l_equip_id);
        });

        activeReplace = ResourceManager.Instance.Load<Sprite>("UI/Common/Button02");
        inactiveReplace = ResourceManager.Instance.Load<Sprite>("UI/Common/Button03");
        replaceImage = replaceTF.GetComponent<Image>();

        // Found by name among the parent's direct children; the close button and Replaced both
        // close through it.
        equipAttributeShow = this.transform.parent.FindNextLayerChild("Cast").GetComponent<EquipAttributeShow>();
        closeButton = this.transform.FindChildRecursive("ContrastCloseButton").GetComponent<Button>();
        closeButton.onClick.AddListener(delegate
        {
            equipAttributeShow.Close();
        });

        var skillTf = this.transform.FindNextLayerChild("SkillShow");
        l_skillShow = skillTf.FindNextLayerChild("LSkill").GetComponent<SkillShow>();
        r_skillShow = skillTf.FindNextLayerChild("RSkill").GetComponent<SkillShow>();
    }
    void OnEnable()
    {
        // Each opening starts as not replaced, so Close reverts a previewed model until a replace
        // is confirmed.
        replaceSucceed = false;
    }
    public void Close()
    {
        if (!replaceSucceed && changeModle)
        {
            EntityGenerator.Instance.MyPlayerChanged(l_equip_id);
        }
    }
    public void Show(uint equip_id, bool changeModle = false)
    {
        lEquipPanelIcon.EnableIsEquipingImage(true);
        rEquipPanelIcon.EnableIsEquipingImage(false);
        r_equip_id = equip_id;
        rEquipPanelIcon.SetParams(equip_id);
        var r_Equipment = EquipManager.Instance.GetEquipment(equip_id);
        this.changeModle = changeModle;
        // Previews the candidate on the player model; Close undoes this with l_equip_id.
        if (changeModle)
            EntityGenerator.Instance.MyPlayerChanged(equip_id);
        int stadiumLv = DataCenter.Instance.MaxStaNum;

        // Replace is offered only for a ranked piece whose stadiumLv the player has reached. Rank
        // 0, or stadiumLv 5 against MaxStaNum 3, gives the inactive sprite and a disabled Button
        // component.
        if (r_Equipment.rank <= 0 || r_Equipment.stadiumLv > stadiumLv)
        {
            replaceImage.sprite = inactiveReplace;
            replaceButton.enabled = false;
        }
        else
        {
            replaceImage.sprite = activeReplace;
            replaceButton.enabled = true;
        }
        var r_attr = EquipManager.Instance.GetAttribute(equip_id);
        var r_maxattr = EquipManager.Instance.GetMaxLvAttribute(equip_id);

        // The left side is whatever EquipManager returns for the candidate's part and type; its id
        // is kept for the replace call and for reverting the model.
        var l_equipment = EquipManager.Instance.GetEquipmentAsPart(r_Equipment.part, r_Equipment.type);
        l_equip_id = l_equipment.id;
        lEquipPanelIcon.SetParams(l_equipment.id);
        var l_attr = EquipManager.Instance.GetAttribute(l_equipment.id);
        var l_maxattr = EquipManager.Instance.GetMaxLvAttribute(l_equipment.id);

        // j counts filled rows while i walks every attribute index. Rows in attrShow are reused
        // across Show calls, and a prefab instance is added only when j reaches the pool size. For
        // example, three shared attributes after an earlier Show that had five reuse rows 0 to 2.
        int j = 0;
        for (int i = 0; i < EquipUpAttr.ATTRS_TOTAL; i++)
        {
            EquipUpAttr.AttrName attrName = (EquipUpAttr.AttrName)i;

            // A row appears only when both pieces have a non-zero current value, so a stat held by
            // one side alone gets no row.
            if (r_attr.currentAttr(attrName) == 0 || l_attr.currentAttr(attrName) == 0)
                continue;
            if (attrShow.Count <= j)
            {
                var obj = UnityEngine.Object.Instantiate<GameObject>(prefabAttrSignle, equipAttrRectTF);
                VC_AttributeContrast signle = obj.GetComponent<VC_AttributeContrast>();
                attrShow.Add(signle);
            }
            attrShow[j].gameObject.SetActive(true);
            // Each row gets two SetValue calls: false with the right piece's numbers, then true
            // with the left piece's. The overload that takes nextRatio is used only for a piece
            // that can still upgrade.
            if (!r_Equipment.canUpgrade)
            {
                attrShow[j].SetValue(false, r_attr.currentAttr(attrName), r_attr.currentRatio(attrName), r_attr.maxRatio(attrName), EquipUpAttr.GetString(attrName));
            }
            else
            {
                attrShow[j].SetValue(false, r_attr.currentAttr(attrName), r_attr.currentRatio(attrName), r_attr.maxRatio(attrName), r_attr.nextRatio(attrName), EquipUpAttr.GetString(attrName));
            }
            if (!l_equipment.canUpgrade)
            {
                attrShow[j].SetValue(true, l_attr.currentAttr(attrName), l_attr.currentRatio(attrName), l_attr.maxRatio(attrName), EquipUpAttr.GetString(attrName));
            }
            else
            {
                attrShow[j].SetValue(true, l_attr.currentAttr(attrName), l_attr.currentRatio(attrName), l_attr.maxRatio(attrName), l_attr.nextRatio(attrName), EquipUpAttr.GetString(attrName));
            }
            j++;
        }
        // Hides leftover rows from an earlier Show with more shared stats. Rows below j are
        // switched back on as they are filled.
        for (int i = j; i < attrShow.Count; i++)
        {
            attrShow[i].gameObject.SetActive(false);
        }
        // Each skill panel is shown only for a non-zero abilityId and hidden otherwise, so a panel
        // left on by an earlier Show does not stay visible.
        if (l_equipment.abilityId != 0)
        {
            l_skillShow.gameObject.SetActive(true);
            l_skillShow.ShowSkillInfo(l_equipment.abilityId, l_equip_id);
        }
        else
        {
            l_skillShow.gameObject.SetActive(false);
        }
        if (r_Equipment.abilityId != 0)
        {
            r_skillShow.gameObject.SetActive(true);
            r_skillShow.ShowSkillInfo(r_Equipment.abilityId, r_equip_id);
        }
        else
        {
            r_skillShow.gameObject.SetActive(false);
        }

        var message = new SelveNo.ClientInnerMsg(OPCODE_GAME.MsgOpenedEquipShowPanel);
        Singleton<MessageDispatcher>.Instance.DispatchMessage(message);
    }

    public void Replaced()
    {
        replaceSucceed = true;
        equipAttributeShow.Close();
    }
    public override void ReciveMessage( IMessage message )
    {
        base.ReciveMessage(message);
        // The base handler runs for every message; the cases below are skipped while the view is
        // not Actived.
        if (!Actived)
            return;
        switch (message.OpCode())
        {
            case OPCODE_GAME.MsgEquipUpgrade:
                // Rebuilds the comparison for the same candidate with the model preview on,
                // whatever flag the first Show used.
                Show(r_equip_id, true);
                break;
            case OPCODE_GAME.MsgEquipReplace:
                Replaced();
                break;
            default:
                break;
        }
    }
}
