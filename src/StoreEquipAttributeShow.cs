/*
 * Shows a store item's detail popup. It opens one of three sibling panels for an equipment id: the
 * single-equipment panel, the contrast panel or the item panel. The component's own Image serves
 * as a backdrop, and its own Button closes everything. Init finds the panels by name under the
 * parent and is run lazily from Awake, Close or ShowEquipInfo, whichever comes first.
 * ShowEquipInfo turns on the block panel and itself before choosing a panel. HandleMessage
 * refreshes the item panel when player data changes.
 */
using SelveNo;
using System;
using UnityEngine;
using UnityEngine.UI;

public class StoreEquipAttributeShow : MonoBehaviour
{
    private enum PanelType
    {
        Single,
        Contrast,
        Item
    }

    private RectTransform singleShowRectTF;
    private RectTransform contrastShowRectTF;
    private RectTransform itemPanelRectTF;

    private SingleEquipAttributeShow single;
    private ContrastEquipAttributeShow contrast;
    private ItemShow item;
    private Button exitButton;

    PanelType panelType = PanelType.Single;
    Image castImage;
    private Transform blockPanel;

    private bool inited = false;

    /// <summary>
    /// Equipment panels get a fully transparent backdrop, and item panels get a 40% black one.
    /// </summary>
    private Color equipCastColor = new Color(1, 1, 1, 0);
    private Color itemCastColor = new Color(0, 0, 0, 0.4f);

    private void Awake()
    {
        // Close or ShowEquipInfo may already have run Init before the object was first activated,
        // so the flag stops a second Init from adding a second click listener.
        if (!inited)
            Init();
    }

    private void Init()
    {        
        castImage = this.transform.GetComponent<Image>();

        singleShowRectTF = transform.parent.FindNextLayerChild("SingleEquipAttributeShow") as RectTransform;
        single = singleShowRectTF.GetComponent<SingleEquipAttributeShow>();

        contrastShowRectTF = transform.parent.FindNextLayerChild("ContrastEquipAttributeShow") as RectTransform;
        contrast = contrastShowRectTF.GetComponent<ContrastEquipAttributeShow>();

        itemPanelRectTF = transform.parent.FindNextLayerChild("ItemShow") as RectTransform;
        item = itemPanelRectTF.GetComponent<ItemShow>();

        blockPanel = transform.parent.FindNextLayerChild("BlockPanel");

        exitButton = this.transform.GetComponent<Button>();
        // Clicking the backdrop's own Button closes the popup.
        exitButton.onClick.AddListener(() => { Close(); });

        inited = true;
    }

    public void Close()
    {
        if (!inited)
            Init();

        blockPanel.gameObject.SetActive(false);
        singleShowRectTF.gameObject.SetActive(false);
        contrastShowRectTF.gameObject.SetActive(false);
        contrast.Close();
        itemPanelRectTF.gameObject.SetActive(false);
        gameObject.SetActive(false);
    }

    public void ShowEquipInfo(uint equip_id)
    {
        if (!inited)
            Init();

        blockPanel.gameObject.SetActive(true);
        gameObject.SetActive(true);

        var equipment = EquipManager.Instance.GetEquipment(equip_id);

        // Balls and gloves use the item panel and the dark backdrop, and both equipment panels are
        // hidden.
        if (equipment.part == FacadePart.BALL 
            || equipment.part == FacadePart.GLOVES)
        {
            castImage.color = itemCastColor;     
            singleShowRectTF.gameObject.SetActive(false);
            contrastShowRectTF.gameObject.SetActive(false);
            itemPanelRectTF.gameObject.SetActive(true);
            panelType = PanelType.Item;
            item.Show(equip_id, true);
        }
        else if (equipment.part != FacadePart.CUSTOME)
        {
            // Other parts except CUSTOME land here. The item panel's active state is not touched
            // in this branch.
            castImage.color = equipCastColor;

            // Equipment already worn opens the single panel. Anything else opens the contrast
            // panel, which compares it with what is worn.
            if (equipment.isEquiping)
            {
                panelType = PanelType.Single;
                singleShowRectTF.gameObject.SetActive(true);
                contrastShowRectTF.gameObject.SetActive(false);

                single.Show(equip_id);
            }
            else
            {
                panelType = PanelType.Contrast;
                singleShowRectTF.gameObject.SetActive(false);
                contrastShowRectTF.gameObject.SetActive(true);

                contrast.Show(equip_id, true);
            }
        }
    }

    public void HandleMessage(Google.Protobuf.IMessage message)
    {
        // Only the player-data-changed opcode is handled here, and every other message is ignored.
        switch (message.OpCode())
        {
            case OPCODE_GAME.MsgMyPlayerDateChanged:
                item.DiamondChanged();
                break;
        }
    }
}
