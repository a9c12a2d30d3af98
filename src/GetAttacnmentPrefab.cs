/*
 * Fills one attachment cell with a chest, coin, equipment or diamond: a title, an icon and an "X"
 * count label. Each Show method runs Init on its first call, detected by titleText still being
 * null, and then loads the icon sprite through ResourceManager.
 */
using UnityEngine;
using UnityEngine.UI;
using SelveNo;

public class GetAttacnmentPrefab : MonoBehaviour
{
    uint allEmailid;
    public GameObject prefabEmailAttachmentClone;
    GameObject attachmentGift;
    Text boxText1;
    Text LvText;
    GameObject pre;
    EmailAttachment emailAttachment;

    Image attachmentInfoImage;
    Text titleText;
    Image getAttachmentPrefab;

    private const string COIN_PATH = "UI/Chest/icon_gold_big_________";
    private const string DIOMOND_PATH = "UI/Chest/icon_diamond_big";


    /// <summary>
    /// Looks up the cell's widgets by name, turns off the icon's gray effect and hides the level
    /// label, which only ShowChest1 turns back on.
    /// </summary>
    private void Init()
    {
        getAttachmentPrefab = CoordinateSysExt.FindChildRecursive(this.transform, "attachmentImageBox1").GetComponent<Image>();
        boxText1 = CoordinateSysExt.FindChildRecursive(transform, "boxTex1").GetComponent<Text>();
        titleText = CoordinateSysExt.FindChildRecursive(transform, "TitleText").GetComponent<Text>();
        LvText = CoordinateSysExt.FindChildRecursive(transform, "dText").GetComponent<Text>();
        getAttachmentPrefab.GetComponent<GrayImage>().SetGrayEnable(false);
        LvText.gameObject.SetActive(false);
    }
    public void ShowChest1(uint id, int lv, int count, bool geted)
    {
        if (titleText == null)
        {
            Init();
        }
        string iconPath = ChestManager.Instance.getIcon(id);
        titleText.text = ChestManager.Instance.getChestName(id);
        getAttachmentPrefab.sprite = ResourceManager.Instance.Load<Sprite>(iconPath);
        getAttachmentPrefab.SetNativeSize();
        // The icon is set to its native size and then scaled to a quarter, so a 256×256 sprite
        // ends at 64×64.
        getAttachmentPrefab.rectTransform.sizeDelta = getAttachmentPrefab.rectTransform.sizeDelta * 0.25f;
        // For a count of 3 the label reads "X3".
        boxText1.text = "X" + count.ToString();
        LvText.gameObject.SetActive(true);
        LvText.text = lv.ToString();
    }
    public void ShowCoin1(int count, bool geted)
    {
        if (titleText == null)
        {
            Init();
        }
        object coin = Singleton<TextManager>.Instance["TXT_00034"];
        boxText1.text = "X" + count.ToString();
        titleText.text = coin.ToString();
        getAttachmentPrefab.sprite = ResourceManager.Instance.Load<Sprite>(COIN_PATH);
        getAttachmentPrefab.SetNativeSize();
        // Coin and diamond icons are scaled to half their native size.
        getAttachmentPrefab.rectTransform.sizeDelta = getAttachmentPrefab.rectTransform.sizeDelta * 0.5f;
    }
    public void ShowEquip1(uint id, bool geted, int count)
    {
        if (titleText == null)
        {
            Init();
        }
        Equipment equipment = EquipManager.Instance.GetEquipment(id);
        titleText.text = EquipManager.Instance.GetEquipment(id).name;
        boxText1.text = "X" + count.ToString();
        // No native-size step runs here, so the equipment icon keeps whatever size the cell image
        // already had.
        getAttachmentPrefab.sprite = ResourceManager.Instance.Load<Sprite>(equipment.iconPath());
    }
    public void ShowDiamond1(int count, bool geted)
    {
        if (titleText == null)
        {
            Init();
        }
        object diamond = Singleton<TextManager>.Instance["TXT_00035"];
        titleText.text = diamond.ToString();
        getAttachmentPrefab.sprite = ResourceManager.Instance.Load<Sprite>(DIOMOND_PATH);
        getAttachmentPrefab.SetNativeSize();
        getAttachmentPrefab.rectTransform.sizeDelta = getAttachmentPrefab.rectTransform.sizeDelta * 0.5f;
        boxText1.text = "X" + count.ToString();
    }


}
