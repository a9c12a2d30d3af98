/*
 * Lists every league level in a scrolling column and marks the player in it, in one of two modes
 * chosen by DataCenter.isSHowLeagueGroup. Intial builds one item per table row, from the highest
 * row down to row 1, and adds each item to gameObjectList and its medal to objList at the same
 * position. With the flag set, the player's own level is highlighted, and OnRenderUpdate scrolls
 * to it once and may show a first-visit prompt behind a mask. With the flag cleared, SetPos
 * scrolls to the previous level and PlayAniOne flies that level's medal to the new level's item.
 * Confirm returns to MainView, and back opens RankingView1 with isShowLeague set.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using SelveNo;
using System.Collections.Generic;
using System;
using System.Data;
using DG.Tweening;

public class VC_WeekLeagueRexultView3 : ViewComponetBase
{
    Button leaguegroupBtn;
    Button confirmBtn;
    Button backBtn;

    GameObject leagueItemObj;
    Transform leagueContent;
    Transform leagueGroup;
    Transform leagueTop;
    Image leagueIcon;
    Text leagueLevelName;
    Transform Identifier;
    Transform madel;
    Text leagueBenefit;
    ScrollRect leagueScrollView;
    GameObject leagueNoItemObj;
    GameObject leagueNoItemObj1;
    Text topTitle;
    Text tipText;
    Text confirmText;
    Image maskImage;

    /// <summary>
    /// These two lists are filled in the same loop, so entry k of each belongs to table row
    /// num-1-k. With 11 rows, position 0 is row 10 and position 9 is row 1.
    /// </summary>
    List<Transform> gameObjectList = new List<Transform>();
    List<Transform> objList = new List<Transform>();
    /// <summary>
    /// Read once when the component is constructed: beforlevel and laterlevel drive the medal
    /// animation, and currentlevel picks the highlighted row.
    /// </summary>
    int beforlevel = Singleton<DataCenter>.Instance.lastLeagueLv;
    int laterlevel = Singleton<DataCenter>.Instance.currentLeagueLv;
    int currentlevel = Singleton<DataCenter>.Instance.playerLeagueLevel;

    public DataSet leagueData;
    const float twinkleTime = 0.25f;
    static string leaguePath = "DataDesign/League";


    /// <summary>
    /// Cached RectTransforms of the content children; the cache is rebuilt whenever the child count
    /// no longer matches.
    /// </summary>
    private List<RectTransform> allRectTransforms;
    public override void Intial(params object[] paras)
    {
        base.Intial(paras);
        backBtn = CoordinateSysExt.FindChildRecursive(transform, "BackBtn").GetComponent<Button>();
        confirmBtn = CoordinateSysExt.FindChildRecursive(transform, "ConfirmBtn").GetComponent<Button>();
        leagueContent = CoordinateSysExt.FindChildRecursive(transform, "LeagueItemContent");
        leagueScrollView = CoordinateSysExt.FindChildRecursive(transform, "LeagueScrollView").GetComponent<ScrollRect>();
        maskImage = CoordinateSysExt.FindChildRecursive(transform, "MaskImage").GetComponent<Image>();
        maskImage.gameObject.SetActive(false);
              
        leagueItemObj = ResourceManager.Instance.Load<GameObject>("UIPrefab/ViewComponet/LeagueItem");
        leagueNoItemObj = ResourceManager.Instance.Load<GameObject>("UIPrefab/ViewComponet/LeagueNoItem");
        topTitle = CoordinateSysExt.FindChildRecursive(transform, "TopTitle").GetComponent<Text>();
        confirmText = CoordinateSysExt.FindChildRecursive(transform, "ConfirmText").GetComponent<Text>();

        confirmText.text = (string)Singleton<TextManager>.Instance["TXT_00173"];
        topTitle.text = (string)Singleton<TextManager>.Instance["TXT_00296"];

        // Runs before the listeners are added, and in result mode starts SetPos, which waits a
        // frame before it touches the scroll view.
        LoadLeagueGroup();

        confirmBtn.onClick.AddListener(() =>
        {
            Singleton<ViewManager>.Instance.SwitchView(ViewID.MainView);
        });

        backBtn.onClick.AddListener(() =>
        {
            Singleton<DataCenter>.Instance.isShowLeague = true;
            Singleton<ViewManager>.Instance.SwitchView(ViewID.RankingView1);
        });
    }
    public void LoadLeagueGroup()
    {
        leagueData = ReadExcel.GameReadExcel(leaguePath);
        int num = leagueData.Tables[0].Rows.Count;
        // Row 0 is never listed, and rows are added in descending order, so the highest level ends
        // up first in the content.
        for (var i = num-1; i >=1; i--)
        {
            GameObject item = GameObject.Instantiate(leagueItemObj) as GameObject;
            item.transform.SetParent(leagueContent);
            item.transform.localScale = Vector3.one;
            item.transform.localPosition = new Vector3(item.transform.position.x, item.transform.position.y, 0);
            // These fields are overwritten on each pass, so after the loop they refer only to the
            // widgets of the last item built, which is row 1.
            leagueIcon = CoordinateSysExt.FindChildRecursive(item.transform, "LeagueIcon").GetComponent<Image>();
            leagueLevelName = CoordinateSysExt.FindChildRecursive(item.transform, "LeagueLevelName").GetComponent<Text>();
            leagueBenefit = CoordinateSysExt.FindChildRecursive(item.transform, "LeagueBenefit").GetComponent<Text>();
            Identifier = CoordinateSysExt.FindChildRecursive(item.transform, "PlayerIdentifier");
            madel = CoordinateSysExt.FindChildRecursive(item.transform, "Madel");
            tipText = CoordinateSysExt.FindChildRecursive(item.transform, "TipText").GetComponent<Text>();
            string heardIcon = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.HeadIcon;
            Identifier.transform.GetComponent<Image>().sprite = Singleton<SpritePool>.Instance.GetSprite("UI/Icons/" + heardIcon);
            madel.gameObject.SetActive(false);
            // Every medal starts hidden, and at most one is turned on below, depending on the
            // mode.
            objList.Add(madel);
            gameObjectList.Add(item.transform);
            string iconName = leagueData.Tables[0].Rows[i][12].ToString().Trim();
            tipText.text = (string)Singleton<TextManager>.Instance["TXT_00297"];
            leagueIcon.sprite = ResourceManager.Instance.Load<Sprite>("UI/LeagueIcon/" + iconName);
            leagueIcon.SetNativeSize();
            leagueIcon.transform.localScale = Vector3.one * 0.5f;
            leagueLevelName.text = (string)Singleton<TextManager>.Instance[leagueData.Tables[0].Rows[i][1].ToString().Trim()];
            // Column 5 is shown as a percentage, so a value of 0.5 becomes "+50%".
            leagueBenefit.text = "+" + (float.Parse(leagueData.Tables[0].Rows[i][5].ToString()) * 100).ToString().Trim() + "%";
            
            // In group mode, the row equal to playerLeagueLevel gets the highlight background and
            // the visible medal. In result mode, the medal is shown on the row of the previous
            // level, ready for PlayAniOne.
            if (Singleton<DataCenter>.Instance.isSHowLeagueGroup)
            {
                if (currentlevel == i)
                {
                    item.GetComponent<Image>().sprite = ResourceManager.Instance.Load<Sprite>("UI/Leaderboard/LeagueHight_001");
                    madel.gameObject.SetActive(true);
                }
            }
            else
            {
                if (beforlevel == i)
                {
                    madel.gameObject.SetActive(true);
                }
            }
        }
        if (!Singleton<DataCenter>.Instance.isSHowLeagueGroup)
        {
            StartCoroutine(SetPos());
        }
    }

    private IEnumerator SetPos()
    {
        // Waits one frame so the newly built items have been laid out before their positions are
        // read.
        yield return null;
        Singleton<DataCenter>.Instance.isShowNotification = true;
        int index = gameObjectList.Count+1 - beforlevel;
        // Scrolls the previous level's item into view. For beforlevel 10 the index is 1, the first
        // child, which holds row 10 when the table has 11 rows.
        leagueScrollView.verticalNormalizedPosition = GetNormalizedPosByPageIndex(11-beforlevel);
        StartCoroutine(PlayAniOne());
    }

    /// <summary>
    /// Maps a 1-based child position to a ScrollRect vertical normalized position that centres that
    /// child in the viewport. An index of 0 means the top and returns 1 without reading the layout.
    /// </summary>
    private float GetNormalizedPosByPageIndex(int index)
    {
        if (index == 0)
        {
            return 1;
        }

        if (allRectTransforms == null || leagueContent.transform.childCount != allRectTransforms.Count)
        {
            allRectTransforms = new List<RectTransform>();

            foreach (Transform child in leagueContent.transform)
            {
                allRectTransforms.Add(child.GetComponent<RectTransform>());
            }
            // Pivots are set to the centre on every call, so anchoredPosition.y is the middle of
            // each child, which the centring formula depends on.
            allRectTransforms.ForEach(r => r.pivot = Vector2.one * 0.5f);
        }
        else
        {
            allRectTransforms.ForEach(r => r.pivot = Vector2.one * 0.5f);
        }

        RectTransform item = allRectTransforms[index - 1];
        float itemPosition = item.anchoredPosition.y;
        float halfViewHeight = leagueScrollView.viewport.rect.height / 2;
        float contentHeigth = leagueContent.GetComponent<RectTransform>().rect.height;
        // For example, a child at y -500 with a viewport 400 high and content 2000 high gives 1 -
        // (500 - 200) / 1600 = 0.8125. The result is not clamped, so items near either end can
        // give values outside 0 to 1.
        float normalizedPos = 1 - (Mathf.Abs(itemPosition) - halfViewHeight) / (contentHeigth - leagueScrollView.viewport.rect.height);
        return normalizedPos;
    }

    bool isLoaded;
    public override void OnRenderUpdate()
    {
        base.OnRenderUpdate();
        // The group-mode setup runs only once per instance, because isLoaded stops it from
        // repeating on later render updates.
        if (Singleton<DataCenter>.Instance.isSHowLeagueGroup && !isLoaded)
        {
            if (Archive.IsFirstEnterLeagueGroup())
            {
                maskImage.gameObject.SetActive(true);
                // The mask stays up until the prompt calls back GUidEnd, and the first-entry flag
                // is written as false both in PlayerPrefs and in DataCenter.
                PromptBox.Show(String.Empty, (string[])Singleton<TextManager>.Instance["TXT_00311"], GUidEnd);
                PlayerPrefs.SetString("isFirstEnterLeagueGroup", "false");
                Singleton<DataCenter>.Instance.isFIrstEnterLeagueGroup = false;
            }
            StartCoroutine(setPos1());
            isLoaded = true;
        }
    }

    public void GUidEnd() {
        maskImage.gameObject.SetActive(false);
    }

    private IEnumerator setPos1()
    {
        yield return null;
        // Turns the level into a 1-based child position and keeps it in range. With 10 items,
        // level 1 gives 10, which is clamped to 8, and level 8 gives 3, which is used as is.
        // Levels 9 and 10 give 2 and 1, so no scroll is applied.
        int index = gameObjectList.Count + 1 - currentlevel;
        if (index >= 3)
        {
            if (index > gameObjectList.Count - 2)
            {
                index = gameObjectList.Count - 2;
                leagueScrollView.verticalNormalizedPosition = GetNormalizedPosByPageIndex(index);
            }
            else
            {
                leagueScrollView.verticalNormalizedPosition = GetNormalizedPosByPageIndex(index);
            }
           
        }
    }

    private IEnumerator PlayAniOne()
    {
        // If the level did not change there is no animation, and the medal stays where
        // LoadLeagueGroup showed it.
        if (beforlevel==laterlevel) { yield break; }
        // 10 - level is the objList position of that level's row when rows 10 down to 1 were
        // built.
        int beforeIndex = 10 - beforlevel;
        int laterIndex = 10 - laterlevel;

        // Scrolling and the confirm button stay locked for the whole sequence (two one-second
        // waits, the one-second move and the final scale), so the items do not scroll away while
        // the medal is moving.
        leagueScrollView.GetComponent<ScrollRect>().vertical = false;
        confirmBtn.enabled = false;
        yield return new WaitForSeconds(1f);
        // Reparenting to the canvas takes the medal out of the scroll content so it can travel
        // across items. When the move completes, it is put back under the parent of the target
        // item's medal.
        objList[beforeIndex].transform.SetParent(ViewComponetBase.canvas.transform);
        objList[beforeIndex].transform.DOScale(1.2f, twinkleTime);
        yield return new WaitForSeconds(1f);
        objList[beforeIndex].transform.DOMove(objList[laterIndex].position, 1f).OnComplete(()=> {
            objList[beforeIndex].transform.DOScale(1, twinkleTime);
            objList[beforeIndex].transform.SetParent(objList[laterIndex].transform.parent);
            confirmBtn.enabled = true;
            leagueScrollView.GetComponent<ScrollRect>().vertical = true;
        });
    }
}
