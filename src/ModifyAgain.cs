/*
 * Rename dialog: Awake finds the buttons, labels and input field and sets localized button and
 * title text. Start installs a validator that caps the entered name at 15 UTF-8 bytes, and cancel
 * hides the dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModifyAgain : MonoBehaviour
{
    private Button confirmBtnnewname;
    private Button cancelBtnnewname;
    private Text modifyAfainNameText;
    private Text contentNameText;
    private Text newNameTextTitle;
    private Text cancelBtnText, confirmBtnText;
    public InputField inputFieldNameNew;
    /// <summary>
    /// The limit is counted in UTF-8 bytes, not characters.
    /// </summary>
    int Maxlimt = 15;
    private void Awake()
    {
        this.confirmBtnnewname = base.transform.FindChildRecursive("confirmBtnnewname").GetComponent<Button>();
        this.cancelBtnnewname = base.transform.FindChildRecursive("cancelBtn").GetComponent<Button>();
        this.cancelBtnText = base.transform.FindChildRecursive("cancelBtnText").GetComponent<Text>();
        this.confirmBtnText =base.transform.FindChildRecursive("confireBtnText").GetComponent<Text>();

        cancelBtnText.text = Singleton<TextManager>.Instance["TXT_00235"];
        confirmBtnText.text = Singleton<TextManager>.Instance["TXT_00234"];

        this.modifyAfainNameText = base.transform.FindChildRecursive("").GetComponent<Text>();
        this.contentNameText = base.transform.FindChildRecursive("").GetComponent<Text>();
        this.newNameTextTitle = base.transform.FindChildRecursive("").GetComponent<Text>();

        newNameTextTitle.text = Singleton<TextManager>.Instance["TXT_00110"];
        
        this.confirmBtnnewname.onClick.RemoveAllListeners();
        this.confirmBtnnewname.onClick.AddListener(OnConfirmBtnClick);

        this.cancelBtnnewname.onClick.RemoveAllListeners();
        this.cancelBtnnewname.onClick.AddListener(OnCancelBtnClick);

        this.inputFieldNameNew = base.transform.FindChildRecursive("inputFieldNameNew").GetComponent<InputField>();
    }

    private void Start()
    {
        // Assigned in Start because Awake is where inputFieldNameNew is found.
        inputFieldNameNew.onValidateInput = _OnValidateInput;
    }
    private char _OnValidateInput(string text, int charIndex, char addedChar)
    {
        // Counts the bytes of the text plus the new character: ASCII letters take 1 byte each, so
        // 15 fit, while most CJK characters take 3, so only 5 fit and the sixth is refused.
        if (System.Text.Encoding.UTF8.GetBytes(text + addedChar).Length > Maxlimt)
        {
            // Returning '\0' makes the InputField drop the typed character.
            return '\0';
        }
        return addedChar;
    }

    private void OnConfirmBtnClick()
    {
    }
    private void OnCancelBtnClick()
    {
        this.gameObject.SetActive(false);
    }


}
