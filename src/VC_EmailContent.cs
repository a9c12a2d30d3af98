/*
 * Shows one email's detail panel. ShowReceptionTimeText fills the time, remaining-life, title and
 * body texts from EmailManager, and it builds one attachment cell for each chest, equipment, coin
 * and diamond entry under the attachment background. It also stores the email id, which the
 * delete, claim and claim-result handlers later use to look the email up, so they only act on the
 * email shown last. Claiming hides this panel and asks EmailManager for the attachment, and
 * GetedAttachment then shows the claimed-reward image. Closing clears the opened flag and
 * dispatches MsgEmailReaded.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using SGF;
using SelveNo;
using UnityEngine.UI;
using UnityEngine.Events;
using Google.Protobuf;

public class VC_EmailContent : ViewComponetBase
{
    //邮件时间
    private Text receptionTimeText;
    //邮件附件领取按钮
    private Button attachmentGiftButton;
    //删除按钮
    private Button deleteCountent;
    public VC_EmailContent emailScript { private get; set; }
    private GameObject vc_contentEmail;
    //邮件内容
    private Text contentext;
    //剩余时间
    private Text surplusTimeText;
    //邮件Title
    private Text emailTitletext;
    //关闭按钮
    private Button emailCloseBtn;
    //附件内容
    private GameObject attachmentGift;
    //是否已领取
    private Text getedText;
    public GameObject prefabEmailAttachmentClone;
    /// <summary>
    /// Id of the email last passed to ShowReceptionTimeText; it is 0 until then, and OnDeleteClick,
    /// OnGetAttachmentClick and GetedAttachment all look the email up by it.
    /// </summary>
    private uint emailId;
    //删除给用户的提示
    private VC_ToolTipAttachment toolTipAttachment;
    private GameObject attachmentGiftBg;
    private Image _getAttachmentImage;
    private Image getAttachmentShowAll;
    /// <summary>
    /// Attachment cells made by the last ShowReceptionTimeText call; the next call destroys them
    /// and clears the list, so cells do not pile up from one email to the next.
    /// </summary>
    private List<GameObject> EquipContent = new List<GameObject>();
    private bool _opened = false;
    /// <summary>
    /// True from ShowReceptionTimeText until OnCloseClick; hiding the panel through deleting or
    /// claiming does not reset it.
    /// </summary>
    public bool opened { get { return _opened; } }
    private Image vc_ContentemailBg;
    private GetAttachmentShow getAttachmentShowScript;
    private Image getAttachmentShow;
    private VerticalLayoutGroup vlg;

    /// <summary>
    /// 删除邮件
    /// </summary>
    public void OnDeleteClick()
    {
        // If EmailManager no longer has the email, the click does nothing.
        Email email = EmailManager.Instance.GetEmail(emailId);
        if (email == null)
        {
            return;
        }

        // An unclaimed attachment turns the delete into a confirmation: the VC_toolTipImage panel
        // under the parent is shown and given the email id, and nothing is deleted here.
        if (email.Attachment != null && email.Geted == false)
        {
            //有附件 弹出提醒框
            Transform vC_DeleteSuperPanel = transform.parent.FindChildRecursive("VC_toolTipImage").transform;
            vC_DeleteSuperPanel.gameObject.SetActive(true);
            vC_DeleteSuperPanel.transform.GetComponent<VC_ToolTipAttachment>().ShowTooltipEmail(emailId);
        }
        else
        {
            //没附件 清除邮件
            Transform vC_DeleteSuperPanel = transform.parent.FindChildRecursive("VC_toolTipImage").transform;
            // On the plain path the tooltip panel is hidden first, then this panel, and only then
            // is the email removed from EmailManager.
            vC_DeleteSuperPanel.gameObject.SetActive(false);

            this.gameObject.SetActive(false);
            EmailManager.Instance.DeleteEmail(emailId);
        }
    }

    /// <summary>
    /// 构造
    /// </summary>
    void Awake()
    {
        receptionTimeText = transform.FindChildRecursive("currentTimeText").GetComponent<Text>();
        surplusTimeText = transform.FindChildRecursive("surplusTimeText").GetComponent<Text>();
        attachmentGiftButton = transform.FindChildRecursive("attachmentGiftBtn").GetComponent<Button>();
        contentext = transform.FindChildRecursive("Contentext").GetComponent<Text>();
        emailTitletext = transform.FindChildRecursive("email_titleText").GetComponent<Text>();
        emailCloseBtn = transform.FindChildRecursive("EmailCloseBtn").GetComponent<Button>();
        attachmentGiftBg = transform.FindChildRecursive("attachmentGift").gameObject;
        // The width of the Content rect is copied into the body text, the attachment background
        // and the remaining-time text so they fill the column; their heights are kept.
        RectTransform parent = transform.FindChildRecursive("Content") as RectTransform;

        contentWidth = parent.rect.width;
        contentext.rectTransform.sizeDelta = new Vector2(contentWidth, contentext.rectTransform.sizeDelta.y);
        (attachmentGiftBg.transform as RectTransform).sizeDelta = new Vector2(contentWidth, (attachmentGiftBg.transform as RectTransform).sizeDelta.y);
        surplusTimeText.rectTransform.sizeDelta = new Vector2(contentWidth, surplusTimeText.rectTransform.sizeDelta.y);

        // The layout group is switched off in OnDisable and back on one frame after each show by
        // RefreshVLG.
        vlg = parent.GetComponent<VerticalLayoutGroup>();

        _getAttachmentImage = transform.parent.FindChildRecursive("getAttachmentShow").GetComponent<Image>();
        // The loaded prefab is the template for every attachment cell; GetedAttachment also
        // changes this loaded prefab directly.
        prefabEmailAttachmentClone = Resources.Load("UIPrefab/ViewComponet/attachmentImageBox") as GameObject;
        getAttachmentShowAll = transform.parent.FindChildRecursive("getAttachmentShowAll").GetComponent<Image>();
        // Clearing listeners first keeps the claim handler attached exactly once.
        attachmentGiftButton.onClick.RemoveAllListeners();
        attachmentGiftButton.onClick.AddListener(OnGetAttachmentClick);
        // Taken once here from the button's world position with z reduced by 0.2, so the claim
        // effect always plays at this spot.
        effectAttachmentPos = new Vector3(attachmentGiftButton.transform.position.x, attachmentGiftButton.transform.position.y, attachmentGiftButton.transform.position.z - 0.2f);
    }
    private bool Onscene;

    /// <summary>
    /// 领取邮件附件
    /// </summary>
    public void OnGetAttachmentClick()
    {
        // Both the summary image and this panel are hidden before the claim request goes to
        // EmailManager.
        getAttachmentShowAll.gameObject.SetActive(false);
        this.gameObject.SetActive(false);
        EmailManager.Instance.GetAttachment(emailId);
    }

    /// <summary>
    /// 显示接收时间
    /// </summary>
    public void ShowReceptionTimeText(uint id, Email email0)
    {
        _opened = true;
        EquipContent.ForEach(g =>
            {
                Destroy(g);
            });
        EquipContent.Clear();

        this.gameObject.SetActive(true);

        emailId = id;

        //如果邮件未被读 设置为已读
        if (!email0.Readed)
        {
            EmailManager.Instance.ReadEmail(id);
        }



        // The coroutine turns the layout group on in the next frame, after the cells below have
        // been added in this one.
        StartCoroutine(RefreshVLG());

        // RecTime is read as seconds since 1970-01-01; for example 86400 gives 1970-01-02, then
        // printed with the format string below.
        DateTime dtStart = new DateTime(1970, 1, 1);
        long time = email0.RecTime;
        string dt = dtStart.AddSeconds(time).ToString("yyy-MM-dd  hh:mm:ss");
        // The Email object passed in is marked read as well, so code holding it sees the read
        // state at once.
        email0.Readed = true;

        // Remaining life is DelTime minus the current UTC time in seconds; 90000 seconds gives 1
        // day and 1 hour, shown as the localized label, a colon, then 1 with the day word and 1
        // with the hour word. Minutes are dropped.
        TimeSpan span = TimeSpan.FromSeconds(email0.DelTime - DateTimeHelper.utcNow);

        receptionTimeText.text = dt.ToString();
        string surplut = (string)TextManager.Instance["TXT_00071"];
        string day = (string)TextManager.Instance["TXT_00226"];
        string hour = (string)TextManager.Instance["TXT_00227"];
        surplusTimeText.text = surplut + ":" + span.Days + day + span.Hours + hour;
        contentext.text = EmailManager.Instance.GetEmailContent(email0.Id);
        emailTitletext.text = EmailManager.Instance.GetEmailTitle(email0.Id);


        // The claim button shows only while the attachment is unclaimed; the branch below also
        // hides it when there is no attachment.
        attachmentGiftButton.gameObject.SetActive(!email0.Geted);

        //没有附件 “领取邮件”不显示
        if (email0.Attachment == null)
        {
            attachmentGiftButton.gameObject.SetActive(false);
        }
        else
        {

            // The claim effect plays only for an unclaimed attachment; OnDisable stops it.
            if (!email0.Geted)
            {
                //领取邮件特效
                Effects.Instance.Play(EffectID.email_attachment, effectAttachmentPos);
            }

            //宝箱
            if (email0.Attachment.ChestId != 0 && email0.Attachment.ChestCount != 0 && email0.Attachment.ChestCount >= 1)
            {
                GameObject prefabEmailDetail = GameObject.Instantiate(prefabEmailAttachmentClone, this.attachmentGiftBg.transform, false);
                EquipContent.Add(prefabEmailDetail);
                prefabEmailDetail.GetComponent<EmailAttachmentGift>().ShowChest(email0.Attachment.ChestId, email0.Attachment.ChestLv, email0.Attachment.ChestCount, email0.Geted);
            }

            //装备
            if (email0.Attachment.EquipContent != null && email0.Attachment.EquipContent.Equips != null && email0.Attachment.EquipContent.Equips.Count > 0)
            {
                // One cell for each equipment entry, in list order, each with its fragment count.
                for (int i = 0; i < email0.Attachment.EquipContent.Equips.Count; i++)
                {
                    GameObject prefabEmailDetail = GameObject.Instantiate(prefabEmailAttachmentClone, this.attachmentGiftBg.transform, false);
                    EquipContent.Add(prefabEmailDetail);
                    prefabEmailDetail.GetComponent<EmailAttachmentGift>().ShowEquip(email0.Attachment.EquipContent.Equips[i].EquipId, email0.Geted, email0.Attachment.EquipContent.Equips[i].GainFragCount);
                }
            }

            //金币
            if (email0.Attachment.EquipContent != null && email0.Attachment.EquipContent.Coin != 0)
            {
                GameObject prefabEmailDetail = GameObject.Instantiate(prefabEmailAttachmentClone, this.attachmentGiftBg.transform, false);
                EquipContent.Add(prefabEmailDetail);
                prefabEmailDetail.GetComponent<EmailAttachmentGift>().ShowCoin(email0.Attachment.EquipContent.Coin, email0.Geted);
            }

            //钻石
            if (email0.Attachment.EquipContent != null && email0.Attachment.EquipContent.Diamond != 0)
            {
                GameObject prefabEmailDetail = GameObject.Instantiate(prefabEmailAttachmentClone, this.attachmentGiftBg.transform, false);
                EquipContent.Add(prefabEmailDetail);
                prefabEmailDetail.GetComponent<EmailAttachmentGift>().ShowDiamond(email0.Attachment.EquipContent.Diamond, email0.Geted);
            }
        }
    }
    private float contentWidth;
    void OnDisable()
    {
        // Turning the group off here means the next show starts with it off until RefreshVLG turns
        // it on.
        vlg.enabled = false;
        Effects.Instance.Stop(EffectID.email_attachment);
    }

    IEnumerator RefreshVLG()
    {
        // Yielding 0 waits exactly one frame.
        yield return 0;
        vlg.enabled = true;
    }

    private GetedAttachmentMsg chestContent;
    /// <summary>
    /// 附件领取成功回调
    /// </summary>
    internal void GetedAttachment(GetedAttachmentMsg chestContent)
    {
        _getAttachmentImage.gameObject.SetActive(true);
        this.chestContent = chestContent;
        getAttachmentShowAll.gameObject.SetActive(false);
        // This grays the prefab loaded in Awake, not the cells already held in EquipContent.
        prefabEmailAttachmentClone.GetComponent<GrayImage>().SetGrayEnable(true);

        Email email = EmailManager.Instance.GetEmail(emailId);
        // The email is looked up by the stored id and handed, with the claim message, to
        // GetAttachmentShow on the shared image.
        _getAttachmentImage.GetComponent<GetAttachmentShow>().ShowGetAttachment(emailId, email, chestContent);
    }

    /// <summary>
    /// 关闭按钮
    /// </summary>
    public void OnCloseClick()
    {
        _opened = false;
        this.gameObject.SetActive(false);
        // VC_EmailInfo rows handle MsgEmailReaded by switching their icon to read when their email
        // is marked read.
        ClientInnerMsg message = new ClientInnerMsg(OPCODE_GAME.MsgEmailReaded);
        Singleton<MessageDispatcher>.Instance.DispatchMessage(message);
    }

    static System.Action<GameObject> vp;
    private Vector3 effectAttachmentPos;

    public override void ReciveMessage(IMessage message)
    {
        base.ReciveMessage(message);
        OPCODE_GAME opCode = message.OpCode();
        switch (opCode)
        {
            //领取邮件附件
            case OPCODE_GAME.OpGetedAttachment:
                ClientInnerMsg outerMsg = message as ClientInnerMsg;
                break;
        }
    }
}
