/*
 * Shows a panel that reports a coin count. Show runs Init on first use, which caches the child
 * Image and Text references, fills the fixed localized labels, hides the tip text and wires the OK
 * button to hide the panel. Show then formats the count into a localized template and brings the
 * panel to the front.
 */
using UnityEngine.UI;
using UnityEngine;
using SelveNo;

public class ADOverPanel : MonoBehaviour
{
    private Image titleImage;
    private Text titleText;
    private Image coinImage;
    private Text coinText;
    private Text tipText;
    private Button okButton;
    private Text okText;

    private void Init()
    {
        titleImage = transform.FindNextLayerChild("TitleImage").GetComponent<Image>();
        titleText = titleImage.transform.GetComponentInChildren<Text>();
        titleText.text = (string)Singleton<TextManager>.Instance["TXT_00174"];
        coinImage = transform.FindChildRecursive("CoinImage").GetComponent<Image>();
        coinImage.SetNativeSize();
        coinText = coinImage.transform.GetComponentInChildren<Text>();
        tipText = transform.FindChildRecursive("TipText").GetComponent<Text>();
        tipText.gameObject.SetActive(false);
        okButton = transform.FindChildRecursive("OKButton").GetComponent<Button>();
        okText = okButton.transform.GetComponentInChildren<Text>();
        okButton.onClick.AddListener(delegate()
            {
                gameObject.SetActive(false);
            });
        okText.text = (string)Singleton<TextManager>.Instance["TXT_00116"];
    }

    public void Show(uint coinCount)
    {
        // coinText stays null until Init has run, so it serves as the first-use flag.
        if (coinText == null)
        {
            Init();
        }
        coinText.text = string.Format((string)Singleton<TextManager>.Instance["TXT_00277"], coinCount);

        gameObject.SetActive(true);
        transform.SetAsLastSibling();
    }
}
