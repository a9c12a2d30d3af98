/*
 * On Awake, wires this button to open the sibling AttrTipPanel and the panel's first child Button
 * to close it, fills the panel's tip text from a localized key and starts the panel hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class AttrTipButton : MonoBehaviour
{
    Button tipButton;
    Transform tipPanel;
    Text tipText;
    Text titleText;
    Button tipCloseButton;

    void Awake()
    {
        tipButton = transform.GetComponent<Button>();
        tipButton.onClick.AddListener(delegate()
        {
            tipPanel.gameObject.SetActive(true);
        });
        tipPanel = transform.parent.FindNextLayerChild("AttrTipPanel");
        tipText = tipPanel.FindChildRecursive("AttrTipText").GetComponentInChildren<Text>(true);
        tipText.text = (string)Singleton<TextManager>.Instance["TXT_00280"];
        // Passing true also searches inactive children, so the close button is found even while
        // the panel is hidden.
        tipCloseButton = tipPanel.GetComponentInChildren<Button>(true);
        tipCloseButton.onClick.AddListener(delegate()
        {
            tipPanel.gameObject.SetActive(false);
        });
        titleText = tipPanel.FindChildRecursive("TitleText").GetComponent<Text>();
        tipPanel.gameObject.SetActive(false);
    }
}
