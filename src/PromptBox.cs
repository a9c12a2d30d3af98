using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A guide prompt: a title and one or more pages of text. The confirm button shows the next page;
/// after the last one the box closes and onClose runs.
/// </summary>
public class PromptBox : ViewComponetBase
{
    private Text titleText;
    private Text contentText;
    private Button confirmButton;
    private string[] pages;
    private int page;
    private Action onClose;

    /// <summary>
    /// Opens a new prompt on top of the current view. A guide that opens its prompt from Awake runs while its view is
    /// being loaded: that view is then the newest child of ViewRoot, still under its clone name, and not yet moved to
    /// the front (child 0) by SwitchView; the view that SwitchView leaves stays active until the end of the frame.
    /// </summary>
    public static void Show(string title, string[] contents, Action onClose)
    {
        Transform viewRoot = GameObject.Find("Canvas/ViewRoot").transform;
        Transform newest = viewRoot.GetChild(viewRoot.childCount - 1);
        Transform view = newest.name.EndsWith("(Clone)") ? newest : null;
        PromptBox box = Singleton<ViewManager>.Instance.AddVCInCurrentView<PromptBox>(view);
        box.BringToFront();
        box.titleText.text = title;
        box.pages = contents == null || contents.Length == 0 ? new string[] { string.Empty } : contents;
        box.page = 0;
        box.contentText.text = box.pages[0];
        box.onClose = onClose;
    }

    public override void Intial(params object[] paras)
    {
        base.Intial();
        titleText = transform.FindChildRecursive("Title").GetComponent<Text>();
        contentText = transform.FindChildRecursive("ContentText").GetComponent<Text>();
        confirmButton = transform.FindChildRecursive("ConfirmButton").GetComponent<Button>();
        confirmButton.onClick.AddListener(OnConfirm);
    }

    private void OnConfirm()
    {
        page++;
        if (page < pages.Length)
        {
            contentText.text = pages[page];
            return;
        }
        // Closed before the callback, so the callback may open the next prompt.
        DestroySelf();
        if (onClose != null)
        {
            onClose();
        }
    }
}
