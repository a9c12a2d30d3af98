/*
 * Tooltip with a button. Awake hides it, finds its texts and button, wires the button to hide it
 * again and fills the labels. Every 60 seconds of accumulated frame time, Update scans all emails
 * and shows the tooltip if any of them is exactly one time unit from its deletion time.
 */
using SelveNo;
using SGF;
using UnityEngine;
using UnityEngine.UI;

public class VC_GetAttachmentTooltip : MonoBehaviour
{
    Text btngetText;
    Button getAttachmentemailBtn;
    Text gettoolTipText;
    Image getAttachmentShowAll;

    float time = 0.0f;

    void Awake()
    {
        gameObject.SetActive(false);
        gettoolTipText = transform.FindChildRecursive("gettoolTipText", false).GetComponent<Text>();
        btngetText = transform.FindChildRecursive("getText", false).GetComponent<Text>();
        getAttachmentemailBtn = transform.FindChildRecursive("getBtn", false).GetComponent<Button>();
        getAttachmentShowAll = transform.parent.FindChildRecursive("getAttachmentShowAll", false).GetComponent<Image>();
        getAttachmentemailBtn.onClick.AddListener(OnGetAllAttachmentEmailClick);
        Show();
    }

    public void Show()
    {
        var str = Singleton<TextManager>.Instance["TXT_00173"];
        btngetText.text = str.ToString();
        var str2 = Singleton<TextManager>.Instance["TXT_00219"];
        gettoolTipText.text = str2.ToString();
    }

    void Update()
    {
        // Frame time accumulates and is reset only after a scan, so a scan runs roughly once per
        // 60 seconds.
        time += Time.deltaTime;

        if (time < 60)
            return;

        var mailList = EmailManager.Instance.GetAllEmails();
        foreach (Email mail in mailList)
        {
            // The difference is in DateTimeHelper's units. For example, DelTime 1001 with now 1000
            // gives 1 and shows the tooltip, while any other difference leaves it as it is.
            long delTime = mail.DelTime - DateTimeHelper.utcNow;
            if (delTime == 1)
            {
                gameObject.SetActive(true);
            }
        }
        time = 0;
    }

    public void OnGetAllAttachmentEmailClick()
    {
        gameObject.SetActive(false);
    }
}
