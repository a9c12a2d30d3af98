/*
 * Finds the attachment info image and the title text by name under this object when it wakes, and
 * keeps references to them.
 */
using UnityEngine;
using UnityEngine.UI;
using SelveNo;

public class VC_ShowAttachmentImage : MonoBehaviour
{
    Image attachmentInfoImage;
    Text titleText;

    private void Awake()
    {
        attachmentInfoImage = CoordinateSysExt.FindChildRecursive(transform, "attachmentInfoImage").GetComponent<Image>();
        titleText = CoordinateSysExt.FindChildRecursive(transform, "TitleText").GetComponent<Text>();
    }
    public void ShowBubble(uint id, Email email)
    {
    }
}
