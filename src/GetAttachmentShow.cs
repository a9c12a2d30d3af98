/*
 * Shows the claimed attachments of one email as a grid of item cells and, when the email carried a
 * chest, plays the chest-opening panel once per entry of the claimed chest contents before hiding
 * itself. ShowGetAttachment runs Init on its first call, stores the email and the claim result,
 * and rebuilds the cells. The confirm button then either hides the popup or starts OpenChest,
 * which chains itself through the panel's completion callback. The chest panel is found or created
 * once under the Canvas and shared by its name with any other component that looks it up.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using SelveNo;
using UnityEngine.EventSystems;

public class GetAttachmentShow : MonoBehaviour
{
    GameObject chestShowPanelPrefab;    //	宝箱打开打开预制体
    OpenChestShow chestShowPanel;//	宝箱打开脚本
    Button getAttachmnetBtn;
    Image attachmentItem;
    Text attachmentText;
    public GameObject getAttachmentClone;
    GameObject attachmentPanelBg;
    VC_EmailInfo readEmailInfo;
    Text text;
    Image getAttachmentShow;
    uint emailID;
    bool haveChest;
    GameObject attachments;
    Email email;
    /// <summary>
    /// Claim result; only its first Attachment entry is read, and that entry's ChestContent list
    /// sets how many chest panels are shown.
    /// </summary>
    GetedAttachmentMsg chestContent;
    List<GameObject> EquipContent = new List<GameObject>();//容纳装备
    /// <summary>
    /// Index of the next ChestContent entry to show; reset to zero before each chest sequence.
    /// </summary>
    int curChestCount;
    public GetAttachmentShow()
    {

    }
    /// <summary>
    /// Runs on the first ShowGetAttachment, because the attachments field stays null until here.
    /// Reuses an OpenChestShow child of the Canvas with exactly that name, otherwise loads and
    /// instantiates the prefab and gives it that name so later lookups find it.
    /// </summary>
    private void Init()
    {
        Transform trans = GameObject.Find("Canvas").transform;
        Transform fightResultfather = CoordinateSysExt.FindNextLayerChild(trans, "OpenChestShow");
        if (fightResultfather != null)
        {
            chestShowPanel = fightResultfather.GetComponent<OpenChestShow>();
        }
        if (chestShowPanel == null)
        {
            string chestShowPanelPath = "UIPrefab/ViewComponet/OpenChestShow";
            chestShowPanelPrefab = ResourceManager.Instance.Load<GameObject>(chestShowPanelPath);
            chestShowPanel = Instantiate(chestShowPanelPrefab).GetComponent<OpenChestShow>();
            chestShowPanel.gameObject.name = "OpenChestShow";
            chestShowPanel.transform.parent = GameObject.Find("Canvas").gameObject.transform;
        }
        // Puts the panel at world origin with unit scale and no rotation after it has been
        // reparented.
        var rect = (chestShowPanel.transform as RectTransform);
        rect.position = new Vector3(0, 0, 0);
        rect.localScale = new Vector3(1, 1, 1);
        rect.rotation = Quaternion.Euler(0, 0, 0);

        getAttachmnetBtn = CoordinateSysExt.FindChildRecursive(transform, "GetAttachmentBtn").GetComponent<Button>();

        chestShowPanel.gameObject.SetActive(false);
        attachments = CoordinateSysExt.FindChildRecursive(transform, "Attachments").gameObject;
        getAttachmentShow = CoordinateSysExt.FindChildRecursive(transform, "getAttachmentShow").GetComponent<Image>();
        attachmentText = CoordinateSysExt.FindChildRecursive(transform, "TitleText").GetComponent<Text>();
        text = CoordinateSysExt.FindChildRecursive(transform, "Text").GetComponent<Text>();

        // Clearing first keeps a single click handler on the button.
        getAttachmnetBtn.onClick.RemoveAllListeners();
        getAttachmnetBtn.onClick.AddListener(OnGetAttachmentquedingClick);
    }
    /// <summary>
    /// Without a chest, confirming only closes the popup; with one, the sequence restarts from the
    /// first content entry.
    /// </summary>
    public void OnGetAttachmentquedingClick()
    {
        if (haveChest)
        {
            curChestCount = 0;
            OpenChest();
        }
        else
        {
            getAttachmentShow.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Shows entry curChestCount and increments it before the panel finishes, so the callback sees
    /// the new value. With three entries: show 0 (count becomes 1), the callback finds 3 &gt; 1 and
    /// shows 1, then 2, then 3 &gt; 3 fails and the popup closes.
    /// </summary>
    private void OpenChest()
    {
        chestShowPanel.Show(email.Attachment.ChestId, chestContent.Attachment[0].ChestContent[curChestCount], () =>
        {
            if (chestContent.Attachment[0].ChestContent.Count > curChestCount)
            {
                OpenChest();
            }
            else
            {
                getAttachmentShow.gameObject.SetActive(false);
            }
        });
        curChestCount += 1;
    }
    /// <summary>
    /// Resets the chest cursor and haveChest on every call, but rebuilds cells only when
    /// email0.Geted is true; otherwise the earlier cells stay and the button just closes the popup.
    /// </summary>
    public void ShowGetAttachment(uint id, Email email0, GetedAttachmentMsg chestContent)
    {
        if (attachments == null)
        {
            Init();
        }
        email = email0;
        this.chestContent = chestContent;
        curChestCount = 0;
        this.gameObject.SetActive(true);
        haveChest = false;

        object content = Singleton<TextManager>.Instance["TXT_00174"];
        attachmentText.text = content.ToString();
        object text = Singleton<TextManager>.Instance["TXT_00173"];
        this.text.text = text.ToString();
        emailID = id;
        if (email0.Geted)
        {
            // Destroys the previous email's cells before new ones are added under the attachments
            // container.
            EquipContent.ForEach((g) => { Destroy(g); });
            EquipContent.Clear();
            // A chest counts only with a nonzero id and at least one unit, and becomes a single
            // cell that shows the unit count.
            if (email0.Attachment.ChestId != 0 && email0.Attachment.ChestCount >= 1)
            {
                haveChest = true;
                GameObject getAttachmnetPrefab = Instantiate(getAttachmentClone, attachments.transform, false);
                EquipContent.Add(getAttachmnetPrefab);
                getAttachmnetPrefab.GetComponent<GetAttacnmentPrefab>().ShowChest1(email0.Attachment.ChestId, email0.Attachment.ChestLv, email0.Attachment.ChestCount, email0.Geted);
            }
            if (email0.Attachment.EquipContent != null && email0.Attachment.EquipContent.Equips != null && email0.Attachment.EquipContent.Equips.Count > 0)
            {

                for (int i = 0; i < email0.Attachment.EquipContent.Equips.Count; i++)
                {
                    GameObject getAttachmnetPrefab = Instantiate(getAttachmentClone, attachments.transform, false);
                    EquipContent.Add(getAttachmnetPrefab);
                    getAttachmnetPrefab.GetComponent<GetAttacnmentPrefab>().ShowEquip1(email0.Attachment.EquipContent.Equips[i].EquipId, email0.Geted, email0.Attachment.EquipContent.Equips[i].GainFragCount);
                }
            }
            if (email0.Attachment.EquipContent != null && email0.Attachment.EquipContent.Coin != 0)
            {
                GameObject getAttachmnetPrefab = Instantiate(getAttachmentClone, attachments.transform, false);
                EquipContent.Add(getAttachmnetPrefab);
                getAttachmnetPrefab.GetComponent<GetAttacnmentPrefab>().ShowCoin1(email0.Attachment.EquipContent.Coin, email0.Geted);
            }
            if (email0.Attachment.EquipContent != null && email0.Attachment.EquipContent.Diamond != 0)
            {
                GameObject getAttachmnetPrefab = Instantiate(getAttachmentClone, attachments.transform, false);
                EquipContent.Add(getAttachmnetPrefab);
                getAttachmnetPrefab.GetComponent<GetAttacnmentPrefab>().ShowDiamond1(email0.Attachment.EquipContent.Diamond, email0.Geted);
            }
        }
    }
    /// <summary>
    /// Destroys the chest panel whether it was created here or found already under the Canvas.
    /// </summary>
    void OnDestroy()
    {
        if (chestShowPanel != null)
        {
            Destroy(chestShowPanel.gameObject);
        }
    }
}
