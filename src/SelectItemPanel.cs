/*
 * Drives the in-game item picker: a button showing the selected item, and a popup list of the
 * other items. Show copies the shooter flag, id, item and item list from the ItemSelecter
 * singleton, and Intial registers this panel with that singleton. Opening the list also reveals
 * two close buttons, either of which hides the list and both buttons. Game messages lock the
 * picker once shot parameters are set or a shot happens, and pass gained item ids on to the list.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using SelveNo;
using Google.Protobuf;

public class SelectItemPanel : ViewComponetBase
{
    private Transform selectItemsShowTF;

    private SelectItemsShow selectItemShow;

    private Button selectButton;

    private Image selectedItemIcon;

    private Text countText;

    private bool shooter = true;

    private uint itemId;

    private Equipment item;

    private List<Equipment> currentItems;

    private Button closeButton;

    private Button closeButton2;

    public override bool NeedInitial
    {
        get
        {
            // Returns false only while Game reports beginner mode.
            if (Singleton<Game>.Instance.IsBeginner)
                return false;
            else
                return true;
        }
    }

    /// <summary>
    /// The close buttons must be looked up before Show runs at the end, since Show deactivates
    /// them. The select button's handler is added before closeButton is assigned; this works
    /// because the lambda reads the fields only when the button is clicked.
    /// </summary>
    public override void Intial(params object[] paras)
    {
        base.Intial();

        selectItemsShowTF = transform.FindNextLayerChild("SelectItemsShow");
        selectItemShow = selectItemsShowTF.GetComponent<SelectItemsShow>();
        selectItemsShowTF.gameObject.SetActive(false);

        Transform selected = transform.FindChildRecursive("SelectedItem");
        selectedItemIcon = selected.FindChildRecursive("SelectedButton").GetComponent<Image>();
        selectButton = selected.FindChildRecursive("SelectedButton").GetComponent<Button>();
        countText = selected.FindChildRecursive("CountText").GetComponent<Text>();

        selectButton.onClick.AddListener(() => 
        {
            // Lists every item except the one already selected: with items A, B and C and itemId
            // equal to B's id, the popup shows A and C.
            selectItemShow.ShowItems(currentItems.FindAll(o => o.id != itemId));
            closeButton.gameObject.SetActive(true);
            closeButton2.gameObject.SetActive(true);
        });

        closeButton = transform.FindChildRecursive("ItemCloseButton").GetComponent<Button>();
        closeButton.onClick.AddListener(()=> 
        {
            selectItemShow.gameObject.SetActive(false);
            closeButton.gameObject.SetActive(false);
            closeButton2.gameObject.SetActive(false);
        });

        closeButton2 = transform.FindChildRecursive("ItemCloseButton2").GetComponent<Button>();
        closeButton2.onClick.AddListener(()=> 
        {
            selectItemShow.gameObject.SetActive(false);
            closeButton.gameObject.SetActive(false);
            closeButton2.gameObject.SetActive(false);
        });

        ItemSelecter.Instance.panel = this;

        Show();
    }

    //设置按钮显示和隐藏
    public void Show()
    {
        closeButton.gameObject.SetActive(false);
        closeButton2.gameObject.SetActive(false);
        gameObject.SetActive(true);

        // Re-enables selection, undoing the lock that ReciveMessage applies.
        selectButton.enabled = true;

        shooter = ItemSelecter.Instance.shooter;

        this.itemId = ItemSelecter.Instance.itemId;
        this.item = ItemSelecter.Instance.item;

        currentItems = ItemSelecter.Instance.currentItems;

        // The icon and count are refreshed only when a real selection exists; with id 0 or no
        // item, the previous icon and text stay as they were.
        if (itemId != 0 && item != null)
        {
            selectedItemIcon.sprite = ResourceManager.Instance.Load<Sprite>(item.iconPath());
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

    public override void ReciveMessage(IMessage message)
    {
        base.ReciveMessage(message);
        switch (message.OpCode())
        {
            // Both shot-related messages lock selection the same way: the button stops responding,
            // and the popup and its close buttons are hidden.
            case OPCODE_GAME.MsgBallShootParasSetted:
                selectButton.enabled = false;
                closeButton2.gameObject.SetActive(false);
                closeButton.gameObject.SetActive(false);
                selectItemShow.gameObject.SetActive(false);
                break;
            case OPCODE_GAME.MsgBallShooted:
                selectButton.enabled = false;
                closeButton2.gameObject.SetActive(false);
                closeButton.gameObject.SetActive(false);
                selectItemShow.gameObject.SetActive(false);
                break;
            case OPCODE_GAME.MsgItemGain:
                // The gained id arrives as an int under the EquipInnerMsg.ItemId key and is cast
                // to uint to match the ids held by the list cells.
                ClientInnerMsg innerMsg = message as ClientInnerMsg;
                int gainedId = innerMsg.Get<int>(EquipInnerMsg.ItemId.ToString());
                selectItemShow.GainItem((uint)gainedId);
                break;
        }
    }
}
