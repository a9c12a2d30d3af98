/*
 * Shows a skill's icon and level for an equipment, with a detail panel that is visible only while
 * the pointer is held down. ShowSkillInfo fills the texts from SkillManager, EquipManager and
 * TextManager, then grows the description and panel heights to fit the text, starting from the
 * sizes captured in Awake. The panel is also hidden when the object is disabled, so it is not left
 * open when the object is shown again.
 */
using UnityEngine;
using UnityEngine.UI;
using SelveNo;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class SkillShow : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private Image skillIcon;

    private Text skillLvText;

    private RectTransform skillShowPanelRectTF;

    private Text titleText;

    private Text passionCosText;

    private Text descText;

    private Text upgradeInfoText;

    private Button showSkillPanelButton;

    private RectTransform descTextRectTF;

    private Vector2 descSize;

    private Vector2 skillPanelSize;

    void Awake()
    {
        showSkillPanelButton = transform.GetComponent<Button>();

        skillIcon = transform.FindNextLayerChild("SkillIcon").GetComponent<Image>();
        skillLvText = transform.FindNextLayerChild("SkillLv").GetComponent<Text>();
        skillShowPanelRectTF = transform.FindNextLayerChild("SkillShowPanel") as RectTransform;
        skillPanelSize = skillShowPanelRectTF.sizeDelta;
        titleText = skillShowPanelRectTF.FindNextLayerChild("Title").GetComponent<Text>();
        descTextRectTF = skillShowPanelRectTF.FindNextLayerChild("Description") as RectTransform;
        descText = descTextRectTF.GetComponent<Text>();
        descSize = descTextRectTF.sizeDelta;
        upgradeInfoText = skillShowPanelRectTF.FindNextLayerChild("UpgradeInfo").GetComponent<Text>();
        passionCosText = skillShowPanelRectTF.FindNextLayerChild("PassionCostText").GetComponent<Text>();

        skillShowPanelRectTF.gameObject.SetActive(false);

    }

    public string getUpgradeInfo(int equiplv, int skilllv)
    {
        return string.Format((string)Singleton<TextManager>.Instance["TXT_00103"], equiplv, skilllv);
    }

    public string maxLvStr
    {
        get
        {
            return (string)Singleton<TextManager>.Instance["TXT_00101"];
        }
    }

    void OnDisable()
    {
        skillShowPanelRectTF.gameObject.SetActive(false);
    }

    public void ShowSkillInfo(int skill_id, uint equip_id)
    {
        Equipment equipment = EquipManager.Instance.GetEquipment(equip_id);
        Skill skill = Singleton<SkillManager>.Instance.GetSkillById(skill_id);
        int equipLv = EquipManager.Instance.GetSkillLv(equip_id);
        // The Skill returned by SkillManager has its SkillLevel set to the equipment's skill level
        // before its texts are read.
        skill.SkillLevel = equipLv;
        titleText.text = Singleton<SkillManager>.Instance.getTurnTypeStr(skill.SkillType);
        // Below the skill's MaxLevel, the upgrade line gives the next skill level and the
        // equipment level that GetEquipLvOfSkillLv returns for it; at or above MaxLevel, the
        // max-level text is shown.
        if (skill.MaxLevel > equipLv)
        {
            upgradeInfoText.text = getUpgradeInfo(EquipManager.Instance.GetEquipLvOfSkillLv(equip_id, equipLv + 1), equipLv + 1);
        }
        else
        {
            upgradeInfoText.text = maxLvStr;
        }
        skillIcon.sprite = ResourceManager.Instance.Load<Sprite>(skill.getIconPath());
        descText.text = "<B>" + skill.SkillName + "</B>: " + skill.Description;
        passionCosText.text = (string)Singleton<TextManager>.Instance["TXT_00086"] + skill.PassionCost;
        skillLvText.text = (string)Singleton<TextManager>.Instance["TXT_00115"] + EquipManager.Instance.GetSkillLv(equip_id);

        // Both sizes are reset first so that repeated calls do not keep growing the panel.
        descTextRectTF.sizeDelta = descSize;
        skillShowPanelRectTF.sizeDelta = skillPanelSize;
        if (descText.preferredHeight > descTextRectTF.rect.height)
        {
            // The description gets its preferred height plus 10 percent, and the panel grows by
            // the same amount: a base height of 100 and a preferred height of 120 give a
            // description of 132 and a panel 32 taller.
            var add = descText.preferredHeight * 1.1f - descTextRectTF.sizeDelta.y;
            descTextRectTF.sizeDelta = new Vector2(descTextRectTF.sizeDelta.x, descText.preferredHeight * 1.1f);
            skillShowPanelRectTF.sizeDelta = new Vector2(skillShowPanelRectTF.sizeDelta.x, skillShowPanelRectTF.sizeDelta.y + add);
        }
    }

    /// <summary>
    /// Pressing shows the detail panel and releasing hides it.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        skillShowPanelRectTF.gameObject.SetActive(true);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        skillShowPanelRectTF.gameObject.SetActive(false);
    }
}
