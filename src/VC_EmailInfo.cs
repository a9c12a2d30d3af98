/*
 * Shows one row of the email list. Intial caches the child widgets and routes the row's own click
 * to OnClick, which passes the row's id and cached Email to VC_EmailContainer.ShowEmail. Show
 * fills the row with a read or unread icon, one gift icon for the attachment, and the title and
 * body text. It also flags the container when an attachment expires within a day. The row's
 * GameObject name is set to the email id, and ReciveMessage parses that name back to react to
 * deletion and read messages.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using SGF;
using SelveNo;
using UnityEngine.UI;
using UnityEngine.Events;
using Google.Protobuf;

public class VC_EmailInfo : ViewComponetBase
{
    //邮件icon（通知展示）
    private Image emailImage;
    //邮件内容
    private Text emailContentText;
    //邮件标题
    private Text emailTitle;
    //礼物icon
    private Image giftImage;
    //邮件图标背景
    private Sprite myEmailBg;
    //读邮件内容按钮
    private Button showContentEmail;
    //邮件容器
    private VC_EmailContainer emailContainer;
    public uint id { get; private set; }
    VC_EmailContent vC_EmailContent;
    private GameObject gameObjectTest;
    private Image iamgeItemAll;
    private Button vC_EmailInfo;
    private const string COIN_PATH = "UI/Chest/icon_gold_big_________";
    private const string DIOMOND_PATH = "UI/Chest/icon_diamond_big";

    /// <summary>
    /// Must run before Show, which uses the widgets cached here. Listeners are cleared first, so
    /// the click handler is attached once even if Intial runs again.
    /// </summary>
    public override void Intial(params object[] paras)
    {
        base.Intial(paras);
        emailImage = transform.FindChildRecursive("emailImage").GetComponent<Image>();
        emailContentText = transform.FindChildRecursive("emailContent").GetComponent<Text>();
        emailTitle = transform.FindChildRecursive("emailTitle").GetComponent<Text>();
        giftImage = transform.FindChildRecursive("giftImage").GetComponent<Image>();
        myEmailBg = ResourceManager.Instance.Load<Sprite>("UI/Mail/board_maillist");
        vc_contentemail = GameObject.Find("VC_ContentemailBg");
        vc_EmailInfo = transform.GetComponent<Image>();
        imageItem = transform.FindChildRecursive("ImageItem").GetComponent<Image>();

        vC_EmailInfo = transform.GetComponent<Button>();
        vC_EmailInfo.onClick.RemoveAllListeners();
        vC_EmailInfo.onClick.AddListener(OnClick);
    }


    GameObject vc_contentemail;

    private Image vc_EmailInfo;
    private Image imageItem;
    private Email email;

    /// <summary>
    /// 显示邮件信息
    /// </summary>
    internal void Show(uint id, VC_EmailContainer emialContainer)
    {
        // Hidden by default, so emails without an attachment show no gift icon.
        giftImage.gameObject.SetActive(false);
        // The id is written into the GameObject name because ReciveMessage reads it back with
        // uint.Parse, so renaming the object breaks that lookup.
        this.name = id.ToString();
        this.id = id;
        emailContainer = emialContainer;
        // The Email found here is kept and reused by OnClick, so a click passes this same object.
        email = EmailManager.Instance.GetEmail(id);
        if (email.Attachment != null)
        {
            //如果有到期时间在一天内 自动删除
            if (email.DelTime - DateTimeHelper.utcNow < 24 * 60 * 60)
            {
                emailContainer.haveToDeleteEmail = true;
            }
        }

        if (email.Readed)
        {
            emailImage.sprite = ResourceManager.Instance.Load<Sprite>("UI/Mail/icon_read");
        }
        else
        {
            emailImage.sprite = ResourceManager.Instance.Load<Sprite>("UI/Mail/icon_unread");
        }

        if (email.Attachment != null)
        {
            giftImage.gameObject.SetActive(true);
            //宝箱
            if (email.Attachment.ChestCount >= 1)
            {
                string path = ChestManager.Instance.getIcon(email.Attachment.ChestId);
                giftImage.sprite = ResourceManager.Instance.Load<Sprite>(path);
                giftImage.SetNativeSize();
                // Chest icons are shrunk to a fifth of native size, so 200 by 200 becomes 40 by
                // 40; the other kinds use half size.
                giftImage.rectTransform.sizeDelta = giftImage.rectTransform.sizeDelta * 0.2f;
                // Claimed attachments show grayed; GrayImage is set both ways each time, so a
                // reused row does not keep the previous state.
                if (email.Geted)
                {
                    giftImage.GetComponent<GrayImage>().SetGrayEnable(true);
                }
                else
                {
                    giftImage.GetComponent<GrayImage>().SetGrayEnable(false);
                }
            }

            //装备
            else if (email.Attachment.EquipContent != null && email.Attachment.EquipContent.Equips != null && email.Attachment.EquipContent.Equips.Count > 0)
            {
                Equipment equip = EquipManager.Instance.GetEquipment(email.Attachment.EquipContent.Equips[0].EquipId);
                giftImage.sprite = ResourceManager.Instance.Load<Sprite>(equip.iconPath());
                giftImage.SetNativeSize();
                giftImage.rectTransform.sizeDelta = giftImage.rectTransform.sizeDelta * 0.5f;
                if (email.Geted)
                {
                    giftImage.GetComponent<GrayImage>().SetGrayEnable(true);
                }
                else
                {
                    giftImage.GetComponent<GrayImage>().SetGrayEnable(false);
                }
            }

            //金币
            else if (email.Attachment.EquipContent != null && email.Attachment.EquipContent.Coin != 0)
            {
                giftImage.sprite = ResourceManager.Instance.Load<Sprite>(COIN_PATH);
                giftImage.SetNativeSize();
                giftImage.rectTransform.sizeDelta = giftImage.rectTransform.sizeDelta * 0.5f;
                if (email.Geted)
                {
                    giftImage.GetComponent<GrayImage>().SetGrayEnable(true);
                }
                else
                {
                    giftImage.GetComponent<GrayImage>().SetGrayEnable(false);
                }
            }

            //钻石
            else if (email.Attachment.EquipContent != null && email.Attachment.EquipContent.Diamond != 0)
            {
                giftImage.sprite = ResourceManager.Instance.Load<Sprite>(DIOMOND_PATH);
                giftImage.SetNativeSize();
                giftImage.rectTransform.sizeDelta = giftImage.rectTransform.sizeDelta * 0.5f;
                if (email.Geted)
                {
                    giftImage.GetComponent<GrayImage>().SetGrayEnable(true);
                }
                else
                {
                    giftImage.GetComponent<GrayImage>().SetGrayEnable(false);
                }
            }
            else
            {
                //没有附件
                giftImage.gameObject.SetActive(false);
            }
        }

        emailTitle.text = EmailManager.Instance.GetEmailTitle(email.Id);
        emailContentText.text = EmailManager.Instance.GetEmailContent(email.Id);
    }

    /// <summary>
    /// 邮件点击回调
    /// </summary>
    public void OnClick()
    {
        emailContainer.ShowEmail(id, email);
    }
    bool contentEmailCanClick = true;

    public void Delete(uint id)
    {
    }

    /// <summary>
    /// 邮件被读取
    /// </summary>
    public void Read()
    {
        emailImage.sprite = ResourceManager.Instance.Load<Sprite>("UI/Mail/icon_read");
    }

    /// <summary>
    /// 获取附件
    /// </summary>
    public void GetAttachment()
    {

    }

    public override void ReciveMessage(IMessage message)
    {
        base.ReciveMessage(message);
        OPCODE_GAME opCode = message.OpCode();
        switch (opCode)
        {

            case OPCODE_GAME.MsgEmailDeleted:
                // On every deletion message, each row checks whether its own email is still in
                // EmailManager; if not, the row destroys itself after 0.04 seconds.
                uint emailID = uint.Parse(name);
                Email email0 = EmailManager.Instance.GetEmail(emailID);
                if (email0 == null)
                {
                    Timer.Register(0.04f, () =>
                    {
                        DestroySelf();
                    });
                }
                break;
            //阅读邮件
            case OPCODE_GAME.MsgEmailReaded:
                uint emailId = uint.Parse(name);
                Email email = EmailManager.Instance.GetEmail(emailId);
                // This only switches to the read icon; no message here turns a row back to unread.
                if (email.Readed)
                {
                    emailImage.sprite = ResourceManager.Instance.Load<Sprite>("UI/Mail/icon_read");
                }
                break;
            //领取邮件附件
            case OPCODE_GAME.MsgEmailAttachment:

                ClientInnerMsg outerMsg = message as ClientInnerMsg;
                List<uint> list = outerMsg.Get<List<uint>>("EmailId");
                // An empty id list leaves the handler early.
                if (list.Count <= 0)
                {
                    return;
                }
                break;
        }
    }

    /// <summary>
    /// ChangeBg and RevetBg only show and hide the ImageItem child.
    /// </summary>
    public void ChangeBg()
    {
        imageItem.gameObject.SetActive(true);
    }
    public void RevetBg()
    {
        imageItem.gameObject.SetActive(false);
    }

    internal void GetedAttach()
    {
        // After a claim the gift icon turns gray and the row shows as read.
        giftImage.GetComponent<GrayImage>().SetGrayEnable(true);
        emailImage.sprite = ResourceManager.Instance.Load<Sprite>("UI/Mail/icon_read");
    }
}
