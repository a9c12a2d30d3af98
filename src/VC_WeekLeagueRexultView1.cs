/*
 * Fills the weekly league result panel for the league level and rank stored in DataCenter, then
 * moves on to the second result view when the confirm button is pressed. Intial finds each widget
 * by name with FindChildRecursive and sets fixed captions from TextManager keys. It then reads the
 * league table, using lastLeagueLv as a row index: column 1 holds a text key for the level name
 * and column 12 an icon name under UI/LeagueIcon. The reward chest comes from
 * DataCenter.GetRewardId for the stored level and rank.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Data;

public class VC_WeekLeagueRexultView1 : ViewComponetBase
{
    Button ensureBtn;
    Text title;
    Text leagueLevelText;
    Image leagueImage;
    Text rankText;
    Text rankValue;
    Text rewardText;
    Image rewardImage;
    Text notificationText;
    Text ensureText;

    public DataSet leagueData;
    static string leaguePath = "DataDesign/League";
    public override void Intial(params object[] paras)
    {
        base.Intial(paras);
        //保证拉榜返回时自动检查通知
        Singleton<DataCenter>.Instance.isShowNotification = true;

        title = CoordinateSysExt.FindChildRecursive(transform, "Title").GetComponent<Text>();
        leagueLevelText = CoordinateSysExt.FindChildRecursive(transform, "LeagueLevelText").GetComponent<Text>();
        leagueImage = CoordinateSysExt.FindChildRecursive(transform, "LeagueImage").GetComponent<Image>();
        rankText = CoordinateSysExt.FindChildRecursive(transform, "RankText").GetComponent<Text>();
        rankValue = CoordinateSysExt.FindChildRecursive(transform, "RankValue").GetComponent<Text>();
        rewardText = CoordinateSysExt.FindChildRecursive(transform, "RewardText").GetComponent<Text>();
        rewardImage = CoordinateSysExt.FindChildRecursive(transform, "RewardImage").GetComponent<Image>();
        notificationText = CoordinateSysExt.FindChildRecursive(transform, "NotificationText").GetComponent<Text>();
        ensureText = CoordinateSysExt.FindChildRecursive(transform, "EnsureText").GetComponent<Text>();
        ensureBtn = CoordinateSysExt.FindChildRecursive(transform, "EnsureBtn").GetComponent<Button>();

        // This is the only way out of this view, and it always leads to WeekLeagueResultView2.
        ensureBtn.onClick.AddListener(() =>
        {
            Singleton<ViewManager>.Instance.SwitchView(ViewID.WeekLeagueResultView2);
        });

        title.text = (string)Singleton<TextManager>.Instance["TXT_00302"];
        rankText.text = (string)Singleton<TextManager>.Instance["TXT_00303"];
        rewardText.text = (string)Singleton<TextManager>.Instance["TXT_00304"];
        notificationText.text = (string)Singleton<TextManager>.Instance["TXT_00305"];
        ensureText.text = (string)Singleton<TextManager>.Instance["TXT_00173"];
        int lastLevelId = Singleton<DataCenter>.Instance.lastLeagueLv;
        // The table is read again on every Intial, and lastLeagueLv is used directly as the row
        // number within Tables[0].
        leagueData = ReadExcel.GameReadExcel(leaguePath);
        leagueLevelText.text = (string)Singleton<TextManager>.Instance[leagueData.Tables[0].Rows[lastLevelId][1].ToString()];
        string iconName = leagueData.Tables[0].Rows[lastLevelId][12].ToString().Trim();
        leagueImage.sprite = Singleton<SpritePool>.Instance.GetSprite("UI/LeagueIcon/" + iconName);
        // Resizes the image to the pixel size of whichever icon sprite was loaded.
        leagueImage.SetNativeSize();
        rankValue.text = Singleton<DataCenter>.Instance.lastRank.ToString();
        int levelId = Singleton<DataCenter>.Instance.lastLeagueLv;
        int rankId = Singleton<DataCenter>.Instance.lastRank;
        uint chestId = Singleton<DataCenter>.Instance.GetRewardId(levelId, rankId);
        // A chest id of 0 means this level and rank give no reward, so the reward image is hidden
        // instead of keeping the sprite the prefab came with.
        if (chestId == 0)
        {
            rewardImage.gameObject.SetActive(false);
        }
        else rewardImage.sprite = Singleton<SpritePool>.Instance.GetSprite(ChestManager.Instance.getIcon(chestId));
       

    }
}
