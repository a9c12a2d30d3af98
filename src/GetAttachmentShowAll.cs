/*
 * Shows the combined attachments of several emails claimed at once, then plays the chest-opening
 * panel for every chest content entry across all claim results. Awake caches the popup's widgets,
 * some searched under the parent, and finds or creates the shared OpenChestShow panel under the
 * Canvas. ShowGetAttachmentAll sums equipment fragments, coins and diamonds across the emails into
 * one cell each, adds one cell per chest-bearing email, and records one chest id per chest unit.
 * The confirm button either closes the popup or starts OpenChestAll, which walks a two-level
 * cursor over the claim result and re-enters itself from the panel's completion callback.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using SelveNo;
using UnityEngine.EventSystems;

public class GetAttachmentShowAll : MonoBehaviour
{
    Button getAttachmentBtnAll;
    Image getAttachmentShowAll;
    uint emailID;
    public GameObject getAttachmentClone;
    Image getAttachmentShow;
    Text tex;
    GameObject attachmentsall;
    Text titleTextAll;
    Button getAllAttachmentBtn;
    VC_EmailContainer emailContainer;
    /// <summary>
    /// Index into the ChestContent list of the current Attachment entry.
    /// </summary>
    int curChestCountAll;
    /// <summary>
    /// Index of the current Attachment entry in chestContentAll.
    /// </summary>
    int amountChest;
    GetedAttachmentMsg chestContentAll;//list for chestContent
    OpenChestShow chestShowPanelAll;
    GameObject chestShowPanelPrefab;
    List<GameObject> EquipContent = new List<GameObject>();//容纳装备
    bool haveChest;
    /// <summary>
    /// Number of chest panels shown so far in the sequence; it indexes chestIds.
    /// </summary>
    int chestCount;
    /// <summary>
    /// One id per chest unit, in email order. Two emails with chest id 5 (count 2) and chest id 7
    /// (count 1) give [5, 5, 7].
    /// </summary>
    List<uint> chestIds = new List<uint>();
    private void Awake()
    {
        getAttachmentBtnAll = CoordinateSysExt.FindChildRecursive(transform, "GetAttachmentBtnAll").GetComponent<Button>();
        getAttachmentShowAll = CoordinateSysExt.FindChildRecursive(transform, "getAttachmentShowAll").GetComponent<Image>();
        attachmentsall = CoordinateSysExt.FindChildRecursive(transform, "AttachmentsAll").gameObject;
        // Several widgets live beside this object rather than under it, so they are searched from
        // the parent.
        getAttachmentShow = CoordinateSysExt.FindChildRecursive(transform.parent, "getAttachmentShow").GetComponent<Image>();
        // Hides the single-email popup that shares the same parent.
        getAttachmentShow.gameObject.SetActive(false);
        titleTextAll = CoordinateSysExt.FindChildRecursive(transform.parent, "TitleTextAll").GetComponent<Text>();
        tex = CoordinateSysExt.FindChildRecursive(transform, "TextGet").GetComponent<Text>();
        getAllAttachmentBtn = CoordinateSysExt.FindChildRecursive(transform.parent, "GetGift_EmailBtn").GetComponent<Button>();
        emailContainer = CoordinateSysExt.FindChildRecursive(transform.parent, "EmailView").GetComponent<VC_EmailContainer>();


        // Same find-or-create as the single-email popup: an OpenChestShow child of the Canvas is
        // reused by name, so both popups work with one panel.
        Transform trans = GameObject.Find("Canvas").transform;
        Transform fightResultfather = CoordinateSysExt.FindNextLayerChild(trans, "OpenChestShow");
        if (fightResultfather != null)
        {
            chestShowPanelAll = fightResultfather.GetComponent<OpenChestShow>();
        }
        if (chestShowPanelAll == null)
        {
            string chestShowPanelPath = "UIPrefab/ViewComponet/OpenChestShow";
            chestShowPanelPrefab = ResourceManager.Instance.Load<GameObject>(chestShowPanelPath);
            chestShowPanelAll = Instantiate(chestShowPanelPrefab).GetComponent<OpenChestShow>();
            chestShowPanelAll.gameObject.name = "OpenChestShow";
            chestShowPanelAll.gameObject.SetActive(false);
            chestShowPanelAll.transform.parent = GameObject.Find("Canvas").gameObject.transform;
        }
        var rect = (chestShowPanelAll.transform as RectTransform);
        rect.position = new Vector3(0, 0, 0);
        rect.localScale = new Vector3(1, 1, 1);
        rect.rotation = Quaternion.Euler(0, 0, 0);

        getAttachmentBtnAll.onClick.RemoveAllListeners();
        getAttachmentBtnAll.onClick.AddListener(OnGetAttachmentAllquedingClick);
    }
    /// <summary>
    /// All three cursors are reset, so the sequence starts at the first content entry of the first
    /// Attachment entry and at the first recorded chest id.
    /// </summary>
    public void OnGetAttachmentAllquedingClick()
    {
        if (haveChest)
        {
            curChestCountAll = 0;
            amountChest = 0;
            chestCount = 0;
            OpenChestAll();
        }
        else
        {
            getAttachmentShowAll.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Moves the cursor forward to a content entry that exists. Null Attachment entries are
    /// skipped, and an entry whose list is used up passes on to the next one. Once every entry is
    /// used up, the popup closes and the method returns without showing a panel.
    /// </summary>
    private void OpenChestAll()
    {
        while (true)
        {
            if (amountChest >= chestContentAll.Attachment.Count)
            {
                getAttachmentShowAll.gameObject.SetActive(false);
                return;
            }
            if (chestContentAll.Attachment[amountChest] == null || curChestCountAll >= chestContentAll.Attachment[amountChest].ChestContent.Count)
            {
                ++amountChest;
                curChestCountAll = 0;
            }
            else
            {
                if (chestContentAll.Attachment[amountChest].ChestContent == null)
                {
                    ++curChestCountAll;
                    continue;
                }
                break;
            }

        }
        // Pairs the n-th content entry overall with the n-th recorded chest id, then advances both
        // counters before the callback continues the walk. With Attachment entries holding 2 and 1
        // contents, panels show (0,0), (0,1) and (1,0), then the cursor passes the end and the
        // popup closes.
        chestShowPanelAll.Show(chestIds[chestCount], chestContentAll.Attachment[amountChest].ChestContent[curChestCountAll], () =>
        {
            OpenChestAll();
        });
        chestCount += 1;
        curChestCountAll += 1;
    }
    /// <summary>
    /// ids  the ids to be claimed.
    /// </summary>
    /// <param name="ids">Identifiers.</param>
    public void ShowGetAttachmentAll(List<uint> ids, GetedAttachmentMsg chestContentAll)
    {
        // Clears the previous cells and chest ids and resets the cursors; chestCount is reset only
        // when the button starts the sequence.
        this.chestContentAll = chestContentAll;
        EquipContent.ForEach((g) => { Destroy(g); });
        EquipContent.Clear();
        chestIds.Clear();
        curChestCountAll = 0;
        amountChest = 0;
        this.gameObject.SetActive(true);
        haveChest = false;
        object txtContent = Singleton<TextManager>.Instance["TXT_00174"];
        titleTextAll.text = txtContent.ToString();
        object chest = Singleton<TextManager>.Instance["TXT_00173"];
        tex.text = chest.ToString();
        int totalDiamond = 0;
        int totalCoin = 0;
        Dictionary<uint, int> totalEquips = new Dictionary<uint, int>();
        Dictionary<uint, int[]> totalChests = new Dictionary<uint, int[]>();
        // Emails with no Attachment are skipped. Each chest-bearing email gets its own cell, while
        // equipment, coins and diamonds are only summed here and become cells after the loop.
        for (int i = 0; i < ids.Count; i++)
        {
            Email email = EmailManager.Instance.GetEmail(ids[i]);
            if (email.Attachment == null)
            {
                continue;
            }
            if (email.Attachment.ChestId != 0 && email.Attachment.ChestCount >= 1)
            {
                haveChest = true;
                // Adds one id per unit, so a chest count of 3 adds three entries, which
                // OpenChestAll uses one per shown content.
                for (int j = 0; j < email.Attachment.ChestCount; j++)
                {
                    chestIds.Add(email.Attachment.ChestId);
                }
                GameObject getAttachmnetPrefab = Instantiate(getAttachmentClone);
                EquipContent.Add(getAttachmnetPrefab);
                // The cell is parented after it is instantiated, then placed at world origin with
                // unit scale and no rotation; the same steps repeat for each summed cell below.
                var rect = getAttachmnetPrefab.transform as RectTransform;
                rect.SetParent(attachmentsall.transform);
                rect.position = new Vector3(0, 0, 0);
                rect.localScale = new Vector3(1, 1, 1);
                rect.rotation = Quaternion.Euler(0, 0, 0);
                getAttachmnetPrefab.GetComponent<GetAttacnmentPrefab>().ShowChest1(email.Attachment.ChestId, email.Attachment.ChestLv, email.Attachment.ChestCount, email.Geted);
            }
            if (email.Attachment.EquipContent != null && email.Attachment.EquipContent.Equips != null && email.Attachment.EquipContent.Equips.Count > 0)
            {
                for (int j = 0; j < email.Attachment.EquipContent.Equips.Count; j++)
                {
                    uint d = email.Attachment.EquipContent.Equips[j].EquipId;
                    int count = 0;
                    // Fragment counts are summed per equipment id: id 12 with 3 in one email and 4
                    // in another becomes one entry of 7.
                    if (totalEquips.TryGetValue(d, out count))
                    {
                        totalEquips[d] = email.Attachment.EquipContent.Equips[j].GainFragCount + count;
                    }
                    else
                    {
                        totalEquips.Add(d, email.Attachment.EquipContent.Equips[j].GainFragCount);
                    }
                }
            }
            if (email.Attachment.EquipContent != null && email.Attachment.EquipContent.Coin != 0)
            {
                totalCoin += email.Attachment.EquipContent.Coin;
            }
            if (email.Attachment.EquipContent != null && email.Attachment.EquipContent.Diamond != 0)
            {
                totalDiamond += email.Attachment.EquipContent.Diamond;
            }
        }
        // One cell per distinct equipment id, always passed as claimed whatever each email's Geted
        // flag was.
        foreach (var total in totalEquips)
        {
            GameObject getAttachmnetPrefab = Instantiate(getAttachmentClone);
            EquipContent.Add(getAttachmnetPrefab);
            var rect = getAttachmnetPrefab.transform as RectTransform;
            rect.SetParent(attachmentsall.transform);
            rect.position = new Vector3(0, 0, 0);
            rect.localScale = new Vector3(1, 1, 1);
            rect.rotation = Quaternion.Euler(0, 0, 0);
            getAttachmnetPrefab.GetComponent<GetAttacnmentPrefab>().ShowEquip1(total.Key, true, total.Value);
        }
        // Coin and diamond cells appear only when their totals are nonzero.
        if (totalCoin != 0)
        {
            GameObject getAttachmnetPrefab = Instantiate(getAttachmentClone);
            EquipContent.Add(getAttachmnetPrefab);
            var rect = getAttachmnetPrefab.transform as RectTransform;
            rect.SetParent(attachmentsall.transform);
            rect.position = new Vector3(0, 0, 0);
            rect.localScale = new Vector3(1, 1, 1);
            rect.rotation = Quaternion.Euler(0, 0, 0);
            getAttachmnetPrefab.GetComponent<GetAttacnmentPrefab>().ShowCoin1(totalCoin, true);
        }
        if (totalDiamond != 0)
        {
            GameObject getAttachmnetPrefab = Instantiate(getAttachmentClone);
            EquipContent.Add(getAttachmnetPrefab);
            var rect = getAttachmnetPrefab.transform as RectTransform;
            rect.SetParent(attachmentsall.transform);
            rect.position = new Vector3(0, 0, 0);
            rect.localScale = new Vector3(1, 1, 1);
            rect.rotation = Quaternion.Euler(0, 0, 0);
            getAttachmnetPrefab.GetComponent<GetAttacnmentPrefab>().ShowDiamond1(totalDiamond, true);
        }
    }
    /// <summary>
    /// Destroys the chest panel whether it was created here or found already under the Canvas.
    /// </summary>
    void OnDestroy()
    {
        if (chestShowPanelAll != null)
        {
            Destroy(chestShowPanelAll.gameObject);
        }
    }
}
