/*
 * Drives the mailbox view. Intial creates one VC_EmailInfo row for each email from EmailManager,
 * wires the back, delete-all and claim-all buttons and shows a count against 50. Incoming messages
 * then update the view. A claimed attachment updates either the open email content or the summary
 * and its rows, and a deletion refreshes the count.
 */
using UnityEngine;
using UnityEngine.UI;
using Ralvitia = SelveNo;
using System.Collections.Generic;
public class VC_EmailContainer : ViewComponetBase
{

    Transform deleteEmail;
    Transform content;
    VC_EmailInfo myemailInfo;
    RectTransform viewPort;
    Camera uiCamera;

    Vector2 viewPortLeftTop;
    Vector2 viewPortLeftButton;
    RectTransform viewPortRect;

    Transform myTopInfo;
    Transform myBottonInfo;

    ScrollRect scrollRect;

    /// <summary>
    /// Rows in the order EmailManager returned the emails; used to find a row by email id.
    /// </summary>
    List<VC_EmailInfo> infos = new List<VC_EmailInfo>();

    Transform maskTop;
    Transform maskBotton;

    public uint id { get; private set; }
    GameObject emailInfoOrign;
    GameObject myinfoup;
    GameObject myInfobutton;
    GameObject myInfo;

    string myEmail;
    Button backButton;
    GameObject vc_contentemail;
    GameObject vc_toolTipImage;
    GameObject vc_gettoolTipImage;
    Button deleteAllemailBtn;
    Button getAllAttachmentBtn;
    VC_EmailContent vc_EmailContentscript;

    Text emailText;
    Text showText;
    Image imageItem;

    GameObject gameObjectTest;
    uint allEmailid;
    public bool haveToDeleteEmail;
    ScrollRect scrolRect;
    Image vc_toolTipImageAll;
    Image getAttachmentShowAll;
    Image getAttachmentShow;

    public override void Intial(params object[] paras)
    {
        base.Intial();

        CameraManager.Instance.SwitchCamera(CameraManager.CameraType.Back3DCamera);

        content = transform.FindChildRecursive("Content");
        getAllAttachmentBtn = transform.FindChildRecursive("GetGift_EmailBtn").GetComponent<Button>();

        List<Ralvitia.Email> allEmails = EmailManager.Instance.GetAllEmails();
        for (int index = 0; index < allEmails.Count; index++)
        {
            VC_EmailInfo emailInfo = Singleton<ViewManager>.Instance.AddVCInCurrentView<VC_EmailInfo>(content);
            infos.Add(emailInfo);
            emailInfo.Show(allEmails[index].Id, this);
        }
        scrolRect = transform.FindChildRecursive("EmailInfos").GetComponent<ScrollRect>();
        scrolRect.onValueChanged.AddListener(OnScroll);

        getAttachmentShow = transform.FindChildRecursive("getAttachmentShow").GetComponent<Image>();
        backButton = transform.FindChildRecursive("Back").GetComponent<Button>();
        backButton.GetComponent<Button>().onClick.AddListener(OnBack);

        viewPort = transform.FindChildRecursive("ViewportInfo").GetComponent<RectTransform>();
        uiCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.UICamera);
        viewPortRect = viewPort.GetComponent<RectTransform>();

        showText = transform.FindChildRecursive("EmailShowText").GetComponent<Text>();
        deleteAllemailBtn = transform.FindChildRecursive("DeleteEmailBtn").GetComponent<Button>();
        vc_contentemail = transform.FindNextLayerChild("VC_ContentemailBg").gameObject;

        vc_toolTipImage = transform.FindNextLayerChild("VC_toolTipImage").gameObject;
        vc_gettoolTipImage = transform.FindNextLayerChild("VC_gettoolTipImage").gameObject;
        vc_EmailContentscript = vc_contentemail.GetComponent<VC_EmailContent>();

        // The label is the email count over a fixed 50; for example, 3 emails give "3/50".
        showText.text = allEmails.Count.ToString()+"/"+50;

        vc_toolTipImageAll = transform.FindNextLayerChild("VC_toolTipImageAll").GetComponent<Image>();
        emailText = transform.FindChildRecursive("EmailText").GetComponent<Text>();
        string email = (string)TextManager.Instance["TXT_00154"];
        emailText.text = email.ToString();
        // Existing listeners are removed first, so calling Intial again does not add a second
        // handler to each button.
        deleteAllemailBtn.onClick.RemoveAllListeners();
        deleteAllemailBtn.onClick.AddListener(OnDeleteAllemailClick);

        getAllAttachmentBtn.onClick.RemoveAllListeners();
        getAllAttachmentBtn.onClick.AddListener(OnAllAttachmentClick);

        getAttachmentShowAll = transform.FindChildRecursive("getAttachmentShowAll").GetComponent<Image>();

        if (haveToDeleteEmail)
        {
            haveToDeleteEmail = false;
        }
    }


    public void AllAttachment(List<uint> ids, Ralvitia.GetedAttachmentMsg attachments)
    {
        getAttachmentShowAll.GetComponent<GetAttachmentShowAll>().ShowGetAttachmentAll(ids, attachments);


    }

    private void OnScroll(Vector2 arg0)
    {
    }

    void OnBack()
    {
        Singleton<ViewManager>.Instance.SwitchView(ViewID.MainView);
    }

    /// <summary>
    /// Deletes every email only if none has an unclaimed attachment.
    /// </summary>
    void OnDeleteAllemailClick()
    {
        List<Ralvitia.Email> emails = EmailManager.Instance.GetAllEmails();
        for (int i=0;i<emails.Count;i++)
        {
            // The first email with an attachment not yet claimed opens the tooltip for that email
            // and stops the deletion.
            if (emails[i].Attachment!=null && !emails[i].Geted)
            {
                Transform vc_toolTipImageAll = transform.parent.FindChildRecursive("VC_toolTipImageAll").transform;
                vc_toolTipImageAll.gameObject.SetActive(true);
                vc_toolTipImageAll.GetComponent<VC_AllTooltip>().ShowTooltipEmailAll(emails[i].Id);
                return;
            }
        }
        vc_toolTipImage.gameObject.SetActive(false);
        EmailManager.Instance.DelteteAllEmails();

    }

    void OnAllAttachmentClick()
    {
        getAttachmentShow.gameObject.SetActive(false);
        // The claim-all result arrives later as MsgEmailAttachment.
        EmailManager.Instance.GetAllAttachment();
    }

    /// <summary>
    /// Hides the content object, then passes the id and email to its script.
    /// </summary>
    internal void ShowEmail(uint id, Ralvitia.Email email0)
    {
        vc_contentemail.SetActive(false);
        vc_EmailContentscript.ShowReceptionTimeText(id, email0);

    }

    public override void ReciveMessage(Google.Protobuf.IMessage message)
    {
        base.ReciveMessage(message);

        switch (message.OpCode())
        {
            case OPCODE_GAME.MsgEmailAttachment:
                {
                    Ralvitia.ClientInnerMsg msg = (object)message as Ralvitia.ClientInnerMsg;
                    List<uint> ids =  msg.Get<List<uint>>("EmailId");
                    SelveNo.GetedAttachmentMsg attachment = msg.Get<SelveNo.GetedAttachmentMsg>("Attachments");
                    // An empty id list returns from the whole method.
                    if (ids.Count <= 0)
                        return;
                    // One claimed id while the email content panel is open updates that panel and
                    // the matching row.
                    if (ids.Count == 1 && vc_EmailContentscript.opened)
                    {
                        vc_EmailContentscript.GetedAttachment(attachment);
                        for(int i = 0; i < infos.Count; i ++)
                        {
                            if (ids[0] == infos[i].id)
                            {
                                infos[i].GetedAttach();
                            }
                        }


                    }
                    else
                    {
                        // Otherwise the summary panel shows all claims, and each row whose id is
                        // in the list is marked claimed. A nested scan costs ids times rows.
                        AllAttachment(ids, attachment);
                        for (int j = 0; j < ids.Count; j++)
                        {
                            for (int i = 0; i < infos.Count; i++)
                            {
                                if (ids[j] == infos[i].id)
                                {
                                    infos[i].GetedAttach();
                                    // The claim-all button is hidden as soon as any claimed id
                                    // matches a row.
                                    getAllAttachmentBtn.gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                }
                break;
            case OPCODE_GAME.MsgEmailDeleted:
                {
                    // Only the count label is refreshed here, from the emails EmailManager now
                    // holds.
                    List<Ralvitia.Email> emails = EmailManager.Instance.GetAllEmails();
                    showText.text = emails.Count.ToString() + "/" + 50;
                }
                break;
        }

    }
}
