/*
 * Drives a player equipment and appearance screen with three tabs: home equipment, visiting
 * equipment and base facades. On first use, Init builds one attribute label per attribute, plus a
 * part button and a same-part list for each equipment part and each base facade part, and puts
 * every list under the scroll content. SwitchShow uses the shared show, isShowingHome and
 * isEquipPanel fields to swap the player model, toggle which group of buttons and lists is active,
 * and refresh equipment lists and final attributes. Equipment and facade messages go to the
 * same-part list whose part matches. Scrolling highlights the button of the section in view, and
 * part buttons tween the scroll to their section.
 */
using DG.Tweening;
using Google.Protobuf;
using Helper;
using SelveNo;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class PlayerShowView : ViewComponetBase
{
    public const float lowHeight = 35;
    public const string SHOW_EQUIP_INFO = "VC_ShowEquipInfo";
    public const string EQUIP_PART_BUTTON = "UIPrefab/ViewComponet/VC_EquipPartButton";
    public const string SAME_PART_EQUIP = "UIPrefab/ViewComponet/VC_SamePartEquip";
    public const string FACADE_PART_BUTTON = "UIPrefab/ViewComponet/VC_FacadePartButton";
    public const string SAME_PART_FACADE = "UIPrefab/ViewComponet/VC_SamePartFacade";
    /// <summary>
    /// 属性显示
    /// </summary>
    EquipAttributeShow equipAttrShow;
    /// <summary>
    /// 滑动表
    /// </summary>
    ScrollRect scrollRect;
    /// <summary>
    /// 滑动的内容
    /// </summary>
    Transform content;
    /// <summary>
    /// 装备显示
    /// </summary>
    Transform equipShow;
    /// <summary>
    /// 属性列表
    /// </summary>
    List<VC_Attribute> attrList = new List<VC_Attribute>();
    /// <summary>
    /// 装备部位按钮
    /// </summary>
    List<EquipPartButton> equipPartButtons = new List<EquipPartButton>();
    /// <summary>
    /// 装饰部位按钮
    /// </summary>
    List<FacadePartButton> facadePartButtons = new List<FacadePartButton>();
    /// <summary>
    /// 装备装饰物列表
    /// </summary>
    List<VC_SamePartEquipShow> sameTypeEquips = new List<VC_SamePartEquipShow>();
    /// <summary>
    /// 基础装饰物列表
    /// </summary>
    List<VC_SamePartFacadeShow> sameTypeFacades = new List<VC_SamePartFacadeShow>();
    /// <summary>
    /// 划线图片
    /// </summary>
    RectTransform lineImageTF;
    RectTransform yellowLine;
    Button homeButton;
    Button visitingButton;
    Button baseFacadeButton;
    Text homeText;
    Text visitingText;
    Text baseFacadeText;
    /// <summary>
    /// Text colour of the selected tab: opaque white; unSelectedColor is a blue built from 18, 89
    /// and 157 over 255.
    /// </summary>
    Color selectedColor = new Color(255f / 255f, 255f / 255f, 255f / 255f, 1f);
    Color unSelectedColor = new Color(18f / 255f, 89f / 255f, 157f / 255f, 1f);
    /// <summary>
    /// True on the home and visit tabs and false on the base facade tab; OnScrollChanged uses it to
    /// pick the button group and the first content child to measure.
    /// </summary>
    bool isEquipPanel = true;
    /// <summary>
    /// Current tab as an int ProfilePanelType, or -1 before any tab is chosen; SwitchShow skips
    /// work when asked for the tab already stored here.
    /// </summary>
    private int show = -1;
    private Button closeButton;
    public int currentPart;

    /// <summary>
    /// Tracks which model is loaded, home or visit, so SetModel runs only when the wanted type
    /// differs; the base facade tab leaves it untouched.
    /// </summary>
    bool isShowingHome = true;

    CoinAndDiamondPanel coinAndDiamondPanel;

    Camera camera;
    Vector3 oldCameraPos;
    Vector3 oldCameraRotation;

    Image homeRedTipImage;
    Image visitRedTipImage;

    Image facadeRedTipImage;

    /// <summary>
    /// Guards the one-time build in Init, which can be reached from Intial or from GetEquipIconTF,
    /// whichever runs first.
    /// </summary>
    bool inited;

    /// <summary>
    /// One-time build of the view: caches child components, wires tab and close buttons, and
    /// instantiates attribute labels and every per-part button and list; the facade buttons and
    /// lists start hidden because the home tab shows first.
    /// </summary>
    private void Init()
    {
        // Set before any building so a second entry through Intial or GetEquipIconTF does not
        // instantiate a duplicate set of buttons and lists.
        inited = true;
        camera = CameraManager.Instance.GetCamera(CameraManager.CameraType.Back3DCamera);

        coinAndDiamondPanel = transform.FindChildRecursive("CoinAndDiamondPanel").GetComponent<CoinAndDiamondPanel>();

        closeButton = transform.FindChildRecursive("CloseButton").GetComponent<Button>();
        closeButton.onClick.AddListener(() =>
        {
            Singleton<ViewManager>.Instance.SwitchView(ViewID.MainView);
        });

        equipAttrShow = transform.FindNextLayerChild("Cast").GetComponent<EquipAttributeShow>();
        equipShow = transform.FindChildRecursive("EquipsShow");
        scrollRect = transform.GetComponentInChildren<ScrollRect>();
        scrollRect.onValueChanged.AddListener(OnScrollChanged);

        content = transform.FindChildRecursive("Content");

        Transform switchButtons = transform.FindChildRecursive("SwitchButtons");

        homeButton = switchButtons.FindChildRecursive("HomeButton").GetComponent<Button>();
        homeRedTipImage = homeButton.transform.FindChildRecursive("RedTip").GetComponent<Image>();
        homeText = switchButtons.FindChildRecursive("HomeText").GetComponent<Text>();
        homeButton.onClick.AddListener(() => { SwitchShow(ProfilePanelType.HomeProfilePanel); });
        visitingButton = switchButtons.FindChildRecursive("VisitingButton").GetComponent<Button>();
        visitRedTipImage = visitingButton.transform.FindChildRecursive("RedTip").GetComponent<Image>();
        visitingText = switchButtons.FindChildRecursive("VisitingText").GetComponent<Text>();
        visitingButton.onClick.AddListener(() => { SwitchShow(ProfilePanelType.VisitProfilePanel); });
        baseFacadeButton = switchButtons.FindChildRecursive("BaseFacadeButton").GetComponent<Button>();
        facadeRedTipImage = baseFacadeButton.transform.FindChildRecursive("RedTip").GetComponent<Image>();
        baseFacadeText = switchButtons.FindChildRecursive("BaseFacadeText").GetComponent<Text>();
        baseFacadeButton.onClick.AddListener(() => { SwitchShow(ProfilePanelType.BaseFacadePanel); });

        lineImageTF = transform.FindChildRecursive("LineImage") as RectTransform;
        yellowLine = lineImageTF.FindChildRecursive("LineMaskImage") as RectTransform;

        transform.FindChildRecursive("HomeText").GetComponent<Text>().text = (string)Singleton<TextManager>.Instance["TXT_00124"];
        transform.FindChildRecursive("VisitingText").GetComponent<Text>().text = (string)Singleton<TextManager>.Instance["TXT_00125"];
        transform.FindChildRecursive("BaseFacadeText").GetComponent<Text>().text = (string)Singleton<TextManager>.Instance["TXT_00131"];

        var attrOriginalObj = ResourceManager.Instance.Load<GameObject>("UIPrefab/ViewComponet/VC_Attribute");
        RectTransform attrParent = transform.FindChildRecursive("VC_PlayerAttributes") as RectTransform;
        float attrHeight = attrParent.rect.height;
        var localAttr = EquipManager.Instance.finalAttr;
        // Makes one label for each of the nine labelled attributes; Default_9 is their count
        // (ATTR_COUNT), so no index is skipped and attrList matches the 0..8 loops in SetFinalAttr
        // and OnEquipChange.
        for (int i = 0; i < 9; i++)
        {
            if (i == (int)EquipUpAttr.AttrName.Default_9)
            {
                continue;
            }
            var attr = Instantiate(attrOriginalObj, attrParent);
            RectTransform attrRectTF = attr.GetComponent<RectTransform>();
            var attrLabel = attrRectTF.GetComponent<VC_Attribute>();
            if (attrLabel == null)
            {
                attrLabel = attrRectTF.gameObject.AddComponent<VC_Attribute>();
            }
            attrList.Add(attrLabel);
        }

        RectTransform equipPartLabelsTF = transform.FindChildRecursive("PartButtons") as RectTransform;
        var equipPartLabelOriginalObj = ResourceManager.Instance.Load<GameObject>(EQUIP_PART_BUTTON);
        // Part buttons and same-part lists are created in step, so equipPartButtons[i] and
        // sameTypeEquips[i] both belong to part i; SwitchShow, GetHeight and OnScrollChanged rely
        // on this shared index.
        for (int i = 0; i < EquipPartHelper.COUNT; i++)
        {
            GameObject obj = GameObject.Instantiate(equipPartLabelOriginalObj, equipPartLabelsTF, false);
            EquipPartButton epb = obj.transform.FindChildRecursive("EquipPartIcon").GetComponent<EquipPartButton>();
            equipPartButtons.Add(epb);
            FacadePart type = (FacadePart)i;
            epb.SetParams(equipPartButtons, type, ShowEquip);

            //初始化每个部位上的装备
            GameObject sameTypeOriginalObj = ResourceManager.Instance.Load<GameObject>(SAME_PART_EQUIP);            
            // Instantiated with no parent and then placed under content, so content receives all
            // equipment lists first, in part order, and the facade lists after them;
            // OnScrollChanged reads children by that order.
            VC_SamePartEquipShow sameTypeEquip = GameObject.Instantiate(sameTypeOriginalObj).GetComponent<VC_SamePartEquipShow>();
            EasyLayoutHelper.SetParent(sameTypeEquip.transform, content);
            sameTypeEquips.Add(sameTypeEquip);
        }

        var facadePartButtonOriginalObj = ResourceManager.Instance.Load<GameObject>(FACADE_PART_BUTTON);
        for (int i = 0; i < BaseFacadePartHelper.COUNT; i++)
        {
            GameObject obj = GameObject.Instantiate(facadePartButtonOriginalObj, equipPartLabelsTF, false);
            Transform icon = obj.transform.FindChildRecursive("FacadePartIcon");
            FacadePartButton epb = icon.GetComponent<FacadePartButton>();
            facadePartButtons.Add(epb);
            obj.SetActive(false);
            // Facade parts continue the FacadePart numbering after the equipment parts, so facade
            // i gets value i + EquipPartHelper.COUNT; GetHeight subtracts the same offset to get
            // back to the list index.
            FacadePart type = (FacadePart)(i + EquipPartHelper.COUNT);
            epb.SetParams(facadePartButtons, type, ShowFacade);

            //初始化每个部位上的装备
            var sameTypeOriginalObj = ResourceManager.Instance.Load<GameObject>(SAME_PART_FACADE);
            var sameTypeEquip = GameObject.Instantiate(sameTypeOriginalObj).GetComponent<VC_SamePartFacadeShow>();
            EasyLayoutHelper.SetParent(sameTypeEquip.transform, content);
            sameTypeFacades.Add(sameTypeEquip);
            sameTypeEquip.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Entry point each time the view opens: records whether the equipment guide is still pending,
    /// builds once, scrolls to the jersey section, forces the home tab, closes the attribute
    /// detail, announces the panel opened and refreshes red tips.
    /// </summary>
    public override void Intial(params object[] paras)
    {
        // The pending-guide flag is sent along with the close message in OnLeave and is cleared
        // there.
        if (!Archive.GetEquipGuided())
        {
            isGuiding = true;
        }
        base.Intial();
        if (!inited)
        {
            Init();
        }

        // Resetting to -1 makes the following SwitchShow(Home) run in full even when the view was
        // last left on the home tab, because SwitchShow returns early for a tab it already holds.
        show = -1;
        var viewportHeight = (transform.FindChildRecursive("Viewport") as RectTransform).rect.height;
        // The scrollable range is the content height minus the viewport height, for example 1000 -
        // 400 = 600; a section starting 350 down maps to a normalized y of 1 - 350 / 600 ≈ 0.42,
        // since 1 is the top.
        var contentHeight = (transform.FindChildRecursive("Content") as RectTransform).rect.height - viewportHeight;
        scrollRect.normalizedPosition = new Vector2(0, 1 - GetHeight(FacadePart.JERSEY) / contentHeight);

        SwitchShow(ProfilePanelType.HomeProfilePanel);
        equipAttrShow.Close();

        ClientInnerMsg msg = new ClientInnerMsg(OPCODE_GAME.MsgOpenedEquipPanel);
        Singleton<MessageDispatcher>.Instance.DispatchMessage(msg);
        SetRedTip();
    }

    /// <summary>
    /// Tweens the scroll over 0.3 seconds so the chosen facade part's section sits at the top, with
    /// the same range arithmetic as Intial; part buttons call it through SetParams.
    /// </summary>
    private void ShowFacade(FacadePart part)
    {
        var viewportHeight = (transform.FindChildRecursive("Viewport") as RectTransform).rect.height;
        var contentHeight = (transform.FindChildRecursive("Content") as RectTransform).rect.height - viewportHeight;
        scrollRect.DOVerticalNormalizedPos(1 - GetHeight(part) / contentHeight, 0.3f);
    }

    /// <summary>
    /// Returns the offset from the top of content to a part's section by adding the heights of the
    /// lists before it in its own group. For example, equipment part 2 with lists of 200 and 150
    /// gives 350, and the first part of either group gives 0. The equipment and facade groups are
    /// never active together, so each sum starts from the top of content.
    /// </summary>
    private float GetHeight(FacadePart part)
    {
        var height = 0f;
        var index = 0;
        if ((int)part < EquipPartHelper.COUNT)
        {
            index = (int)part;
            for (int i = 0; i < index; i++)
            {
                height += (sameTypeEquips[i].transform as RectTransform).GetHeightWithChildHaveGrid();
            }
        }
        else
        {
            index = (int)part - EquipPartHelper.COUNT;
            for (int i = 0; i < index; i++)
            {
                height += (sameTypeFacades[i].transform as RectTransform).GetHeightWithChildHaveGrid();
            }
        }
        return height;
    }

    /// <summary>
    /// Tweens the scroll over 0.3 seconds to the chosen equipment part's section; the arithmetic
    /// matches ShowFacade, with GetHeight picking the equipment branch for parts below
    /// EquipPartHelper.COUNT.
    /// </summary>
    private void ShowEquip(FacadePart part)
    {
        var viewportHeight = (transform.FindChildRecursive("Viewport") as RectTransform).rect.height;
        var contentHeight = (transform.FindChildRecursive("Content") as RectTransform).rect.height - viewportHeight;
        scrollRect.DOVerticalNormalizedPos(1 - GetHeight(part) / contentHeight, 0.3f);
    }

    public void ShowEquipAttrInfo(uint id)
    {
        equipAttrShow.ShowEquipInfo(id);
    }

    /// <summary>
    /// Applies a tab. The chosen tab's text turns white and its button image becomes fully opaque,
    /// while the other two turn transparent. The matching button group and same-part lists are
    /// shown and the other group hidden, the tab's data is refreshed, and the content layout is
    /// rebuilt last so list heights match the newly shown sections.
    /// </summary>
    private void SwitchShow(ProfilePanelType show)
    {
        if (this.show == (int)show)
        {
            return;
        }
        this.show = (int)show;

        if (show == ProfilePanelType.HomeProfilePanel)
        {
            isEquipPanel = true;
            // Home and visit use different models, so the model is rebuilt only when coming from
            // visit; a switch between home and base facade keeps the loaded model.
            if (!isShowingHome)
            {
                SetModel(HomeType.Home);
            }
            isShowingHome = true;

            homeText.color = selectedColor;
            var color = homeButton.gameObject.GetComponent<Image>().color;
            homeButton.gameObject.GetComponent<Image>().color = new Color(color.r, color.g, color.b, 1);

            visitingText.color = unSelectedColor;
            color = visitingButton.gameObject.GetComponent<Image>().color;
            visitingButton.gameObject.GetComponent<Image>().color = new Color(color.r, color.g, color.b, 0);
            baseFacadeText.color = unSelectedColor;
            color = baseFacadeButton.gameObject.GetComponent<Image>().color;
            baseFacadeButton.gameObject.GetComponent<Image>().color = new Color(color.r, color.g, color.b, 0);

            // Buttons are told the home type before the lists are refreshed, so both show the home
            // set of equipment.
            for (int i = 0; i < equipPartButtons.Count; i++)
            {
                equipPartButtons[i].SetType(HomeType.Home);
                equipPartButtons[i].transform.parent.gameObject.SetActive(true);
                sameTypeEquips[i].gameObject.SetActive(true);
            }
            for (int i = 0; i < facadePartButtons.Count; i++)
            {
                facadePartButtons[i].transform.parent.gameObject.SetActive(false);
                sameTypeFacades[i].gameObject.SetActive(false);
            }
            //装备按钮切换后更新相应装备状况
            UpdateEquipsInfo(HomeType.Home);
            // Recomputes the final attributes for home equipment and writes all nine labels.
            SetFinalAttr(HomeType.Home);
        }
        else if (show == ProfilePanelType.VisitProfilePanel)
        {
            isEquipPanel = true;

            if (isShowingHome)
            {
                SetModel(HomeType.Visit);
            }

            isShowingHome = false;
            homeText.color = unSelectedColor;
            var color = homeButton.gameObject.GetComponent<Image>().color;
            homeButton.gameObject.GetComponent<Image>().color = new Color(color.r, color.g, color.b, 0);

            visitingText.color = selectedColor;
            color = visitingButton.gameObject.GetComponent<Image>().color;
            visitingButton.gameObject.GetComponent<Image>().color = new Color(color.r, color.g, color.b, 1);
            baseFacadeText.color = unSelectedColor;
            color = baseFacadeButton.gameObject.GetComponent<Image>().color;
            baseFacadeButton.gameObject.GetComponent<Image>().color = new Color(color.r, color.g, color.b, 0);

            for (int i = 0; i < equipPartButtons.Count; i++)
            {
                equipPartButtons[i].SetType(HomeType.Visit);
                equipPartButtons[i].transform.parent.gameObject.SetActive(true);
                sameTypeEquips[i].gameObject.SetActive(true);
            }
            for (int i = 0; i < facadePartButtons.Count; i++)
            {
                facadePartButtons[i].transform.parent.gameObject.SetActive(false);
                sameTypeFacades[i].gameObject.SetActive(false);
            }
            //装备按钮切换后更新相应装备状况
            UpdateEquipsInfo(HomeType.Visit);
            SetFinalAttr(HomeType.Visit);
        }
        else
        {
            // The facade tab keeps whichever model and isShowingHome value the last equipment tab
            // left, and it does not recompute attributes.
            isEquipPanel = false;

            homeText.color = unSelectedColor;
            var color = homeButton.gameObject.GetComponent<Image>().color;
            homeButton.gameObject.GetComponent<Image>().color = new Color(color.r, color.g, color.b, 0);

            visitingText.color = unSelectedColor;
            color = visitingButton.gameObject.GetComponent<Image>().color;
            visitingButton.gameObject.GetComponent<Image>().color = new Color(color.r, color.g, color.b, 0);
            baseFacadeText.color = selectedColor;
            color = baseFacadeButton.gameObject.GetComponent<Image>().color;
            baseFacadeButton.gameObject.GetComponent<Image>().color = new Color(color.r, color.g, color.b, 1);

            for (int i = 0; i < equipPartButtons.Count; i++)
            {
                equipPartButtons[i].transform.parent.gameObject.SetActive(false);
                sameTypeEquips[i].gameObject.SetActive(false);
            }
            for (int i = 0; i < facadePartButtons.Count; i++)
            {
                facadePartButtons[i].transform.parent.gameObject.SetActive(true);
                sameTypeFacades[i].gameObject.SetActive(true);
            }
            // Facade lists are rebuilt from the owned base facades on every switch to this tab,
            // each with its part offset by EquipPartHelper.COUNT.
            for (int i = 0; i < BaseFacadePartHelper.COUNT; i++)
            {
                FacadePart part = (FacadePart)(i + EquipPartHelper.COUNT);
                var facades = EquipManager.Instance.GetOwnedBaseFacades(part);
                sameTypeFacades[i].SetParams(part, facades);
            }
        }
        // Runs after all SetActive changes so the layout measures only the sections now shown.
        EasyLayoutHelper.EasyLayout(content);
    }

    /// <summary>
    /// Builds the player's outfit for the given home type and gender flag, loads it onto the player
    /// model, and restarts a looping idle animation chosen by that same flag.
    /// </summary>
    private void SetModel(HomeType type)
    {
        var cloth = EntityGenerator.Instance.MyPlayer(type, Singleton<DataCenter>.Instance.male, true);
        myPlayer.ChangeModel(cloth);
        if (!Singleton<DataCenter>.Instance.male)
        {
            myPlayer.SetAnimationClip(AnimationId.IdelFemal1, true, -1);
        }
        else
        {
            myPlayer.SetAnimationClip(AnimationId.IdelMale1, true, -1);
        }
    }

    /// <summary>
    /// Refills every equipment list for the given home type. For most parts only equipment of that
    /// type is kept, but parts 4, 5 and 6 list every owned piece of that part, whatever its type.
    /// </summary>
    private void UpdateEquipsInfo(HomeType type)
    {
        for (int i = 0; i < EquipPartHelper.COUNT; i++)
        {
            List<Equipment> eds;
            if (i == 5 || i == 4 || i == 6)
            {
                eds = EquipManager.Instance.equipments.FindAll((o) =>
                {
                    if ((int)o.part == i)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                });
            }
            else
            {
                eds = EquipManager.Instance.equipments.FindAll((o) =>
                {
                    if (o.type == type && (int)o.part == i)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                });
            }
            sameTypeEquips[i].SetParams((FacadePart)i, eds, false);
        }
    }

    /// <summary>
    /// Rebuilds the attribute labels for one home type. FinalAttributes must run first because it
    /// fills finalAttr, which is then read for the current value, the ratio and the display name of
    /// attributes 0 to 8.
    /// </summary>
    private void SetFinalAttr(HomeType type)
    {
        //现在更新为计算最终属性
        EquipManager.Instance.FinalAttributes(type);
        EquipUpAttr localAttr = EquipManager.Instance.finalAttr;

        for (int i = 0; i < 9; i++)
        {
            var name = (EquipUpAttr.AttrName)i;
            attrList[i].SetValue(localAttr.currentAttr(name), localAttr.currentRatio(name), EquipUpAttr.GetString(name));
        }
    }


    /// <summary>
    /// Sends an upgrade to the list holding the equipment's part, then recomputes attributes for
    /// the current equipment tab.
    /// </summary>
    public void UpgradeEquip(uint id)
    {
        FacadePart part = EquipManager.Instance.GetEquipment(id).part;
        var ve = sameTypeEquips.Find((o) => { if (o.part == part) { return true; } else { return false; } });
        ve.Upgrade(id);
        OnEquipChange();
    }

    /// <summary>
    /// The replaced equipment's part selects the list, and attributes are recomputed afterwards.
    /// </summary>
    public void ReplaceEquip(uint sourceId, uint replacedId)
    {
        FacadePart part = EquipManager.Instance.GetEquipment(replacedId).part;
        var ve = sameTypeEquips.Find((o) => { if (o.part == part) { return true; } else { return false; } });
        ve.ReplaceEquip(sourceId, replacedId);
        OnEquipChange();
    }

    /// <summary>
    /// Routes a facade change to the facade list of that facade's part; attributes are not
    /// recomputed, matching the facade tab, which shows none.
    /// </summary>
    public void ReplaceFacace(uint facadeId)
    {
        FacadePart part = EquipManager.Instance.GetBaseFacade(facadeId).part;
        var ve = sameTypeFacades.Find((o) => { if (o.part == part) { return true; } else { return false; } });
        ve.ReplaceFacade(facadeId);
    }

    /// <summary>
    /// A gained fragment refreshes its equipment's list through Upgrade but does not recompute
    /// attributes.
    /// </summary>
    public void GainedItemFrag(uint id)
    {
        FacadePart part = EquipManager.Instance.GetEquipment(id).part;
        var ve = sameTypeEquips.Find((o) => { if (o.part == part) { return true; } else { return false; } });
        ve.Upgrade(id);
    }

    /// <summary>
    /// 滑动条滑动
    /// </summary>
    /// <param name="v"></param>
    private void OnScrollChanged(Vector2 v)
    {
        // Finds the first shown section that still has more than a third of its height in view and
        // moves that part button's line marker to it. Active children are counted, then read
        // starting at index 0 for equipment or EquipPartHelper.COUNT for facades, which relies on
        // the child order set up in Init.
        RectTransform contentRT = content as RectTransform;
        int count = 0;
        for (int i = 0; i < contentRT.childCount; i++)
        {
            if (contentRT.GetChild(i).gameObject.activeSelf)
            {
                count++;
            }
        }

        int start = 0;
        if (!isEquipPanel)
        {
            start = EquipPartHelper.COUNT;
        }
        for (int i = 0; i < count; i++)
        {
            RectTransform rt = contentRT.GetChild(start + i) as RectTransform;
            float currentHeight = rt.rect.height;
            // Visible height is the section height minus the distance between its y and the
            // content's y. For example, height 300 with section y -600 and content y 500 gives 300
            // - 100 = 200, which is above 99, so that button is marked.
            currentHeight -= (Mathf.Abs(Mathf.Abs(rt.anchoredPosition.y) - Mathf.Abs(contentRT.anchoredPosition.y)));
            if (currentHeight > (rt.rect.height * 0.33f))
            {
                if (isEquipPanel)
                {
                    equipPartButtons[i].UpdateLine();
                }
                else
                {
                    facadePartButtons[i].UpdateLine();
                }
                // Stops at the first qualifying section, so only one button is updated for each
                // scroll event.
                break;
            }
        }
    }

    /// <summary>
    /// Set in Intial when the equipment guide has not been completed, sent once in the close
    /// message, and cleared in OnLeave.
    /// </summary>
    bool isGuiding = false;
    /// <summary>
    /// Closing work when the view is left. It announces the close with the guide flag, puts the
    /// home model back if the visit model was loaded, and destroys any VC_EquipGuide object still
    /// attached.
    /// </summary>
    public override void OnLeave()
    {
        base.OnLeave();
        ClientInnerMsg closeMsg = new ClientInnerMsg(OPCODE_GAME.MsgClosedEquipPanel);
        closeMsg.Put("isGuiding", isGuiding);
        // The close message is dispatched after a 0.02 second timer; the guide flag is already
        // stored in the message, so clearing isGuiding below does not change what is sent.
        Timer.Register(0.02f, () =>
        {
            Singleton<MessageDispatcher>.Instance.DispatchMessage(closeMsg);
        });
        isGuiding = false;

        // Leaves the home model loaded, matching the state Intial and SwitchShow expect when the
        // view next opens.
        if (!isShowingHome)
        {
            SetModel(HomeType.Home);
            isShowingHome = true;
        }

        var guide = transform.FindChildRecursive("VC_EquipGuide");
        if (guide != null)
        {
            GameObject.Destroy(guide.gameObject);
        }
    }

    /// <summary>
    /// Routes messages: player data changes go to the currency panel and the attribute detail,
    /// red-tip updates refresh the tips, and equipment, item and facade messages go to the matching
    /// same-part list.
    /// </summary>
    public override void ReciveMessage(IMessage message)
    {
        base.ReciveMessage(message);
        switch (message.OpCode())
        {
            case OPCODE_GAME.MsgMyPlayerDateChanged:
                coinAndDiamondPanel.ReciveMessage(message);
                equipAttrShow.HandleMessage(message);
                break;
            case OPCODE_GAME.MsgRedTipUpdate:
                SetRedTip();
                break;
            case OPCODE_GAME.MsgEquipReplace:
                ClientInnerMsg msg0 = (message as ClientInnerMsg);
                // Ids arrive as int values keyed by the EquipInnerMsg names and are cast to uint
                // before the lookup.
                uint id00 = (uint)msg0.Get<int>(EquipInnerMsg.SourceId.ToString());
                uint id01 = (uint)msg0.Get<int>(EquipInnerMsg.ReplacedId.ToString());
                ReplaceEquip(id00, id01);
                break;
            case OPCODE_GAME.MsgEquipUpgrade:
                ClientInnerMsg msg = (message as ClientInnerMsg);
                UpgradeEquip((uint)msg.Get<int>(EquipInnerMsg.EquipId.ToString()));
                break;
            case OPCODE_GAME.MsgItemGain:
                ClientInnerMsg msg1 = (message as ClientInnerMsg);
                GainedItemFrag((uint)msg1.Get<int>(EquipInnerMsg.ItemId.ToString()));
                break;
            case OPCODE_GAME.MsgFacadeReplace:
                ClientInnerMsg msg2 = (message as ClientInnerMsg);
                ReplaceFacace((uint)msg2.Get<int>(EquipInnerMsg.FacadeId.ToString()));
                break;
        }
    }

    /// <summary>
    /// Recomputes and rewrites the nine attribute labels for the home or visit tab; on the facade
    /// tab, or before any tab is shown, it does nothing.
    /// </summary>
    public void OnEquipChange()
    {
        if (show == (int)ProfilePanelType.HomeProfilePanel)
        {
            EquipManager.Instance.FinalAttributes(HomeType.Home);
            var localAttr = EquipManager.Instance.finalAttr;

            for (int i = 0; i < 9; i++)
            {
                var name = (EquipUpAttr.AttrName)i;
                attrList[i].SetValue(localAttr.currentAttr(name), localAttr.currentRatio(name), EquipUpAttr.GetString(name));
            }
        }
        else if (show == (int)ProfilePanelType.VisitProfilePanel)
        {
            EquipManager.Instance.FinalAttributes(HomeType.Visit);
            var localAttr = EquipManager.Instance.finalAttr;

            for (int i = 0; i < 9; i++)
            {
                var name = (EquipUpAttr.AttrName)i;
                attrList[i].SetValue(localAttr.currentAttr(name), localAttr.currentRatio(name), EquipUpAttr.GetString(name));
            }
        }
    }

    /// <summary>
    /// The three tab red tips are always refreshed; part-button red tips are refreshed only for the
    /// group the current tab shows.
    /// </summary>
    public void SetRedTip()
    {
        homeRedTipImage.gameObject.SetActive(EquipRedTip.Instance.HaveNewEquip(HomeType.Home));
        visitRedTipImage.gameObject.SetActive(EquipRedTip.Instance.HaveNewEquip(HomeType.Visit));
        facadeRedTipImage.gameObject.SetActive(EquipRedTip.Instance.HaveNewFacade()); ;
        // Any show value other than home or visit, including -1 before the first tab, takes the
        // facade branch.
        if (show == (int)ProfilePanelType.HomeProfilePanel || show == (int)ProfilePanelType.VisitProfilePanel)
        {
            for (int i = 0; i < equipPartButtons.Count; i++)
            {
                equipPartButtons[i].RedTip();
            }
        }
        else
        {
            for (int i = 0; i < facadePartButtons.Count; i++)
            {
                facadePartButtons[i].RedTip();
            }
        }
    }

    private static UnityAction abt;
    /// <summary>
    /// Returns the icon transform of an equipment piece from the list for its part; Init runs first
    /// if needed, so the lists exist even if the view has never been opened.
    /// </summary>
    public Transform GetEquipIconTF(uint id)
    {
        if (!inited)
        {
            Init();
        }
        var equip = EquipManager.Instance.GetEquipment(id);
        return sameTypeEquips.Find((o) => { return o.part == equip.part; }).GetEquipIconTF(id);
    }
}
