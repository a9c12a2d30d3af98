/*
 * Shows whether the player was promoted, kept or relegated at the end of the week by comparing the
 * stored last and current league levels, then moves on to the league group view. The two level ids
 * are read into fields when the component object is created. Intial uses currentLeagueId as a row
 * of the league table for the icon (column 12) and for the level name key (column 1). The confirm
 * button stays disabled for half a second through EnterView. Its click clears isSHowLeagueGroup,
 * so the next view runs its medal-move path instead of the plain group listing.
 */
using System.Collections;
using SelveNo;
using System.Data;
using UnityEngine;
using UnityEngine.UI;
using System;

public class VC_WeekLeagueRexultView2 : ViewComponetBase
{
    #region Static And Const
    const string TXT_00309 = "TXT_00309";
    const string TXT_00308 = "TXT_00308";
    const string TXT_00307 = "TXT_00307";
    const string TXT_00306 = "TXT_00306";
    static string leaguePath = "DataDesign/League";
    #endregion
    DataSet leagueData;
    Image upgradeIcon;
    Text resultText;
    Text leagueLevelText;
    Image leagueImg;
    Image shineImage;
    Button confirmBtn;

    /// <summary>
    /// Field initializers run when the component object is constructed, so these values come from
    /// DataCenter at that moment, not at the later Intial call.
    /// </summary>
    int lastLeagueId = Singleton<DataCenter>.Instance.lastLeagueLv;
    int currentLeagueId = Singleton<DataCenter>.Instance.currentLeagueLv;

    public override void Intial(params object[] paras)
    {
        base.Intial(paras);
        Singleton<DataCenter>.Instance.isShowNotification = true;
        leagueData = ReadExcel.GameReadExcel(leaguePath);
        upgradeIcon = CoordinateSysExt.FindChildRecursive(transform, "UpgradeIcon").GetComponent<Image>();
        resultText = CoordinateSysExt.FindChildRecursive(transform, "ResultText").GetComponent<Text>();
        leagueLevelText = CoordinateSysExt.FindChildRecursive(transform, "LeagueLevelText").GetComponent<Text>();
        leagueImg = CoordinateSysExt.FindChildRecursive(transform, "LeagueImg").GetComponent<Image>();
        shineImage = CoordinateSysExt.FindChildRecursive(transform, "ShineImage").GetComponent<Image>();

        confirmBtn = CoordinateSysExt.FindChildRecursive(transform, "ConfirmButton").GetComponent<Button>();
        // Disabled here and re-enabled by EnterView, so the screen cannot be dismissed during its
        // first 0.5 seconds.
        confirmBtn.enabled = false;
        confirmBtn.onClick.AddListener(() =>
        {
            Singleton<DataCenter>.Instance.isSHowLeagueGroup = false;
            Singleton<ViewManager>.Instance.SwitchView(ViewID.WeekLeagueResultView3);
        });

        shineImage.gameObject.SetActive(false);
        string iconName = leagueData.Tables[0].Rows[currentLeagueId][12].ToString().Trim();
        leagueImg.sprite = Singleton<SpritePool>.Instance.GetSprite("UI/LeagueIcon/" + iconName);
        leagueImg.SetNativeSize();

        // A higher id counts as the higher league. For example, last 3 with current 2 is
        // relegation, equal ids mean the player kept the level, and last 2 with current 3 is
        // promotion, which is the only case that shows the shine image.
        if (lastLeagueId > currentLeagueId)
        {
            resultText.text = (string)Singleton<TextManager>.Instance[TXT_00308];
            upgradeIcon.sprite = Singleton<SpritePool>.Instance.GetSprite("UI/Leaderboard/Title_Relegation");
        }
        else if (lastLeagueId == currentLeagueId)
        {
            resultText.text = (string)Singleton<TextManager>.Instance[TXT_00307];
            upgradeIcon.sprite = Singleton<SpritePool>.Instance.GetSprite("UI/Leaderboard/Title_Keep");
        }
        else
        {
            shineImage.gameObject.SetActive(true);
            resultText.text = (string)Singleton<TextManager>.Instance[TXT_00306];
            upgradeIcon.sprite = Singleton<SpritePool>.Instance.GetSprite("UI/Leaderboard/Title_Promotion");
        }
        string txt = (string)Singleton<TextManager>.Instance[TXT_00309];
        // The final text is the TXT_00309 prefix, a space, and then the localized name taken from
        // column 1 of the current level's row.
        leagueLevelText.text = txt + " " + (string)Singleton<TextManager>.Instance[leagueData.Tables[0].Rows[currentLeagueId][1].ToString()];
        StartCoroutine(EnterView());
    }

    IEnumerator EnterView() {
        yield return new WaitForSeconds(0.5f);
         confirmBtn.enabled = true;
     }

}
