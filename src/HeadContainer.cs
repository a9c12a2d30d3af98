/*
 * View component for the player profile panel. Intial finds its buttons, images and labels by
 * child name, hides three popup images and binds the button handlers. Three buttons each reveal
 * one of those popups, and the back button asks ViewManager for the main view.
 */
using UnityEngine.UI;

public class HeadContainer : ViewComponetBase
{
    /// <summary>
    /// These references are filled only in Intial, by searching descendants by name, and stay null
    /// until it runs.
    /// </summary>
    private Text characterName;
    private Image characterHead;
    private Button characterBack;
    private Button modificationDataBtn;
    private Button replaceHeadeBtn;
    private Button achievementBtn;
    private Button BindingAccountBtn;
    /// <summary>
    /// Popup images hidden in Intial and shown by their buttons.
    /// </summary>
    private Image BingdingAccountImage;
    private Image vC_modifiedData;
    private Image replaceHeadeCPM;
    private Text warningText;
    private  Text bindAccountText;
    private Text achievementText;
    private Text replaceHeadText;
    private Text modificationDataText;

    /// <summary>
    /// Caption texts for each profile statistic, found by name in Intial.
    /// </summary>
    private Text totalGames;//总局数
    private Text winsText;//胜场
    private Text leaguePanelText;//联赛席位
    private Text atoddsText;//全胜记录
    private Text overwhenlmingVictory;//全胜大满贯
    private Text championshipWin;//冠军
    private Text maximumFans;//最多球迷
    private Text winTheGold;//赢得金牌数

    /// <summary>
    /// Value texts paired with the captions above, found the same way.
    /// </summary>
    private Text tatalGameCountText;//总局数量
    private Text winsCountText;//胜场数量
    private Text leaguePanelCountText;//联赛席位数量
    private Text atoddsCountText;//全胜记录数量
    private Text overwhenlmingVictoryCountText;//全胜大满贯数量
    private Text championshipWinCountText;//冠军数量
    private Text maximumFansCountText;//最多球迷数量
    private Text winTheGoldCountText;//赢得金牌数量



    public override void Intial(params object[] paras)
    {
        
        // Each string must match a descendant's name in the hierarchy; renaming an object there
        // requires changing the string here.
        this.characterName = base.transform.FindChildRecursive("PlayerNameText").GetComponent<Text>();
        this.modificationDataBtn = base.transform.FindChildRecursive("modificationDataBtn").GetComponent<Button>();
        this.replaceHeadeBtn = base.transform.FindChildRecursive("replaceHeadeBtn").GetComponent<Button>();
        this.achievementBtn = base.transform.FindChildRecursive("achievementBtn").GetComponent<Button>();
        this.BindingAccountBtn = base.transform.FindChildRecursive("BindingAccountBtn").GetComponent<Button>();
        this.characterBack =base.transform.FindChildRecursive("characterBack").GetComponent<Button>();
        


        this.BingdingAccountImage = base.transform.FindChildRecursive("BindingAccountImage").GetComponent<Image>();
        this.vC_modifiedData = base.transform.FindChildRecursive("VC_modifiedData").GetComponent<Image>();
        this.replaceHeadeCPM = base.transform.FindChildRecursive("VC_replaceHeadeCPM").GetComponent<Image>();
        this.warningText = base.transform.FindChildRecursive("warningText").GetComponent<Text>();
        this.achievementText = base.transform.FindChildRecursive("achievementText").GetComponent<Text>();
        this.replaceHeadText = base.transform.FindChildRecursive("replaceHeadText").GetComponent<Text>();
        this.modificationDataText = base.transform.FindChildRecursive("modificationDataText").GetComponent<Text>();

        // Caption and value lookups follow the same order as the field declarations above.
        this.totalGames = base.transform.FindChildRecursive("TatalGameText").GetComponent<Text>();
        this.winsText = base.transform.FindChildRecursive("WinsText").GetComponent<Text>();
        this.leaguePanelText = base.transform.FindChildRecursive("LeaguePanelText").GetComponent<Text>();
        this.atoddsText = base.transform.FindChildRecursive("AtoddsText").GetComponent<Text>();
        this.overwhenlmingVictory = base.transform.FindChildRecursive("overwhenlmingVictoryText").GetComponent<Text>();
        this.championshipWin = base.transform.FindChildRecursive("championshipWinText").GetComponent<Text>();
        this.maximumFans = base.transform.FindChildRecursive("maximumFansText").GetComponent<Text>();
        this.winTheGold = base.transform.FindChildRecursive("winTheGoldText").GetComponent<Text>();

        this.tatalGameCountText = base.transform.FindChildRecursive("TatalGameCountText").GetComponent<Text>();
        this.winsCountText = base.transform.FindChildRecursive("WinsCountText").GetComponent<Text>();
        this.leaguePanelCountText = base.transform.FindChildRecursive("LeaguePanelCountText").GetComponent<Text>();
        this.atoddsCountText = base.transform.FindChildRecursive("AtoddsCountText").GetComponent<Text>();
        this.overwhenlmingVictoryCountText = base.transform.FindChildRecursive("overwhenlmingVictoryCountText").GetComponent<Text>();
        this.championshipWinCountText = base.transform.FindChildRecursive("championshipWinCountText").GetComponent<Text>();
        this.maximumFansCountText = base.transform.FindChildRecursive("maximumFansCountText").GetComponent<Text>();
        this.winTheGoldCountText = base.transform.FindChildRecursive("winTheGoldCountText").GetComponent<Text>();



        // The popups start hidden every time Intial runs, so reopening the view resets them.
        replaceHeadeCPM.gameObject.SetActive(false);
        vC_modifiedData.gameObject.SetActive(false);
        BingdingAccountImage.gameObject.SetActive(false);


        // Clearing before adding keeps a repeated Intial from stacking handlers, so one click runs
        // each handler once.
        this.characterBack.onClick.RemoveAllListeners();
        this.characterBack.onClick.AddListener(OnCharacterBackClick);

        this.BindingAccountBtn.onClick.RemoveAllListeners();
        this.BindingAccountBtn.onClick.AddListener(OnBindingAccountBtnClick);

        this.replaceHeadeBtn.onClick.RemoveAllListeners();
        this.replaceHeadeBtn.onClick.AddListener(OnReplaceHeadeClick);

        this.achievementBtn.onClick.RemoveAllListeners();
        this.achievementBtn.onClick.AddListener(OnAchievementClick);


        this.modificationDataBtn.onClick.RemoveAllListeners();
        this.modificationDataBtn.onClick.AddListener(OnModificationData);
    }
    /// <summary>
    /// Shows the data-modification popup; nothing in this class hides it again.
    /// </summary>
    private void OnModificationData()
    {
        vC_modifiedData.gameObject.SetActive(true);
    }
    private void OnAchievementClick()
    {
    }
    private void OnReplaceHeadeClick()
    {
        // Shows the head-replacement popup, whose own confirm button hides it.
        this.replaceHeadeCPM.gameObject.SetActive(true);
    }
    private void OnBindingAccountBtnClick()
    {
        this.BingdingAccountImage.gameObject.SetActive(true);
    }
    /// <summary>
    /// Public, so other code can trigger the same return to the main view.
    /// </summary>
    public void OnCharacterBackClick()
    {
        Singleton<ViewManager>.Instance.SwitchView(ViewID.MainView);
    }

}
