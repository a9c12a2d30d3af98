/*
 * Plays the equipment upgrade popup. SetParams, called directly or from an MsgEquipUpgrade
 * message, shows the equipment at its previous rank, shrinks the fragment bar to nothing, and
 * after rankTime hands off to ShowNewRank. ShowNewRank writes the new rank and pulses its font
 * size down and back up through two chained timers. It then moves the equipment to its end
 * position and starts ShowAttr, which reveals each non-zero attribute and its gain one row at a
 * time. A tap on the popup can close it only after the tip text starts fading in.
 */
using System.Collections;
using System.Collections.Generic;
using Google.Protobuf;
using SelveNo;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class EquipUpgrade : ViewComponetBase
{
    const string ATTR_PREFAB_PATH = "UIPrefab/ViewComponet/VC_AttributeSingle";
    uint equipId;
    RectTransform fragCountImageRectTF;     // 碎片的背景
    RectTransform maxImageRectTF;           // 同上面的一样，只不过它的size不变，所以用来做fragCountImageRectTF的参考
    RectTransform rankRectTF;
    Image equipIconImage;
    Image rarityImage;          // 稀有度背景
    Text equipNameText;
    Text equipRankText;
    /// <summary>
    /// Seconds for the bar shrink and for the equipment move, while each half of the rank-size
    /// pulse takes half of it.
    /// </summary>
    float rankTime = 1;
    List<VC_Attribute> attrShow = new List<VC_Attribute>();
    int rankTextStartSize;
    int rankTextEndSize;
    /// <summary>
    /// Elapsed time in the current half of the rank pulse, reset to 0 before each half.
    /// </summary>
    float allRankAnimTime = 0;
    Text equipFragCountText;
    /// <summary>
    /// Seconds that each attribute row animates before the next one appears.
    /// </summary>
    float attrTime = 1;
    float fragImageWidth;
    Equipment equip;
    Text partText;            // 部位名
    Transform equipTF;
    Text titleText;
    Transform equipStartPos;
    Transform equipEndPos;
    Transform attrParent;
    GameObject attrPrefab;
    Button closeButton;
    /// <summary>
    /// Guards the close button so that the popup cannot be dismissed mid-animation.
    /// </summary>
    bool playEnd = false;
    Text tipText;
    Color tipTextColor;

    void Awake()
    {
        // Starts hidden, and SetParams activates it.
        gameObject.SetActive(false);
    }
    void Init()
    {
        titleText = transform.FindChildRecursive("TitleText").GetComponent<Text>();
        titleText.text = Singleton<TextManager>.Instance["TXT_00230"];
        tipText = transform.FindChildRecursive("TipText").GetComponent<Text>();
        tipText.text = Singleton<TextManager>.Instance["TXT_00276"];
        tipTextColor = tipText.color;
        equipStartPos = transform.FindChildRecursive("EquipStartPos");
        equipEndPos = transform.FindChildRecursive("EquipEndPos");
        attrParent = transform.FindChildRecursive("AttributesParent");
        attrPrefab = ResourceManager.Instance.Load<GameObject>(ATTR_PREFAB_PATH);
        closeButton = transform.GetComponent<Button>();
        // The popup root's own Button acts as the close area.
        closeButton.onClick.AddListener(() =>
        {
            if (playEnd)
                gameObject.SetActive(false);
        });
        equipTF = transform.FindChildRecursive("Equip");
        fragCountImageRectTF = equipTF.FindChildRecursive("FragCountImage") as RectTransform;
        maxImageRectTF = equipTF.FindChildRecursive("MaxImage") as RectTransform;
        rankRectTF = equipTF.FindChildRecursive("EquipRankText") as RectTransform;
        equipNameText = equipTF.FindChildRecursive("EquipNameText").GetComponent<Text>();
        partText = equipNameText.transform.FindChildRecursive("PartText").GetComponent<Text>();
        equipRankText = rankRectTF.GetComponent<Text>();
        rankTextStartSize = equipRankText.fontSize;
        // The rank text pulses between its authored size and double that size, for example 30 and
        // 60.
        rankTextEndSize = equipRankText.fontSize * 2;
        equipIconImage = equipTF.FindChildRecursive("EquipIconImage").GetComponent<Image>();
        rarityImage = equipTF.FindChildRecursive("TitleImage").GetComponent<Image>();
        // Takes the Text on FragCountText or on its nearest parent that has one, and keeps it
        // hidden.
        equipFragCountText = equipTF.FindChildRecursive("FragCountText").GetComponentInParent<Text>();
        equipFragCountText.gameObject.SetActive(false);
    }

    /// <summary>
    /// 设置要显示的物品信息及数量
    /// </summary>
    public void SetParams(uint id, Equipment equipment = null)
    {
        playEnd = false;
        gameObject.SetActive(true);
        // Init runs on the first call only, detected by equipNameText still being null.
        if (equipNameText == null)
        {
            Init();
        }
        tipText.gameObject.SetActive(false);
        equipId = id;
        equip = equipment;
        // When no equipment is passed in, its data is looked up by id.
        if (equipment == null)
            equip = EquipManager.Instance.GetEquipment(equipId);
        allRankAnimTime = 0;
        SetOldInfo();
    }
    void SetOldInfo()
    {
        var path = equip.iconPath();
        equipIconImage.sprite = ResourceManager.Instance.Load<Sprite>(path);
        for (int i = 0; i < attrShow.Count; i++) { attrShow[i].gameObject.SetActive(false); }
        /// -1可以得到旧的属性 设置稀有度背景的图片
        rarityImage.sprite = ResourceManager.Instance.Load<Sprite>(EquipRarityHelper.GetBGImagePath(equip.rarity));
        if (rarityImage.sprite == null)
        { rarityImage.enabled = false; }
        else
        { rarityImage.enabled = true; }
        // 显示物品名称及部位
        equipNameText.text = equip.name;
        partText.text = EquipPartHelper.GetString(equip.part);
        rankRectTF.gameObject.SetActive(true);
        // The old rank is shown first: for rank 5 this shows 4, and ShowNewRank later writes 5.
        equipRankText.text = (equip.rank - 1).ToString();
        int attrCount = 0;
        float rankFirstMaskTime = 0;
        // The bar starts at MaxImage's width with zero height, then tweens to zero size over
        // rankTime. When that finishes, the hit effect plays at the equipment.
        fragCountImageRectTF.sizeDelta = new Vector2(maxImageRectTF.sizeDelta.x, 0);
        equipTF.position = equipStartPos.position;
        fragCountImageRectTF.DOSizeDelta(Vector2.zero, rankTime).onComplete = () =>
        {
            Effects.Instance.Play(EffectID.juji, equipTF.position, 0.6f);
        };
        // Runs alongside the tween above, with the same rankTime delay.
        Timer.Register(rankTime, ShowNewRank);
    }
    /// <summary>
    /// 星星转动结束后,开始显示狗牙数值
    /// </summary>
    IEnumerator ShowAttr()
    {
        EquipUpAttr attr = EquipManager.Instance.GetAttribute(equip.id);
        EquipUpAttr oldAttr = EquipManager.Instance.GetAttribute(equip.id, equip.rank - 1);
        int attrCount = 0;
        // Walks every attribute slot up to Total and skips zero values, so rows are packed by
        // attrCount rather than by attribute index.
        for (int i = 0; i < (int)EquipUpAttr.AttrName.Total; i++)
        {
            if (attr.currentAttr((EquipUpAttr.AttrName)i) == 0)
                continue;
            // Rows are pooled, and a new prefab is instantiated only when more rows are needed
            // than earlier upgrades created. Rows left over from a larger earlier upgrade stay
            // hidden after SetOldInfo.
            if (attrShow.Count <= attrCount)
                attrShow.Add(Instantiate(attrPrefab, attrParent).GetComponent<VC_Attribute>());
            attrShow[attrCount].gameObject.SetActive(true);
            (attrShow[attrCount].transform as RectTransform).localScale = Vector3.one * 1.5f;
            // The label shows the gain over the previous rank, so a current value of 120 and an
            // old value of 100 give "+20".
            attrShow[attrCount].SetValueFromStart(attr.currentAttr((EquipUpAttr.AttrName)i),
                                                  "+" + (attr.currentAttr((EquipUpAttr.AttrName)i) - oldAttr.currentAttr((EquipUpAttr.AttrName)i))
                                                  , 0, attr.currentRatio((EquipUpAttr.AttrName)i), attrTime, EquipUpAttr.GetString((EquipUpAttr.AttrName)i));
            attrCount++;
            yield return new WaitForSeconds(attrTime);
        }
        tipText.gameObject.SetActive(true);
        // After 0.3 s the popup becomes closable, and the tip fades from transparent to its
        // original colour over 0.6 s.
        Timer.Register(0.3f, () =>
        {
            playEnd = true;
            tipText.color = Color.clear;
            tipTweener = tipText.DOColor(tipTextColor, 0.6f);
        });
    }
    DG.Tweening.Tweener tipTweener;
    private void OnDisable()
    {
        // Stops the tip fade if the popup is hidden before the fade ends.
        if(tipTweener != null)
            tipTweener.Kill();
    }
    public override void ReciveMessage(IMessage message)
    {
        base.ReciveMessage(message);
        switch (message.OpCode())
        {
            case OPCODE_GAME.MsgEquipUpgrade:
                ClientInnerMsg msg = (ClientInnerMsg)message;
                // The id arrives as an int under the EquipId key and is cast to uint.
                uint equipId = (uint)msg.Get<int>(EquipInnerMsg.EquipId.ToString());
                SetParams(equipId);
                break;
        }
    }
    void PlayHitEffect()
    {
        Effects.Instance.Play(EffectID.juji, equipTF.position, 0.6f);
    }
    void ShowNewRank()
    {
        // The new rank is set at double font size, and the first half shrinks it back. With
        // rankTime 1 and sizes going from 60 to 30, after 0.25 s the size is Lerp(60, 30, 0.5) =
        // 45.
        equipRankText.text = equip.rank.ToString();
        equipRankText.fontSize = rankTextEndSize;
        Timer.Register(rankTime / 2, () =>
        {
            // The second half grows the text from the start size to double again, then snaps it
            // back to the start size before the move.
            allRankAnimTime = 0;
            Timer.Register(rankTime / 2, () =>
            {
                equipRankText.fontSize = rankTextStartSize;

                equipTF.DOMove(equipEndPos.position, rankTime).onComplete = () =>
                {
                    // Attributes appear only once the equipment has reached the end position.
                    StartCoroutine(ShowAttr());
                };
            }, null, delta =>
            {
                allRankAnimTime += delta;
                equipRankText.fontSize = (int)Mathf.Lerp(rankTextStartSize, rankTextEndSize, allRankAnimTime / (rankTime / 2));
            });
        }, null, delta =>
        {
            allRankAnimTime += delta;
            equipRankText.fontSize = (int)Mathf.Lerp(rankTextEndSize, rankTextStartSize, allRankAnimTime / (rankTime / 2));
        });
    }
    void MoveEquipToEnd()
    {
        allRankAnimTime = 0;
        Timer.Register(rankTime / 2, () =>
        {
            equipRankText.fontSize = rankTextStartSize;

            equipTF.DOMove(equipEndPos.position, rankTime).onComplete = () =>
            {
                StartCoroutine(ShowAttr());
            };
        }, null, delta =>
        {
            allRankAnimTime += delta;
            equipRankText.fontSize = (int)Mathf.Lerp(rankTextStartSize, rankTextEndSize, allRankAnimTime / (rankTime / 2));
        });
    }
    void ShrinkRankText(float delta)
    {
        allRankAnimTime += delta;
        equipRankText.fontSize = (int)Mathf.Lerp(rankTextEndSize, rankTextStartSize, allRankAnimTime / (rankTime / 2));
    }
}
