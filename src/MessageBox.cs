using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Alert and confirm boxes over the current view. An alert shows its confirm button only when
/// closable; pressing it closes the box and runs the callback, and an alert without one stays until
/// CloseAlertBox. Only one alert is open at a time. A confirm box answers true from its confirm
/// button and false from its cancel button, or from its close button when closable.
/// </summary>
public class MessageBox : ViewComponetBase
{
    private static MessageBox alertBox;

    private Text titleText;
    private Text contentText;
    private Button confirmButton;
    private Button cancelButton;
    private Button closeButton;
    private Action<bool> onAnswer;

    public static void ShowAlertBox(string content, string title, bool closable = false, Action onConfirm = null)
    {
        CloseAlertBox();
        alertBox = Open(content, title, closable, b =>
        {
            alertBox = null;
            if (onConfirm != null)
            {
                onConfirm();
            }
        });
        alertBox.confirmButton.gameObject.SetActive(closable);
        alertBox.cancelButton.gameObject.SetActive(false);
        // The alert's only way out is its confirm button.
        alertBox.closeButton.gameObject.SetActive(false);
    }

    public static void CloseAlertBox()
    {
        if (alertBox != null)
        {
            alertBox.DestroySelf();
            alertBox = null;
        }
    }

    public static void ShowConfirmBox(string content, string title, bool closable, Action<bool> onAnswer)
    {
        Open(content, title, closable, onAnswer);
    }

    /// <summary>
    /// Also sets the two buttons' labels and sprites (Resources paths).
    /// </summary>
    public static void ShowConfirmBox(string content, string title, bool closable, string confirmText, string cancelText,
        string confirmSprite, string cancelSprite, Action<bool> onAnswer)
    {
        MessageBox box = Open(content, title, closable, onAnswer);
        box.confirmButton.GetComponentInChildren<Text>().text = confirmText;
        box.cancelButton.GetComponentInChildren<Text>().text = cancelText;
        box.confirmButton.GetComponent<Image>().sprite = ResourceManager.Instance.Load<Sprite>(confirmSprite);
        box.cancelButton.GetComponent<Image>().sprite = ResourceManager.Instance.Load<Sprite>(cancelSprite);
    }

    private static MessageBox Open(string content, string title, bool closable, Action<bool> onAnswer)
    {
        MessageBox box = Singleton<ViewManager>.Instance.AddVCInCurrentView<MessageBox>();
        box.BringToFront();
        box.contentText.text = content;
        box.titleText.text = title;
        box.closeButton.gameObject.SetActive(closable);
        box.onAnswer = onAnswer;
        return box;
    }

    public override void Intial(params object[] paras)
    {
        base.Intial();
        titleText = transform.FindChildRecursive("Title").GetComponent<Text>();
        contentText = transform.FindChildRecursive("Content").GetComponent<Text>();
        confirmButton = transform.FindChildRecursive("ConfirmButton").GetComponent<Button>();
        cancelButton = transform.FindChildRecursive("CancelButton").GetComponent<Button>();
        closeButton = transform.FindChildRecursive("CloseButton").GetComponent<Button>();
        confirmButton.onClick.AddListener(() => Answer(true));
        cancelButton.onClick.AddListener(() => Answer(false));
        closeButton.onClick.AddListener(() => Answer(false));
    }

    private void Answer(bool answer)
    {
        // Closed before the callback, so the callback may open another box.
        DestroySelf();
        if (onAnswer != null)
        {
            onAnswer(answer);
        }
    }
}
