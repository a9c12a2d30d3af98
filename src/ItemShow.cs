/*
 * Shows the details of one equipment item in a panel. Awake finds the child widgets, sets the
 * fixed labels and wires the set-default and close buttons. Show looks the item id up through
 * EquipManager and fills the panel. For a ball or gloves, Show also spawns a 3D model over the
 * icon, which Update spins and OnDisable hides. Show keeps the id, so DiamondChanged and an
 * item-gain message can later refresh the same item, and the message path passes reload false to
 * reuse existing models.
 */
using UnityEngine;
using UnityEngine.UI;
using Google.Protobuf;

public class ItemShow : ViewComponetBase
{

    Text titleText;
    Transform itemIcon;
    Text itemCountText;
    Text descText;
    Text attrText;
    Button setDefaultButton;
    Button closeButton;
    ShopItem[] shopItems;
    EquipAttributeShow equipAttributeShow;

    uint itemId;
    uint prevId;
    Equipment item;

    Text shopText;
    Image unlimitedItemBG;
    Text unlimitedText;
    GameObject ball;
    GameObject gloves;
    /// <summary>
    /// Set to true after a set-default click goes through, and reset to false in Awake and
    /// OnDisable.
    /// </summary>
    bool hadClickSetDefault = false;
    void Awake()
    {
        hadClickSetDefault = false;
        itemIcon = transform.FindNextLayerChild("ItemIcon");
        itemCountText = itemIcon.transform.FindChildRecursive("ItemCountText").GetComponentInChildren<Text>();

        titleText = transform.FindChildRecursive("TitleText").GetComponent<Text>();

        descText = itemIcon.transform.FindNextLayerChild("DescriptionText").GetComponent<Text>();
        attrText = itemIcon.transform.FindNextLayerChild("AttributeText").GetComponent<Text>();
        shopText = transform.FindChildRecursive("ShopText").GetComponent<Text>();
        shopText.text = (string)TextManager.Instance["TXT_00132"];
        unlimitedItemBG = transform.FindChildRecursive("UnlimitedItemBG").GetComponent<Image>();
        unlimitedText = unlimitedItemBG.transform.FindChildRecursive("Text").GetComponent<Text>();
        unlimitedText.text = (string)TextManager.Instance["TXT_00097"];
        setDefaultButton = transform.FindNextLayerChild("SetDefaultItemButton").GetComponent<Button>();
        setDefaultButton.GetComponentInChildren<Text>(true).text = (string)TextManager.Instance["TXT_00282"];
        // The handler fetches the equipment again by the stored itemId. It does nothing when the
        // item is missing or has zero fragments, which matches the fragment part of the rule Show
        // uses to hide this button.
        setDefaultButton.onClick.AddListener(() =>
        {
            var item = EquipManager.Instance.GetEquipment(itemId);
            if (item == null)
                return;
            if (item.fragmentCount == 0)
                return;
            EquipManager.Instance.ReplaceEquip(itemId, 0);
            hadClickSetDefault = true;
            equipAttributeShow.Close();
        });


        // Both buttons and the not-found path in Show close the panel through this sibling "Cast"
        // component, so Awake must run before Show.
        equipAttributeShow = transform.parent.FindNextLayerChild("Cast").GetComponent<EquipAttributeShow>();
        closeButton = transform.FindNextLayerChild("CloseButton").GetComponent<Button>();
        closeButton.onClick.AddListener(() =>
        {
            equipAttributeShow.Close();
        });

        // Collected once here; by Unity's default, ShopItem children that are inactive at this
        // point are left out.
        shopItems = transform.GetComponentsInChildren<ShopItem>();
    }


    public void Show(uint item_id, bool reload = true)
    {
        // The looked-up item is cached in a field because OnDisable later checks its part.
        item = EquipManager.Instance.GetEquipment(item_id);

        if (item == null) {
            Debug.LogError("not find item, id = " + item_id);
            equipAttributeShow.Close();
            return;
        }
        itemId = item_id;
        Equipment currentItem = EquipManager.Instance.GetEquipmentAsPart(item.part,SelveNo.HomeType.Home);
        titleText.text = item.name;
        if (item.part == FacadePart.BALL)
        {
            // With reload true, every call asks for a new model and replaces the stored reference.
            // With reload false, an existing model is reused. Scale example: itemSize 1.2 gives
            // 4.5 × 1.2 = 5.4.
            if(ball == null || reload)
            {
                ball = EntityGenerator.Instance.getItemBallToUI(item_id);
                ball.layer = LayerMask.NameToLayer("UI");
                ball.transform.position = itemIcon.transform.position;
                ball.transform.localEulerAngles = Vector3.zero;
                ball.transform.localScale = Vector3.one * 4.5f * item.itemSize;
            }
            attrText.gameObject.SetActive(true);
            attrText.text = (string)TextManager.Instance["TXT_00098"] + item.ballWeight;
            ball.SetActive(true);
        }
        else if (item.part == FacadePart.GLOVES)
        {
            // Only the gloves path notifies the player model; OnDisable undoes this with
            // SetDefaultHander when the last shown item was gloves.
            EntityGenerator.Instance.MyPlayerChanged(itemId);
            if (reload || gloves == null)
            {
                gloves = EntityGenerator.Instance.getItemGlovesToUI(item_id);
                gloves.layer = LayerMask.NameToLayer("UI");
                gloves.transform.localEulerAngles = new Vector3(0, 0, 90f);
                // The model is placed 9 units toward negative Z from the icon, so it sits in front
                // of the panel, and is scaled by 3 × itemSize.
                gloves.transform.position = itemIcon.transform.position - 9 * Vector3.forward;
                gloves.transform.localScale = Vector3.one * 3f * item.itemSize;
            }
            gloves.SetActive(true);
            attrText.gameObject.SetActive(false);
        }


        // The button is shown only when the item has at least one fragment and is not already
        // equipped.
        if (item.fragmentCount == 0 || item.isEquiping)
        {
            setDefaultButton.gameObject.SetActive(false);
        }
        else
        {
            setDefaultButton.gameObject.SetActive(true);
        }



        descText.text = item.description;

        // Unlimited items hide the shop widgets and show ∞. Other items show the count, for
        // example fragmentCount 3 gives "x 3", and each shop entry is refreshed for this id.
        if (item.isUnlimited)
        {
            unlimitedItemBG.gameObject.SetActive(true);
            shopText.gameObject.SetActive(false);
            if (shopItems != null)
            {
                for(int i = 0; i < shopItems.Length; ++i)
                {
                    shopItems[i].gameObject.SetActive(false);
                }
            }
            itemCountText.text = "∞";
        }
        else
        {
            unlimitedItemBG.gameObject.SetActive(false);
            itemCountText.text = "x " + item.fragmentCount;
            shopText.gameObject.SetActive(true);
            if(shopItems != null)
            {
                for (int i = 0; i < shopItems.Length; ++i)
                {
                    shopItems[i].gameObject.SetActive(true);
                    shopItems[i].Show(item_id);
                }
            }
        }




    }

    void Update()
    {
        if (ball != null)
        {
            // Both models turn at 100 degrees per second; the ball turns about the world up axis,
            // the gloves about their own left axis.
            ball.transform.Rotate(Vector3.up, -Time.deltaTime * 100, Space.World);
        }
        if (gloves != null)
        {
            gloves.transform.Rotate(Vector3.left, -Time.deltaTime * 100, Space.Self);
        }
    }

    void OnDisable()
    {
        // item is null here if the last Show failed its lookup, and then the hand reset is
        // skipped.
        if (item != null && item.part == FacadePart.GLOVES)
        {
            EntityGenerator.Instance.SetDefaultHander(true);
        }
        if (ball != null)
        {
            ball.SetActive(false);
        }
        if (gloves != null)
        {
            gloves.SetActive(false);
        }
        hadClickSetDefault = false;

    }

    /// <summary>
    /// Forwards a purchase of the item at the given shop position to EquipManager.
    /// </summary>
    public void ShopItem(uint itemId, int pos)
    {
        EquipManager.Instance.ShopItem(itemId, pos);
    }

    /// <summary>
    /// Redraws the shop entries for the last shown id, but only while this GameObject is itself
    /// active.
    /// </summary>
    public void DiamondChanged()
    {
        if (shopItems != null)
        {
            if (gameObject.activeSelf)
            {
                for (int i = 0; i < shopItems.Length; ++i)
                {
                    shopItems[i].Show(itemId);
                }
            }
        }
    }

    public override void ReciveMessage(IMessage message)
    {
        // Messages are ignored while Actived is false.
        if (!Actived)
        {
            return;
        }

        base.ReciveMessage(message);

        switch (message.OpCode())
        {
            case OPCODE_GAME.MsgItemGain:
                {
                    // An item gain redraws the same item with reload false, updating counts and
                    // buttons without spawning new models.
                    Show(itemId, false);
                }
                break;
        }
    }

}
