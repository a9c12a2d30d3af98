/// <summary>
/// 排行榜页面
/// </summary>
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;
using System.Data;
using SGF;
using SGF.Unity;

/// <summary>
/// Leaderboard view. Intial finds the widgets, wires the buttons and starts Load. Load waits for
/// DataCenter to report a league level, then LoadPlayerMsg builds the rows. Once the view is active
/// and loaded, OnRenderUpdate scrolls to the player's row. It then either plays the rank-change
/// chain (LeagueResultAniOne, then AniSec, then AniThird) or hides the placeholder rows.
/// OnFixedUpdate keeps the remaining-time label current.
/// </summary>
public class VC_League : ViewComponetBase
{

    /// <summary>
    /// Set only at the end of Intial; OnRenderUpdate returns at once until it is true.
    /// </summary>
    public bool isIntial;
    public DataSet leagueData;
    static string leaguePath = "DataDesign/League";
    /// <summary>
    /// Set by LoadPlayerMsg after every row, divider and placeholder exists; OnRenderUpdate waits
    /// for it before reading positions.
    /// </summary>
    public bool isLoaded = false;
    /// <summary>
    /// Holds only the Load coroutine started in Intial, so OnLeave can stop it.
    /// </summary>
    List<Coroutine> coroutineList = new List<Coroutine>();

    /// <summary>
    /// Standings in display order; entry i becomes the i-th player row, and AniThird rebinds rows
    /// to a new list by the same position.
    /// </summary>
    List<LeagueGroupData> playerDataList = new List<LeagueGroupData>();
    /// <summary>
    /// Player rows in creation order. The animation code reads it as playerList[rank - 1], which
    /// assumes rank r sits at index r - 1.
    /// </summary>
    List<GameObject> playerList = new List<GameObject>();
    /// <summary>
    /// Ranks copied from DataCenter in Load. A value of 0 in either one makes OnRenderUpdate skip
    /// the animation.
    /// </summary>
    int beforeRankNum;
    int laterRankNum;
    /// <summary>
    /// Seconds per step: the duration of the scale-up in LeagueResultAniOne and the scroll time per
    /// rank moved. For example, moving 8 ranks scrolls for 8 * 0.125 = 1 s.
    /// </summary>
    float time = 0.125f;
    float endPos = -1;

    /// <summary>
    /// Rebuilt on every call of GetNormalizedPosByPageIndex from the content's current children.
    /// </summary>
    List<RectTransform> allRectTransforms;

    /// <summary>
    /// Makes OnRenderUpdate's one-time setup run once per instance.
    /// </summary>
    bool isSetPos = false;

    /// <summary>
    /// LoadPlayerMsg assigns each placeholder here, but LeagueResultAniOne replaces it with a fresh
    /// gap row; AniSec opens that gap and AniThird destroys it.
    /// </summary>
    GameObject obj;
    /// <summary>
    /// Placeholders that pad the list to 100 rows. They stay visible only on the animation path.
    /// </summary>
    List<GameObject> nullElementList = new List<GameObject>();

    /// <summary>
    /// Set when the new rank is the last row. LeagueResultAniSec then scrolls to the gap instead of
    /// growing it.
    /// </summary>
    bool isLastElement = false;

    /// <summary>
    /// Band of the row being built. It starts at QZUp, becomes QZ at the promotion boundary and
    /// QZDown at the relegation boundary, and later rows keep the last band.
    /// </summary>
    QualificationZoneType QZType;

    GameObject leaguePlayerItem;
    GameObject leagueNoPlayerItem;

    GameObject QualificationZoneUp;
    GameObject QualificationZoneDown;

    RectTransform leaguePlayerContent;
    ScrollRect leagueScrollView;
    Text leagueNameText;
    Image playerItemBg;

    Text rank;
    Image headSclpture;
    Text playerName;
    Image countryImage;
    Text clubName;
    Text fansNum;
    Image rewardImage;

    Image identifireImage;

    /// <summary>
    /// QZUp rows get the promotion background, QZ rows the keep background, and QZDown rows the
    /// relegation background with white text.
    /// </summary>
    enum QualificationZoneType
    {
        QZUp,
        QZDown,
        QZ,
    }
    Transform leagueObj;
    Button leagueGroupBtn;
    Text remainTime;
    Text viewGroupText;

    Transform weekLeagueResultView2;
    Text resultText;
    Text leagueLevelText;
    Image leagueImg;

    Button joinConfirmButton;

    Image maskImage;

    Text rankText;
    Text playerText;
    Text countryText;
    Text clubText;
    Text fansText;
    Text rewardText;

    /// <summary>
    /// Callback of the prompt opened by the join button; removes the mask shown on first entry.
    /// </summary>
    public void GUidEnd()
    {
        maskImage.gameObject.SetActive(false);
    }
    /// <summary>
    /// Each widget is looked up by child name before its first use, and the Load coroutine is
    /// started only after all lookups and listeners are set up.
    /// </summary>
    public override void Intial(params object[] paras)
    {
        base.Intial(paras);

        //文本控件初始化
        rankText = CoordinateSysExt.FindChildRecursive(transform, "RankText").GetComponent<Text>();
        playerText = CoordinateSysExt.FindChildRecursive(transform, "PlayerText").GetComponent<Text>();
        countryText = CoordinateSysExt.FindChildRecursive(transform, "CountryText").GetComponent<Text>();
        clubText = CoordinateSysExt.FindChildRecursive(transform, "ClubText").GetComponent<Text>();
        fansText = CoordinateSysExt.FindChildRecursive(transform, "FansText").GetComponent<Text>();
        rewardText = CoordinateSysExt.FindChildRecursive(transform, "RewadText").GetComponent<Text>();

        ///文本控件赋值
        rankText.text = TextManager.Instance["TXT_00303"];
        playerText.text = TextManager.Instance["TXT_00317"];
        countryText.text = TextManager.Instance["TXT_00318"];
        clubText.text = TextManager.Instance["TXT_00319"];
        fansText.text = TextManager.Instance["TXT_00320"];
        rewardText.text = TextManager.Instance["TXT_00321"];

        // The content is searched under the scroll view, so a same-named object elsewhere in the
        // view is not picked up.
        leagueScrollView = CoordinateSysExt.FindChildRecursive(transform, "LeagueScrollView").GetComponent<ScrollRect>();
        leaguePlayerContent = CoordinateSysExt.FindChildRecursive(leagueScrollView.transform, "LeaguePlayerContent").GetComponent<RectTransform>();
        leagueGroupBtn = CoordinateSysExt.FindChildRecursive(transform, "GroupBtn").GetComponent<Button>();

        // Row and divider prefabs are loaded once here and instantiated per row in LoadPlayerMsg.
        leaguePlayerItem = ResourceManager.Instance.Load<GameObject>("UIPrefab/ViewComponet/LeaguePlayerItem");
        leagueNoPlayerItem = ResourceManager.Instance.Load<GameObject>("UIPrefab/ViewComponet/LeagueNoPlayerItem");

        leagueObj = CoordinateSysExt.FindChildRecursive(transform, "VC_League");

        leagueNameText = CoordinateSysExt.FindChildRecursive(transform, "LeagueNameText").GetComponent<Text>();


        QualificationZoneUp = ResourceManager.Instance.Load<GameObject>("UIPrefab/ViewComponet/QualificationZoneUp");
        QualificationZoneDown = ResourceManager.Instance.Load<GameObject>("UIPrefab/ViewComponet/QualificationZoneDown");

        weekLeagueResultView2 = CoordinateSysExt.FindChildRecursive(transform, "WeekLeagueResultView2");
        resultText = CoordinateSysExt.FindChildRecursive(transform, "ResultText").GetComponent<Text>();
        leagueLevelText = CoordinateSysExt.FindChildRecursive(transform, "LeagueLevelText").GetComponent<Text>();
        leagueImg = CoordinateSysExt.FindChildRecursive(transform, "LeagueImg").GetComponent<Image>();


        resultText.text = TextManager.Instance["TXT_00306"];
        leagueLevelText.text = TextManager.Instance["TXT_00309"] + " " + TextManager.Instance["TXT_00266"];
        leagueImg.sprite = ResourceManager.Instance.Load<Sprite>("UI/LeagueIcon/icon_league01");
        joinConfirmButton = CoordinateSysExt.FindChildRecursive(transform, "JoinConfirmButton").GetComponent<Button>();

        // The result panel and join button are hidden by default and shown below only on the first
        // entry.
        weekLeagueResultView2.gameObject.SetActive(false);
        joinConfirmButton.gameObject.SetActive(false);
        joinConfirmButton.enabled = false;


        maskImage = CoordinateSysExt.FindChildRecursive(transform, "MaskImage").GetComponent<Image>();
        maskImage.gameObject.SetActive(false);

        // Joining hides the panel and button, then shows a prompt whose close callback GUidEnd
        // hides the mask.
        joinConfirmButton.onClick.AddListener(() =>
        {
            weekLeagueResultView2.gameObject.SetActive(false);
            joinConfirmButton.gameObject.SetActive(false);
            joinConfirmButton.enabled = false;

            PromptBox.Show(string.Empty, TextManager.Instance["TXT_00310"], GUidEnd);
        });

        // On the first entry the mask, panel and button are shown. The flag is cleared both in
        // PlayerPrefs and in DataCenter, so the panel appears only once.
        if (Archive.IsFirstEnterLeague())
        {
            maskImage.gameObject.SetActive(true);
            weekLeagueResultView2.gameObject.SetActive(true);
            joinConfirmButton.gameObject.SetActive(true);
            joinConfirmButton.enabled = true;



            PlayerPrefs.SetString("isFirstEnterLeague", "false");
            Singleton<DataCenter>.Instance.isFirstEnterLeague = false;
      
        }

        viewGroupText = CoordinateSysExt.FindChildRecursive(transform, "ViewGroupText").GetComponent<Text>();
        viewGroupText.text = TextManager.Instance["TXT_00295"];

        remainTime = CoordinateSysExt.FindChildRecursive(transform, "RemainTime").GetComponent<Text>();

        // Sets DataCenter.isSHowLeagueGroup before switching to WeekLeagueResultView4.
        leagueGroupBtn.onClick.AddListener(() =>
        {
            Singleton<DataCenter>.Instance.isSHowLeagueGroup = true;
            Singleton<ViewManager>.Instance.SwitchView(ViewID.WeekLeagueResultView4);
        });

        // Started through MonoHelper and tracked so OnLeave can stop it.
        Coroutine temp = MonoHelper.StartCoroutine(Load());
        coroutineList.Add(temp);

        isIntial = true;
    }


    /// <summary>
    /// Checks each frame until playerLeagueLevel is non-zero. Only then does it read both ranks and
    /// build the list for that level.
    /// </summary>
    IEnumerator Load()
    {
        yield return new WaitUntil(() => Singleton<DataCenter>.Instance.playerLeagueLevel != 0);
        beforeRankNum = Singleton<DataCenter>.Instance.playerRank;
        laterRankNum = Singleton<DataCenter>.Instance.playerLaterRank;

        LoadPlayerMsg(Singleton<DataCenter>.Instance.playerLeagueLevel);
    }


    /// <summary>
    /// Builds the list. For each index i it scans the league table for leagueID; when i reaches
    /// upPos or maxPlayer - downPos, it inserts a divider before row i and switches the band.
    /// Example: upPos 3, downPos 2, maxPlayer 10 gives rows 0-2 promotion, a divider, rows 3-7
    /// keep, a divider, and rows 8-9 relegation.
    /// </summary>
    public void LoadPlayerMsg(int leagueID)
    {

        // While the rank-placed animation is pending, rows show the old standings;
        // LeagueResultAniThird later rebinds them to leagueGroupDataList.
        if (Singleton<DataCenter>.Instance.isPlayRankPlacedAni)
        {
            playerDataList = Singleton<DataCenter>.Instance.oldLeagueGroupDataList;
        }
        else
        {
            playerDataList = Singleton<DataCenter>.Instance.leagueGroupDataList;
        }

        QZType = QualificationZoneType.QZUp;
        for (int i = 0; i < playerDataList.Count; i++)
        {

            // Table row 0 is skipped. Column 0 is the id, 1 the name text key, 2 the max players,
            // 3 upPos and 4 downPos; int.Parse throws if a cell is not a number.
            leagueData = ReadExcel.GameReadExcel(leaguePath);
            for (int j = 1; j < leagueData.Tables[0].Rows.Count; j++)
            {
                int id = int.Parse(leagueData.Tables[0].Rows[j][0].ToString());
                int upPos = int.Parse(leagueData.Tables[0].Rows[j][3].ToString());
                int downPos = int.Parse(leagueData.Tables[0].Rows[j][4].ToString());
                int maxPlayer = int.Parse(leagueData.Tables[0].Rows[j][2].ToString());


                if (leagueID == id)
                {
                    leagueNameText.text = TextManager.Instance[leagueData.Tables[0].Rows[j][1].ToString()];
                    // The upPos test runs first, so when upPos equals maxPlayer - downPos only the
                    // promotion divider is added at that row. With upPos 0 no divider is made, but
                    // the band becomes QZ before row 0, so no row gets the promotion background.
                    if (i == upPos)
                    {
                        if (upPos != 0)
                        {
                            GameObject zoneUp = Instantiate(QualificationZoneUp);

                            zoneUp.transform.SetParent(leaguePlayerContent);
                            zoneUp.transform.localScale = Vector3.one;

                            Text zoneUpText = CoordinateSysExt.FindChildRecursive(zoneUp.transform, "QZUpText").GetComponent<Text>();
                         
                            zoneUpText.text = TextManager.Instance["TXT_00312"];


                        }

                        QZType = QualificationZoneType.QZ;
                    }
                    else if (i == maxPlayer - downPos)
                    {
                        // With downPos 0 no relegation divider is made, though the band still
                        // switches if i ever reaches maxPlayer.
                        if (downPos != 0)
                        {

                            GameObject zoneDown = Instantiate(QualificationZoneDown);
                            zoneDown.transform.SetParent(leaguePlayerContent);
                            zoneDown.transform.localScale = Vector3.one;
                            Text zoneDownText = CoordinateSysExt.FindChildRecursive(zoneDown.transform, "QZDownText").GetComponent<Text>();
                          
                            zoneDownText.text = TextManager.Instance["TXT_00313"];


                        }
                        QZType = QualificationZoneType.QZDown;
                    }


                }






            }





            // The row is instantiated after any divider for index i, so the divider sits directly
            // above it.
            GameObject leaguePlayerItemInObj = Instantiate(leaguePlayerItem);






            leaguePlayerItemInObj.transform.SetParent(leaguePlayerContent);
            leaguePlayerItemInObj.transform.localScale = Vector3.one;



            leaguePlayerItemInObj.transform.localPosition = new Vector3(leaguePlayerItemInObj.transform.position.x, leaguePlayerItemInObj.transform.position.y, 0);
            // The "LeaguePlayerItem" prefix lets LeagueResultAniThird pick out player rows from
            // the dividers and placeholders.
            leaguePlayerItemInObj.gameObject.name = "LeaguePlayerItem" + (i + 1);

            // The background Image is looked up under the row's new name.
            playerItemBg = CoordinateSysExt.FindChildRecursive(leaguePlayerItemInObj.transform, "LeaguePlayerItem" + (i + 1)).GetComponent<Image>();


            rank = CoordinateSysExt.FindChildRecursive(leaguePlayerItemInObj.transform, "Rank").GetComponent<Text>();
            headSclpture = CoordinateSysExt.FindChildRecursive(leaguePlayerItemInObj.transform, "HeadSclpture").GetComponent<Image>();
            playerName = CoordinateSysExt.FindChildRecursive(leaguePlayerItemInObj.transform, "PlayerName").GetComponent<Text>();
            countryImage = CoordinateSysExt.FindChildRecursive(leaguePlayerItemInObj.transform, "CountryImage").GetComponent<Image>();
            clubName = CoordinateSysExt.FindChildRecursive(leaguePlayerItemInObj.transform, "ClubName").GetComponent<Text>();
            fansNum = CoordinateSysExt.FindChildRecursive(leaguePlayerItemInObj.transform, "FansNum").GetComponent<Text>();
            rewardImage = CoordinateSysExt.FindChildRecursive(leaguePlayerItemInObj.transform, "RewardImg").GetComponent<Image>();

            identifireImage = CoordinateSysExt.FindChildRecursive(leaguePlayerItemInObj.transform, "IdentifireImage").GetComponent<Image>();
            identifireImage.gameObject.SetActive(false);

            // The rank text is parsed back to an int below for the reward lookup.
            rank.text = playerDataList[i].rank.ToString();
            headSclpture.sprite = Singleton<SpritePool>.Instance.GetSprite( "UI/Icons/" + playerDataList[i].head_icon);

            string country = CountryInfo.Instance().GetCountry(playerDataList[i].nation);

            // A nation that CountryInfo cannot map gives null and falls back to the "other" flag.
            if (country == null)
            {
                countryImage.sprite = Singleton<SpritePool>.Instance.GetSprite("UI/Common/Country/other");
            }
            else
            {
                countryImage.sprite = Singleton<SpritePool>.Instance.GetSprite("UI/Common/Country/" + country);
            }

            fansNum.text = playerDataList[i].fans.ToString();
            playerName.text = playerDataList[i].nickname;

            // The promotion background is the default and is overridden below for the QZ and
            // QZDown bands.
            Sprite playerItemBg1 = Singleton<SpritePool>.Instance.GetSprite("UI/Leaderboard/Board_LeaderboardPromotion");
            playerItemBg.sprite = playerItemBg1;

            int rankNum = int.Parse(rank.text);
            // The reward is looked up by playerLeagueLevel and this row's rank; an id of 0 hides
            // the reward icon.
            uint rewardId = Singleton<DataCenter>.Instance.GetRewardId(Singleton<DataCenter>.Instance.playerLeagueLevel, rankNum);

            if (rewardId == 0) rewardImage.gameObject.SetActive(false);
            else rewardImage.sprite = Singleton<SpritePool>.Instance.GetSprite(ChestManager.Instance.getIcon(rewardId));






            playerList.Add(leaguePlayerItemInObj);

            if (QZType == QualificationZoneType.QZ)
            {
                Sprite playerItemBg2 = Singleton<SpritePool>.Instance.GetSprite("UI/Leaderboard/Board_LeaderboardKeep");
                playerItemBg.sprite = playerItemBg2;
                Color32 org = new Color(95 / 255.0f, 185 / 255.0f, 119 / 255.0f, 225 / 255.0f);
                clubName.color = org;
            }
            else if (QZType == QualificationZoneType.QZDown)
            {
                Sprite playerItemBg3 = Singleton<SpritePool>.Instance.GetSprite("UI/Leaderboard/Board_LeaderboardRelegation");
                playerItemBg.sprite = playerItemBg3;
                rank.color = Color.white;
                playerName.color = Color.white;
                clubName.color = Color.white;
                fansNum.color = Color.white;
            }

            // Marks the player's own row by matching the pre-result rank.
            if (playerDataList[i].rank == beforeRankNum)
            {
                identifireImage.gameObject.SetActive(true);
                rank.color = Color.white;
            }




        }
        // If the group has no more than upPos members, the loop never reached i == upPos. The
        // promotion divider is then appended after the last row; for example, upPos 3 with 3
        // members adds it here.
        for (int z = 0; z < Singleton<DataCenter>.Instance.leagueInfoList.Count; z++)
        {

            if (Singleton<DataCenter>.Instance.leagueInfoList[z].leagueLevel == leagueID && playerList.Count <= Singleton<DataCenter>.Instance.leagueInfoList[z].upPos)
            {
                GameObject zoneUp = Instantiate(QualificationZoneUp);

                zoneUp.transform.SetParent(leaguePlayerContent);
                zoneUp.transform.localScale = Vector3.one;

                Text zoneUpText = CoordinateSysExt.FindChildRecursive(zoneUp.transform, "QZUpText").GetComponent<Text>();
                zoneUpText.text = TextManager.Instance["TXT_00312"];

            }
        }

        // Pads the list to 100 rows. For example, 30 members add 70 placeholders.
        if (playerDataList.Count < 100)
        {
            for (int i = playerDataList.Count; i < 100; i++)
            {
                obj = Instantiate(leagueNoPlayerItem);
                obj.transform.SetParent(leaguePlayerContent);
                obj.transform.localScale = Vector3.one;


                obj.transform.localPosition = new Vector3(obj.transform.localPosition.x, obj.transform.localPosition.y, 0);
                nullElementList.Add(obj);
            }
        }
        isLoaded = true;
    }
    /// <summary>
    /// index is 1-based and counts every child of the content, dividers and placeholders included.
    /// All pivots are centred so anchoredPosition gives centres. With content 2000, viewport 600
    /// and target y -900, the result is 1 - (900 - 300) / 1400 ≈ 0.571. The value is not clamped to
    /// 0..1.
    /// </summary>
    float GetNormalizedPosByPageIndex(int index)
    {
        allRectTransforms = new List<RectTransform>();

        foreach (Transform t in leaguePlayerContent.transform)
        {

            allRectTransforms.Add(t.GetComponent<RectTransform>());
        }
        allRectTransforms.ForEach(r =>
        {
            r.pivot = Vector2.one * 0.5f;
        });
        RectTransform target = allRectTransforms[index - 1];
        float targetPosY = target.anchoredPosition.y;
        float halfViewPortHeight = leagueScrollView.viewport.rect.height / 2;
        float contentSize = leaguePlayerContent.rect.height;
        float normlizedPos = 1 - (Mathf.Abs(targetPosY) - halfViewPortHeight) / (contentSize - leagueScrollView.viewport.rect.height);
        return normlizedPos;
    }
    public override void OnRenderUpdate()
    {
        if (!isIntial)
        {
            return;
        }

        // Runs once, when the view is visible and LoadPlayerMsg has finished.
        if (leagueObj.gameObject.activeInHierarchy && !isSetPos && isLoaded)
        {

            StartCoroutine(SetPosMid());
            if (Singleton<DataCenter>.Instance.isPlayRankPlacedAni)
            {
                // A zero rank means there is no result to show, so the view returns to the main
                // view after one second.
                if (laterRankNum == 0 || beforeRankNum == 0)
                {
                    StartCoroutine(CancleResult());

                }
                else
                {
                    // Unrestricted movement is restored to Elastic at the end of
                    // LeagueResultAniThird. The flag is cleared so the animation plays only once.
                    leagueScrollView.transform.GetComponent<ScrollRect>().movementType = ScrollRect.MovementType.Unrestricted;
                    StartCoroutine(LeagueResultAniOne());
                    Singleton<DataCenter>.Instance.isPlayRankPlacedAni = false;
                }

            }
            else
            {
                // Without the animation the placeholders are hidden, leaving only real rows and
                // dividers.
                nullElementList.ForEach(s =>
                {
                    s.gameObject.SetActive(false);
                });

            }



            isSetPos = true;
        }

    }
    /// <summary>
    /// Formats leagueRemainTime in seconds. For example, 93780 s is 1 day, 2 h and 3 min, and takes
    /// the third branch. With no days only hours and minutes are shown; with days and zero minutes
    /// only days and hours are shown. Seconds are never shown.
    /// </summary>
    public override void OnFixedUpdate(uint deltaTime)
    {
        base.OnFixedUpdate(deltaTime);

        // Looked up again here if the reference is null.
        if (remainTime == null)
        {
            remainTime = CoordinateSysExt.FindChildRecursive(transform, "RemainTime").GetComponent<Text>();
        }


        if (Singleton<DataCenter>.Instance.leagueRemainTime >0)
        {

            System.TimeSpan span = System.TimeSpan.FromSeconds(Singleton<DataCenter>.Instance.leagueRemainTime);
            float days = span.Days;
            float hours = span.Hours;
            float minutes = span.Minutes;

            string timeRadter1 = TextManager.Instance["TXT_00294"];
            string timeRadter2 = TextManager.Instance["TXT_00298"];
            string timeRadter3 = TextManager.Instance["TXT_00299"];
            string timeRadter4 = TextManager.Instance["TXT_00300"];

            if ((int)days == 0)
            {
                remainTime.text = timeRadter1 + ((int)hours).ToString().PadLeft(2, '0') + timeRadter3 + ((int)minutes).ToString().PadLeft(2, '0') + timeRadter4;
            }
            else if ((int)minutes == 0)
            {
                remainTime.text = timeRadter1 + ((int)days).ToString().PadLeft(2, '0') + timeRadter2 + ((int)hours).ToString().PadLeft(2, '0') + timeRadter3;
            }
            else
                remainTime.text = timeRadter1 + ((int)days).ToString().PadLeft(2, '0') + timeRadter2 + ((int)hours).ToString().PadLeft(2, '0') + timeRadter3 + ((int)minutes).ToString().PadLeft(2, '0') + timeRadter4;
        }
        else
        {
            // Zero or negative remaining time replaces the label with blank text.
            remainTime.text ="  ";
        }
    }

    /// <summary>
    /// Waits one frame, then reads the player row's sibling index, which counts dividers, and
    /// passes it as a 1-based index. beforeRankNum must lie between 1 and playerList.Count.
    /// </summary>
    IEnumerator SetPosMid()
    {
        yield return null;



        int index = playerList[beforeRankNum - 1].transform.GetSiblingIndex();
        if (Singleton<DataCenter>.Instance.isShowLeagueRankMsg)
        {

            // When the rank message flag is set and the list has at most 5 rows or the player
            // ranks in the top 3, the flag is cleared and the view is not scrolled.
            if (playerList.Count <= 5 || beforeRankNum <= 3 )
            {

                Singleton<DataCenter>.Instance.isShowLeagueRankMsg = false;
                yield break;
            }

        }
        leagueScrollView.verticalNormalizedPosition = GetNormalizedPosByPageIndex(index + 1);


    }
    /// <summary>
    /// index1 is where the gap row goes, found before the player row leaves the content. Moving
    /// down puts the gap after the row now at the later rank; moving up puts it before that row.
    /// index2 is the 1-based scroll target: index1 + 1 going down, index1 + 2 going up, index1 - 1
    /// for the last row.
    /// </summary>
    IEnumerator LeagueResultAniOne()
    {
        obj = Instantiate(leagueNoPlayerItem);
        int index2;
        int index1;


        if (laterRankNum > beforeRankNum)
        {
            index1 = playerList[laterRankNum - 1].transform.GetSiblingIndex() + 1;
            if (laterRankNum == playerList.Count)
            {


                isLastElement = true;
                index2 = index1 - 1;
            }
            else
            {
                index2 = index1 + 1;
            }


        }
        else
        {
            index1 = playerList[laterRankNum - 1].transform.GetSiblingIndex();
            index2 = index1 + 2;


        }

        // After a 0.4 s pause, the player's row is enlarged to 1.1 by 1.2 over time seconds.
        yield return new WaitForSeconds(0.4f);





        playerList[beforeRankNum - 1].transform.DOScaleX(1.1f, time);
        playerList[beforeRankNum - 1].transform.DOScaleY(1.2f, time);


        obj.transform.SetParent(leaguePlayerContent);
        obj.transform.localScale = Vector3.one;

        obj.transform.localPosition = new Vector3(obj.transform.localPosition.x, obj.transform.localPosition.y, 0);

        // Except for the first or last place, the gap starts inactive with zero size so it can be
        // grown later. In those two cases it keeps its full size at once.
        if (!isLastElement && laterRankNum != 1)
        {
            obj.gameObject.SetActive(false);



            obj.transform.localScale = Vector3.zero;
            obj.transform.GetComponent<RectTransform>().sizeDelta = Vector3.zero;
        }



   


        // The gap is placed before the player row is moved out, so index1 refers to sibling
        // positions that still include the player row.
        obj.transform.SetSiblingIndex(index1);



        // Reparenting removes the row from the content, so it stays in place while the list
        // scrolls under it.
        playerList[beforeRankNum - 1].transform.parent = canvas.transform;


        yield return new WaitForSeconds(0.5f);
        endPos = GetNormalizedPosByPageIndex(index2);




        // The scroll time grows with the rank distance; its completion starts LeagueResultAniSec.
        leagueScrollView
            .DOVerticalNormalizedPos(endPos,
            Mathf.Abs(laterRankNum - beforeRankNum) * time
            , false)
            
        .OnComplete(() => StartCoroutine(LeagueResultAniSec()));




    }

    /// <summary>
    /// Re-enables vertical scrolling and activates the gap. After one frame it takes the first
    /// content child's sizeDelta as the full row size. Each of the three branches ends by starting
    /// LeagueResultAniThird.
    /// </summary>
    IEnumerator LeagueResultAniSec()
    {
        leagueScrollView.GetComponent<ScrollRect>().vertical = true;
        yield return new WaitForSeconds(0.2f);


        obj.gameObject.SetActive(true);
        yield return null;
        Vector2 endSize = leaguePlayerContent.GetChild(0).transform.GetComponent<RectTransform>().sizeDelta;


        int index = obj.transform.GetSiblingIndex();

        if (isLastElement)
        {
            leagueScrollView
            .DOVerticalNormalizedPos(GetNormalizedPosByPageIndex(index + 1), 1.2f
            , false)
                .OnComplete(() => StartCoroutine(LeagueResultAniThird()));
        }
        else if (laterRankNum == 1)
        {

            leagueScrollView
            .DOVerticalNormalizedPos(GetNormalizedPosByPageIndex(index + 1), 1.2f
            , false)
                .OnComplete(() => StartCoroutine(LeagueResultAniThird()));
        }
        else
        {

            obj.transform
               .GetComponent<RectTransform>()
               .DOSizeDelta(endSize, 1.2f, false)
                .OnComplete(() => StartCoroutine(LeagueResultAniThird()));




        }




    }
    /// <summary>
    /// Shrinks the row back to 1 with a bounce. It reads the gap's sibling index before destroying
    /// the gap, then puts the player row back at that index.
    /// </summary>
    IEnumerator LeagueResultAniThird()
    {

        Tweener temp = playerList[beforeRankNum - 1].transform.DOScale(new Vector3(1.0f, 1.0f, 1.0f), 0.9f);
        temp.SetEase(Ease.OutBounce);
        int siblineIndex = obj.transform.GetSiblingIndex();

        Destroy(obj);

        playerList[beforeRankNum - 1].transform.SetParent(leaguePlayerContent);

        playerList[beforeRankNum - 1].transform.SetSiblingIndex(siblineIndex);

        // For a rank change of 0 or 1 the rows keep their current data. Otherwise every player
        // row, chosen by name prefix, is rebound by position to the new standings. Backgrounds and
        // the player marker are not rebound.
        if (laterRankNum == beforeRankNum + 1 || laterRankNum == beforeRankNum - 1 || laterRankNum == beforeRankNum)
        {
            Singleton<DataCenter>.Instance.isPlayRankPlacedAni = false;

        }
        else
        {
            playerDataList = Singleton<DataCenter>.Instance.leagueGroupDataList;


            List<Transform> childs = leaguePlayerContent.GetChilds(v => v.name.StartsWith("LeaguePlayerItem"));
            for (int i = 0; i < childs.Count; i++)
            {
                rank = CoordinateSysExt.FindChildRecursive(childs[i].transform, "Rank").GetComponent<Text>();
                headSclpture = CoordinateSysExt.FindChildRecursive(childs[i].transform, "HeadSclpture").GetComponent<Image>();
                playerName = CoordinateSysExt.FindChildRecursive(childs[i].transform, "PlayerName").GetComponent<Text>();
                countryImage = CoordinateSysExt.FindChildRecursive(childs[i].transform, "CountryImage").GetComponent<Image>();
                clubName = CoordinateSysExt.FindChildRecursive(childs[i].transform, "ClubName").GetComponent<Text>();
                fansNum = CoordinateSysExt.FindChildRecursive(childs[i].transform, "FansNum").GetComponent<Text>();
                rewardImage = CoordinateSysExt.FindChildRecursive(childs[i].transform, "RewardImg").GetComponent<Image>();


                rank.text = playerDataList[i].rank.ToString();
                headSclpture.sprite = Singleton<SpritePool>.Instance.GetSprite( "UI/Icons/" + playerDataList[i].head_icon);

                string country = CountryInfo.Instance().GetCountry(playerDataList[i].nation);

                if (country == null)
                {
                    countryImage.sprite = Singleton<SpritePool>.Instance.GetSprite("UI/Common/Country/other");
                }
                else
                {
                    countryImage.sprite = Singleton<SpritePool>.Instance.GetSprite("UI/Common/Country/" + country);
                }

                fansNum.text = playerDataList[i].fans.ToString();
                playerName.text = playerDataList[i].nickname;

                int rankNum = int.Parse(rank.text);
                uint rewardId = Singleton<DataCenter>.Instance.GetRewardId(Singleton<DataCenter>.Instance.playerLeagueLevel, rankNum);
                if (rewardId == 0) rewardImage.gameObject.SetActive(false);
                else
                    rewardImage.sprite = Singleton<SpritePool>.Instance.GetSprite(ChestManager.Instance.getIcon(rewardId));




            }


        }



        // Commits the new rank as the current rank.
        Singleton<DataCenter>.Instance.playerRank = Singleton<DataCenter>.Instance.playerLaterRank;

        yield return new WaitForSeconds(1.0f);
        // After one second Elastic scrolling is restored, and one second later the view switches
        // to the main view.
        leagueScrollView.transform.GetComponent<ScrollRect>().movementType = ScrollRect.MovementType.Elastic;

        yield return new WaitForSeconds(1.0f);
        Singleton<ViewManager>.Instance.SwitchView(ViewID.MainView);
    }

    /// <summary>
    /// Path taken when either rank is 0: returns to the main view after one second.
    /// </summary>
    IEnumerator CancleResult()
    {
        yield return new WaitForSeconds(1.0f);
        Singleton<ViewManager>.Instance.SwitchView(ViewID.MainView);
    }
    public override void OnLeave()
    {
        base.OnLeave();

        // Only the coroutines in coroutineList are stopped; those started with StartCoroutine in
        // OnRenderUpdate and the tween callbacks are not in it.
        MonoHelper.StopCoroutine(coroutineList);
    }
}
