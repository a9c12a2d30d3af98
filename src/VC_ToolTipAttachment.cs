/*
 * Drives an email's attachment tooltip: Start finds its buttons and texts and fills them with
 * localized strings, ShowTooltipEmail records which email it acts on, and the two buttons either
 * delete that email or claim its attachment. The ID is a uint that starts at 0, so
 * ShowTooltipEmail has to be called before either button is pressed for the intended email to be
 * used.
 */
using SelveNo;
using UnityEngine;
using UnityEngine.UI;

public class VC_ToolTipAttachment : MonoBehaviour
{
    private Button deleteAttachmentBtn;
    private Button getAttachmentBtn;
    private Text attachmentText;
    private Image getAttachment;
    private Text deleteText;
    private Text savegetAttachmentText;
    private uint emailId;

    /// <summary>
    /// Runs once when the object first becomes active; getAttachmentShow is searched under the
    /// parent, not under this tooltip.
    /// </summary>
    private void Start()
    {
        this.deleteAttachmentBtn = base.transform.FindChildRecursive("deleteAttachmentBtn", false).GetComponent<Button>();
        this.attachmentText = base.transform.FindChildRecursive("toolTipAttachmentText", false).GetComponent<Text>();
        this.savegetAttachmentText = base.transform.FindChildRecursive("savegetAttachmentText", false).GetComponent<Text>();
        this.getAttachmentBtn = base.transform.FindChildRecursive("getAttachmentBtn", false).GetComponent<Button>();
        // Runtime listeners are removed before each button gets its single handler.
        this.deleteAttachmentBtn.onClick.RemoveAllListeners();
        this.deleteAttachmentBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnDeletTooltipAttachmentClick));
        this.getAttachmentBtn.onClick.RemoveAllListeners();
        this.getAttachmentBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnGetAttachmentClick));
        this.getAttachment = base.transform.parent.FindChildRecursive("getAttachmentShow", false).GetComponent<Image>();
        this.deleteText = base.transform.FindChildRecursive("deleteText", false).GetComponent<Text>();
        this.Show();
    }

    public void OnDeletTooltipAttachmentClick()
    {
        Email email = EmailManager.Instance.GetEmail(this.emailId);
        // Hides the parent's tooltip image and content background, then deletes the email by its
        // ID.
        Transform transform = base.transform.parent.FindChildRecursive("VC_toolTipImage", false).transform;
        transform.gameObject.SetActive(false);
        Transform transform2 = base.transform.parent.FindChildRecursive("VC_ContentemailBg", false).transform;
        transform2.gameObject.SetActive(false);
        EmailManager.Instance.DeleteEmail(this.emailId);
    }

    public void Show()
    {
        // TXT_00171, TXT_00172 and TXT_00176 are TextManager keys for the delete label, the claim
        // label and the tooltip text.
        string text = (string)Singleton<TextManager>.Instance["TXT_00171"];
        this.deleteText.text = text.ToString();
        string text2 = (string)Singleton<TextManager>.Instance["TXT_00172"];
        this.savegetAttachmentText.text = text2.ToString();
        string text3 = (string)Singleton<TextManager>.Instance["TXT_00176"];
        this.attachmentText.text = text3.ToString();
    }

    public void ShowTooltipEmail(uint id)
    {
        this.emailId = id;
    }

    public void OnGetAttachmentClick()
    {
        // Shows the parent's getAttachmentShow image and hides this tooltip before the attachment
        // is requested.
        this.getAttachment.gameObject.SetActive(true);
        base.gameObject.SetActive(false);
        EmailManager.Instance.GetAttachment(this.emailId);
    }
}
