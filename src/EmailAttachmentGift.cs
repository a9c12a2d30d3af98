/*
 * Drives one attachment cell in a mail view, showing a chest, a coin amount, an equipment item or
 * a diamond amount together with its count, grayed and labeled once collected. Awake finds the
 * child widgets by name, so the prefab must contain attachmentImage, boxTex, boxTexGrade and
 * getedText. Only ShowChest enables the icon button, which opens a shared ChestInfoShow2 panel for
 * the stored chest id and level. ShowChest also finds that panel under the scene's Canvas, or
 * creates it there the first time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class EmailAttachmentGift : MonoBehaviour {

    const string COIN_PATH = "UI/Chest/icon_gold_big_________";
    const string DIOMOND_PATH = "UI/Chest/icon_diamond_big";
    private const string CHEST_INFO_SHOW_PANEL = "UIPrefab/ViewComponet/ChestInfoShow2";
    private Image attachmentImage;
    private Text boxText;
    private Text boxTexGrade;
    private Text getedText;
    private Button attachmentButton;
    private ChestInfoShow2 chestInfoShow;
    /// <summary>
    /// Set by ShowChest and read by the button listener when the panel opens.
    /// </summary>
    private uint chestId;
    private int chestLv;


    private void Awake() {
        attachmentImage = transform.FindChildRecursive("attachmentImage", false).GetComponent<Image>();
        boxText = transform.FindChildRecursive("boxTex", false).GetComponent<Text>();
        boxTexGrade = transform.FindChildRecursive("boxTexGrade", false).GetComponent<Text>();
        boxTexGrade.gameObject.SetActive(false);
        attachmentButton = attachmentImage.GetComponent<Button>();
        // Nothing opens until ShowChest has found or created the panel.
        attachmentButton.onClick.AddListener(() => {
            if (chestInfoShow == null) {
                return;
            }
            chestInfoShow.Show(chestId, chestLv);
        });
        getedText = transform.FindChildRecursive("getedText", false).GetComponent<Text>();
        getedText.gameObject.SetActive(false);
        string tmp = Singleton<TextManager>.Instance["TXT_00240"];
        getedText.text = tmp.ToString();
    }

    /// <summary>
    /// Hides the shared detail panel when this cell is disabled, so the panel does not stay open
    /// without its cell.
    /// </summary>
    void OnDisable() {
        if (chestInfoShow != null) {
            chestInfoShow.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Loads the panel prefab through ResourceManager on each access.
    /// </summary>
    private static GameObject chestInfoShowPanelPrefab {
        get {
            return ResourceManager.Instance.Load<GameObject>(CHEST_INFO_SHOW_PANEL);
        }
    }

    public void ShowChest(uint id, int lv, int count, bool geted) {
        if (chestInfoShow == null) {
            // Requires an active object named Canvas. A ChestInfoShow2 already directly under it
            // is reused before a new one is instantiated, so cells share one panel, and a new
            // panel starts hidden until the button is pressed.
            var canvasTransform = GameObject.Find("Canvas").gameObject.transform;
            var transform = canvasTransform.FindNextLayerChild("ChestInfoShow2");
            if (transform != null) {
                chestInfoShow = transform.GetComponent<ChestInfoShow2>();
            }

            if (chestInfoShow == null) {
                chestInfoShow = GameObject.Instantiate(chestInfoShowPanelPrefab).GetComponent<ChestInfoShow2>();
                chestInfoShow.name = "ChestInfoShow2";
                chestInfoShow.transform.SetParent(canvasTransform, false);
                chestInfoShow.gameObject.SetActive(false);
            }
        }

        chestId = id;
        chestLv = lv;
        attachmentButton.interactable = true;

        string iconPath = ChestManager.Instance.getIcon(id);
        boxTexGrade.gameObject.SetActive(true);
        boxTexGrade.text = lv.ToString();
        attachmentImage.sprite = ResourceManager.Instance.Load<Sprite>(iconPath);
        attachmentImage.SetNativeSize();
        // Shrinks the chest icon to a fifth of its native size, so 200×100 becomes 40×20; coin and
        // diamond icons use half instead.
        attachmentImage.rectTransform.sizeDelta = attachmentImage.rectTransform.sizeDelta * 0.2f;
        boxText.text = count.ToString();
        // A collected attachment is grayed out and labeled with the localized TXT_00240 text set
        // in Awake.
        if (geted) {
            attachmentImage.GetComponent<GrayImage>().SetGrayEnable(true);
            getedText.gameObject.SetActive(true);
        }
        else {
            attachmentImage.GetComponent<GrayImage>().SetGrayEnable(false);
        }

    }

    public void ShowCoin(int count, bool geted) {
        // Coin, equipment and diamond cells have no detail panel, so the button is disabled.
        attachmentButton.interactable = false;
        string tmp = Singleton<TextManager>.Instance["TXT_00034"];

        boxText.text = count.ToString();

        if (geted) {
            attachmentImage.GetComponent<GrayImage>().SetGrayEnable(true);
            getedText.gameObject.SetActive(true);
        }
        else {
            attachmentImage.GetComponent<GrayImage>().SetGrayEnable(false);
        }

        attachmentImage.sprite = ResourceManager.Instance.Load<Sprite>(COIN_PATH);
        attachmentImage.SetNativeSize();
        attachmentImage.rectTransform.sizeDelta = attachmentImage.rectTransform.sizeDelta * 0.5f;

    }

    public void ShowEquip(uint id, bool geted, int count) {
        attachmentButton.interactable = false;
        Equipment equip = EquipManager.Instance.GetEquipment(id);

        boxText.text = count.ToString();

        // Unlike the other icons, this sprite is not resized, so the image keeps whatever size it
        // had before.
        attachmentImage.sprite = ResourceManager.Instance.Load<Sprite>(equip.iconPath());
        if (geted) {
            attachmentImage.GetComponent<GrayImage>().SetGrayEnable(true);
            getedText.gameObject.SetActive(true);
        }
        else {
            attachmentImage.GetComponent<GrayImage>().SetGrayEnable(false);
        }
    }


    private void OnScroll(Vector2 arg0) {
    }

    public void ShowDiamond(int count, bool geted) {
        attachmentButton.interactable = false;
        string tmp = Singleton<TextManager>.Instance["TXT_00035"];

        attachmentImage.sprite = ResourceManager.Instance.Load<Sprite>(DIOMOND_PATH);
        attachmentImage.SetNativeSize();
        attachmentImage.rectTransform.sizeDelta = attachmentImage.rectTransform.sizeDelta * 0.5f;

        boxText.text = count.ToString();
        if (geted) {
            attachmentImage.GetComponent<GrayImage>().SetGrayEnable(true);
            getedText.gameObject.SetActive(true);

        }
        else {
            attachmentImage.GetComponent<GrayImage>().SetGrayEnable(false);
        }
    }
}
