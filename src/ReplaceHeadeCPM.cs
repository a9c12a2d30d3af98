/*
 * Confirmation popup for replacing the head picture: Awake finds its button and two labels by
 * child name and binds the button, and a click hides the popup again.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReplaceHeadeCPM : MonoBehaviour
{
    private Text replaceHeadeConfirmTitleText;
    private Text replaceHeadeConfirmBtnText;

    private Button replaceHeadeConfirmBtn;

    private void Awake()
    {
        this.replaceHeadeConfirmBtn=base.transform.FindChildRecursive("replaceHeadeConfirmBtn").GetComponent<Button>();
        this.replaceHeadeConfirmBtnText = base.transform.FindChildRecursive("replaceHeadeConfirmBtnText").GetComponent<Text>();
        this.replaceHeadeConfirmTitleText = base.transform.FindChildRecursive("replaceHeadeConfirmTitleText").GetComponent<Text>();

        // Clearing first keeps exactly one handler bound to the button.
        this.replaceHeadeConfirmBtn.onClick.RemoveAllListeners();
        this.replaceHeadeConfirmBtn.onClick.AddListener(OnReplaceHeadConfirmClick);
    }

    private void OnReplaceHeadConfirmClick()
    {
        this.gameObject.SetActive(false);
    }
}
