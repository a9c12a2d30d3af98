/*
 * Runs the tooltip for all emails. Start caches its buttons and labels, fills the labels from
 * TextManager, and binds one handler to each button. The delete button hides this tooltip and the
 * EmailBgInfo panel, then calls EmailManager's DelteteAllEmails. The get button hides this object,
 * shows the getAttachmentShowAll panel, and calls GetAllAttachment.
 */
using UnityEngine;
using SelveNo;
using UnityEngine.UI;

public class VC_AllTooltip : MonoBehaviour
{
	Button deleteAttachmentBtnAll;
	Button getAttachmentBtnAll;
	Text attachmentTextAll;    //附件提示内容
	Image getAllatachmetShowAll;
	Text savegetAttachmentTextAll;
	Text deleteTextAll;
    

	uint emailId; //邮件id

	void Start()
	{

	     
		deleteAttachmentBtnAll = this.transform.FindChildRecursive("deleteAttachmentBtnAll").GetComponent<Button>();
		attachmentTextAll = this.transform.FindChildRecursive("toolTipAttachmentTextAll").GetComponent<Text>();
		getAttachmentBtnAll = this.transform.FindChildRecursive("getAttachmentBtnAll").GetComponent<Button>();
		// This panel is searched for from the parent transform, not from the tooltip, so it need
		// not be a child of the tooltip.
		getAllatachmetShowAll = this.transform.parent.FindChildRecursive("getAttachmentShowAll").GetComponent<Image>();
		// Clearing the listeners before adding one leaves each button with a single handler added
		// in code.
		deleteAttachmentBtnAll.onClick.RemoveAllListeners();
		deleteAttachmentBtnAll.onClick.AddListener(OnDeletTooltipAttachmentClickAll);
		getAttachmentBtnAll.onClick.RemoveAllListeners();
		getAttachmentBtnAll.onClick.AddListener(OnGetAttachmentClickAll);

		savegetAttachmentTextAll = this.transform.FindChildRecursive("savegetAttachmentTextAll").GetComponent<Text>();
		deleteTextAll = this.transform.FindChildRecursive("deleteTextAll").GetComponent<Text>();

		ShowAll();
	}

    /// <summary>
    /// 删除邮件中附件按钮响应
    /// </summary>
    public void OnDeletTooltipAttachmentClickAll()
    {
        Email email = EmailManager.Instance.GetEmail(emailId);
        Transform alltooltipTrs = this.transform.parent.FindChildRecursive("VC_toolTipImageAll").transform;
        alltooltipTrs.gameObject.SetActive(false);

        Transform alltooltipEmailTrs = this.transform.parent.FindChildRecursive("EmailBgInfo").transform;
        alltooltipEmailTrs.gameObject.SetActive(false);
        EmailManager.Instance.DelteteAllEmails();
    }

	public void  ShowAll()
	{
       
		string tooltipAttText =(string) Singleton<TextManager>.Instance["TXT_00171"];
		deleteTextAll.text = tooltipAttText.ToString();

		string savegetAttText =(string) Singleton<TextManager>.Instance["TXT_00172"]; 
		savegetAttachmentTextAll.text = savegetAttText.ToString();

		string textAllAtachment =(string) Singleton<TextManager>.Instance["TXT_00176"];
		attachmentTextAll.text = textAllAtachment.ToString();
    }

	public void ShowTooltipEmailAll(uint id)
	{
		// Only stores the id; neither button handler passes it on to EmailManager.
		emailId = id;
	}

	/// <summary>
	/// 领取邮件中附件按钮响应
	/// </summary>
	public void OnGetAttachmentClickAll()
	{
		base.gameObject.SetActive(false);
		getAllatachmetShowAll.gameObject.SetActive(true);
		EmailManager.Instance.GetAllAttachment();

	}
}
