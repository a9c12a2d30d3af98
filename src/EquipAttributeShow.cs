/*
 * Drives an equipment detail popup that shows one of three sibling panels chosen by the
 * equipment's part: an item panel for balls and gloves, a single panel for equipment being worn,
 * and a contrast panel otherwise. The component's own Image serves as a backdrop, and its Button
 * closes everything. Sibling references are found lazily, so Close or ShowEquipInfo can run before
 * Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using Google.Protobuf;
using SelveNo;
using System;

public class EquipAttributeShow : MonoBehaviour {
    bool inited;
	private RectTransform singleShowRectTF;
	private RectTransform contrastShowRectTF;
	private RectTransform itemPanelRectTF;

	private SingleEquipAttributeShow single;
	private ContrastEquipAttributeShow contrast;
	private ItemShow item;

	private Button exitButton;

	private enum PanelType{
		Single,
		Contrast,
		Item
	}

    private PanelType panelType;
    void Awake() {
        // ShowEquipInfo calls Init before activating the object, and that activation then triggers
        // Awake. The flag stops Init, and its click listener, from being added twice.
        if (!inited) {
            Init();
        }
    }

    void Init() {
        
        castImage= this.transform.GetComponent<Image>();
        singleShowRectTF = this.transform.parent.FindNextLayerChild("SingleEquipAttributeShow") as RectTransform;
        single = singleShowRectTF.GetComponent<SingleEquipAttributeShow>();
        contrastShowRectTF =  this.transform.parent.FindNextLayerChild("ContrastEquipAttributeShow") as RectTransform;
        contrast = contrastShowRectTF.GetComponent<ContrastEquipAttributeShow>();
        itemPanelRectTF = this.transform.parent.FindNextLayerChild("ItemShow") as RectTransform;
        item = itemPanelRectTF.GetComponent<ItemShow>();
        blockPanel = this.transform.parent.FindNextLayerChild("BlockPanel");
        exitButton = this.transform.GetComponent<Button>();
        exitButton.onClick.AddListener(delegate
        {
            Close();
        });
        inited = true;
    }

    Image castImage;
	/// <summary>
	/// Transparent backdrop for wearable equipment, and 40 percent black for balls and gloves.
	/// </summary>
	private Color equipCastColor =  new Color(1, 1, 1, 0);
	private Color itemCastColor = new Color(0,0,0,0.4f);


    Transform blockPanel;
	
    public void Close() {
        if (!inited) {
            Init();
        }
        blockPanel.gameObject.SetActive(false);
		singleShowRectTF.gameObject.SetActive(false);
		contrastShowRectTF.gameObject.SetActive(false);
		// contrast.Close runs only while this object is still active, before it is deactivated
		// below.
		if (gameObject.activeSelf) {
			contrast.Close();
		}
		itemPanelRectTF.gameObject.SetActive(false);
		gameObject.SetActive(false);
    }
	
	//展示装备详细信息
	public void ShowEquipInfo(uint equip_id){
        if (!inited) {
            Init();
        }
        blockPanel.gameObject.SetActive(true);
		gameObject.SetActive(true);
		Equipment equipment=EquipManager.Instance.GetEquipment(equip_id);
		if (equipment.part == FacadePart.BALL || equipment.part == FacadePart.GLOVES) {
			castImage.color = itemCastColor;
			singleShowRectTF.gameObject.SetActive(false);
			contrastShowRectTF.gameObject.SetActive(false);
			itemPanelRectTF.gameObject.SetActive(true);
			panelType=PanelType.Item;
			item.Show (equip_id, true);
		} else if (equipment.part != FacadePart.CUSTOME){
			castImage.color = equipCastColor;
			if (equipment.isEquiping) {
				panelType = PanelType.Single;
				singleShowRectTF.gameObject.SetActive(true);
				contrastShowRectTF.gameObject.SetActive(false);
				single.Show (equip_id);
			} else {
				panelType = PanelType.Contrast;
				singleShowRectTF.gameObject.SetActive(false);
				contrastShowRectTF.gameObject.SetActive(true);
				contrast.Show (equip_id, true);
			}
		}
	}

    public void HandleMessage(IMessage message)
    {
		// Every other opcode is ignored.
		switch (message.OpCode ()) {
		case OPCODE_GAME.MsgMyPlayerDateChanged:
			this.item.DiamondChanged();
			break;
		}
    }

}
