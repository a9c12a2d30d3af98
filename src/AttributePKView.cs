/*
 * Shows a side-by-side comparison between a store item (right) and the item the player has
 * equipped in the same part and type (left), with a buy button for the store item. Show fills both
 * icons and adds one attribute row for each attribute that both items have as nonzero. It also
 * turns each skill panel on or off by ability id, and can preview the store item on the player
 * model. Close undoes that preview unless Replaced has flagged a swap since the panel was last
 * enabled. Show relies on the references that Init caches from Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class AttributePKView : ViewComponetBase
{
	/// <summary>
	/// The right icon shows the store item passed to Show; the left icon shows the equipped item it
	/// is compared with.
	/// </summary>
	private VC_EquipPanelIcon rEquipPanelIcon;
	private VC_EquipPanelIcon lEquipPanelIcon;

	private RectTransform equipAttrRectTF;
	private GameObject prefabAttrSignle;
	private Sprite activeReplace;
	private Sprite inactiveReplace;

	/// <summary>
	/// Pool of attribute rows reused across Show calls; it only grows, and rows beyond the current
	/// count are hidden rather than destroyed.
	/// </summary>
	private List<VC_AttributeContrast> attrShow = new List<VC_AttributeContrast>();
	
	/// <summary>
	/// Store item id; the buy listener reads it when clicked and resets it to 0 after buying.
	/// </summary>
	private uint r_equip_id;
	/// <summary>
	/// Id of the equipped item, kept so Close can put it back on the player model.
	/// </summary>
	private uint l_equip_id;

	private EquipAttributeShow equipAttributeShow;
	private Button closeButton;
	/// <summary>
	/// Set by Replaced and cleared by OnEnable, so it only covers the current opening of the panel.
	/// </summary>
	private bool replaceSucceed;

	private SkillShow l_skillShow;
	private SkillShow r_skillShow;

	/// <summary>
	/// Records whether the last Show previewed the store item on the player model, which Close
	/// checks before reverting.
	/// </summary>
	private bool changeModle;

	private Button BuyButton;
	private Text priceText;
	private Text shopInfo;
	private int price;
	private int shopCount;
	TheDailyStore DailyStoreScript;

	void Awake()
	{
		if (equipAttrRectTF == null)
			Init ();
	}

	/// <summary>
	/// Caches child components by name and loads the row prefab and button sprites; the
	/// TheDailyStore and the Cast panel are found through the parent, so this view must sit beside
	/// them in the hierarchy.
	/// </summary>
	private void Init()
	{
		BuyButton = transform.FindChildRecursive ("BuyBtn").GetComponent <Button> ();
		priceText = BuyButton.transform.FindChildRecursive ("Price").GetComponent <Text> ();
		shopInfo = BuyButton.transform.FindChildRecursive ("ShopInfo").GetComponent <Text> ();

		DailyStoreScript =  transform.parent.FindChildRecursive ("DailyStore").GetComponent <TheDailyStore> ();
		Text titleText = transform.FindChildRecursive ("TitleImage").GetComponentInChildren <Text> (true);
		titleText.text = (string)Singleton<TextManager>.Instance["TXT_00133"];

		equipAttrRectTF = transform.FindChildRecursive("EquipAttributes") as RectTransform;
		prefabAttrSignle = ResourceManager.Instance.Load<GameObject>("UIPrefab/ViewComponet/VC_AttributeContrast");

		rEquipPanelIcon = transform.FindChildRecursive("REquip").GetComponent<VC_EquipPanelIcon>();
		lEquipPanelIcon = transform.FindChildRecursive("LEquip").GetComponent<VC_EquipPanelIcon>();

		activeReplace = ResourceManager.Instance.Load<Sprite>("UI/Common/Button02");
		inactiveReplace = ResourceManager.Instance.Load<Sprite>("UI/Common/Button03");

		equipAttributeShow = transform.parent.FindNextLayerChild("Cast").GetComponent<EquipAttributeShow>();
		closeButton = transform.FindChildRecursive("ContrastCloseButton").GetComponent<Button>();
		// The close button only hides the panel and does not call Close.
		closeButton.onClick.AddListener(
			() =>
			{
				gameObject.SetActive(false);
			}
		);

		Transform skillShow = transform.FindNextLayerChild("SkillShow");
		l_skillShow = skillShow.FindNextLayerChild("LSkill").GetComponent<SkillShow>();
		r_skillShow = skillShow.FindNextLayerChild("RSkill").GetComponent<SkillShow>();
	}

	void OnEnable()
	{
		// Each time the panel opens, an earlier replacement no longer counts, so Close will revert
		// a new preview.
		replaceSucceed = false;
	}

	public void Close()
	{
		// Reverts only when a preview was made and no replacement followed: Show(id, p, c, true)
		// and then Close without Replaced puts l_equip_id back on the model.
		if(!replaceSucceed && changeModle)
		{
			EntityGenerator.Instance.MyPlayerChanged(l_equip_id);
		}
	}

	public void Show(uint equip_id, int price, int count, bool changeModle = false)
	{
		lEquipPanelIcon.EnableIsEquipingImage(true);
		rEquipPanelIcon.EnableIsEquipingImage(false);
		r_equip_id = equip_id;
		this.price = price;
		priceText.text = price.ToString(); 
		shopInfo.text = string.Format ((string)Singleton<TextManager>.Instance["TXT_00291"], count);
		// Listeners are cleared first so repeated Show calls don't stack up; otherwise one click
		// would buy once per earlier Show.
		BuyButton.onClick.RemoveAllListeners ();
		BuyButton.onClick.AddListener (() => {
			// Buys with the id and price held when clicked, then clears both and hides the panel.
			DailyStoreScript.BuyEquip (r_equip_id, this.price);
			r_equip_id = 0;
			this.price = 0;
			transform.gameObject.SetActive (false);
		});

		rEquipPanelIcon.SetParams(equip_id, null);
		rEquipPanelIcon.StoreInit();
		Equipment equipmentR = EquipManager.Instance.GetEquipment(equip_id);
		this.changeModle = changeModle;
		if(changeModle)
		{
			EntityGenerator.Instance.MyPlayerChanged(equip_id);
		}

		EquipUpAttr r_attr = EquipManager.Instance.GetAttribute(equip_id);
		EquipUpAttr r_attr_max = EquipManager.Instance.GetMaxLvAttribute(equip_id);

		// The compared item is whatever is equipped in the store item's part and type.
		Equipment equipmentL = EquipManager.Instance.GetEquipmentAsPart(equipmentR.part, equipmentR.type);
		l_equip_id = equipmentL.id;
		lEquipPanelIcon.SetParams(equipmentL.id, null);
		lEquipPanelIcon.StoreInit();
		EquipUpAttr l_attr = EquipManager.Instance.GetAttribute(equipmentL.id);
		EquipUpAttr l_attr_max = EquipManager.Instance.GetMaxLvAttribute(equipmentL.id);

		int count_ = 0;
		for(int i = 0; i < EquipUpAttr.ATTRS_TOTAL; ++i)
		{
			EquipUpAttr.AttrName attrName = (EquipUpAttr.AttrName)i;
			// Only attributes that are nonzero on both items get a row; an attribute present on
			// just one side is skipped.
			if(r_attr.currentAttr(attrName) == 0 || l_attr.currentAttr(attrName) == 0)
				continue;

			// Rows are created from the prefab only when the pool is too short, so with 5 pooled
			// rows and 3 shared attributes no new row is made.
			if(attrShow.Count <= count_)
			{
				GameObject item_attr = GameObject.Instantiate(prefabAttrSignle, equipAttrRectTF);
				VC_AttributeContrast attri_contrast = item_attr.GetComponent<VC_AttributeContrast>();

				attrShow.Add(attri_contrast);
			}

			attrShow[count_].gameObject.SetActive(true);

			// Upgradable items get the overload that also takes the next ratio; a first argument
			// of false writes the right (store) side, true the left.
			if(!equipmentR.canUpgrade)
				attrShow[count_].SetValue(false, r_attr.currentAttr(attrName), r_attr.currentRatio(attrName), r_attr.maxRatio(attrName), EquipUpAttr.GetString(attrName));
			else
				attrShow[count_].SetValue(false, r_attr.currentAttr(attrName), r_attr.currentRatio(attrName), r_attr.maxRatio(attrName), r_attr.nextRatio(attrName), EquipUpAttr.GetString(attrName));

			if(!equipmentL.canUpgrade)
				attrShow[count_].SetValue(true, l_attr.currentAttr(attrName), l_attr.currentRatio(attrName), l_attr.maxRatio(attrName), EquipUpAttr.GetString(attrName));
			else
				attrShow[count_].SetValue(true, l_attr.currentAttr(attrName), l_attr.currentRatio(attrName), l_attr.maxRatio(attrName), l_attr.nextRatio(attrName), EquipUpAttr.GetString(attrName));

			++count_;
		}

		// Hides leftover pooled rows: in the example above, rows 3 and 4 are deactivated.
		for(int i = count_; i < attrShow.Count; ++i)
		{
			attrShow[i].gameObject.SetActive(false);
		}

		// A skill panel is shown only for an item with a nonzero ability id.
		if(equipmentL.abilityId != 0)
		{
			l_skillShow.gameObject.SetActive(true);
			l_skillShow.ShowSkillInfo(equipmentL.abilityId, l_equip_id);
		}
		else
		{
			l_skillShow.gameObject.SetActive(false);
		}
		if(equipmentR.abilityId != 0)
		{
			r_skillShow.gameObject.SetActive(true);
			r_skillShow.ShowSkillInfo(equipmentR.abilityId, r_equip_id);
		}
		else
		{
			r_skillShow.gameObject.SetActive(false);
		}

		SelveNo.ClientInnerMsg msg = new SelveNo.ClientInnerMsg(OPCODE_GAME.MsgOpenedEquipShowPanel);
		Singleton<MessageDispatcher>.Instance.DispatchMessage(msg);
	}

	public void Replaced()
	{
		// Marking success stops Close from reverting the preview; the replacement message goes out
		// and the attribute panel under Cast is closed.
		replaceSucceed = true;
		SelveNo.ClientInnerMsg msg = new SelveNo.ClientInnerMsg(OPCODE_GAME.MsgReplacedEquip);
		Singleton<MessageDispatcher>.Instance.DispatchMessage(msg);
		equipAttributeShow.Close();
	}
}
