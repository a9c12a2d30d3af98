/*
 * Runs the player profile screen. IntialUI looks up child widgets by name, fills localized labels
 * and the header from DataCenter (nickname, ID, avatar, fans, coins, stadium icon), and wires the
 * action buttons and back. Three sub-panels start hidden, and each is built when its button is
 * clicked. ChangeSculptureBgFun builds a medal grid; CheckMedal tracks the pick in medalNum and
 * EnsureMedalFun applies it. UpdateInfoFun sets up name, gender and avatar editing, and ConfirmFun
 * copies the results onto the header. Each sub-panel's fields stay null until its opening method
 * has run.
 */
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine;
using Google.Protobuf;
using DG.Tweening;

public class VC_PlayerInfoView : ViewComponetBase
{
    private Text nickNameText;
    private Text playerIdText;
    private Image playerHeadSculptureBGImg;
    private Image playerHeadSculptureImg;
    private Text fansText;
    private Text coinText;
    private Text clubText;
    private Image leagueLevelImg;

    /// <summary>
    /// Each stats row pairs a name label, localized in IntialUI, with a value label resolved beside
    /// it.
    /// </summary>
    private Text totalGamesNameText;
    private Text totalGamesValueText;
    private Text winsNameText;
    private Text winsValueText;
    private Text homeWinPerNameText;
    private Text homeWinPerValueText;
    private Text awayWinPerNameText;
    private Text awayWinPerValueText;
    private Text overwhelmingWinsNameText;
    private Text overwhelmingWinsValueText;
    private Text championshipWinsNameText;
    private Text championshipWinsValueText;
    private Text highestFansNameText;
    private Text highestFansValueText;
    private Text totalCoinsNameText;
    private Text totalCoinsValueText;

    private Button achievementBtn;
    private Text achievementBtnText;
    private Button changeSculptureBgBtn;
    private Text changeSculptureBgBtnText;
    private Button updateInfoBtn;
    private Image unSafeImg;
    private Text updateInfoBtnText;
    private Text unSafeText;
    private Button secureAccountBtn;
    private Text secureAccountBtnText;

    /// <summary>
    /// The three sub-panel roots are hidden at the end of IntialUI's lookups and shown again by
    /// AchievementFun's siblings: ChangeSculptureBgFun, UpdateInfoFun and SecureAccountFun.
    /// </summary>
    private Transform secureAccountView;
    private Transform updateInfoView;
    private Transform changeMedalView;
    private Button backBtn;

    /// <summary>
    /// Resolved only inside SecureAccountFun, so these stay null until the account panel has been
    /// opened once.
    /// </summary>
    private Button facebookBtn;
    private Text facebookBtnText;
    private Button goolePlayBtn;
    private Text goolePlayBtnText;
    private Button otherAccountBtn;
    private Text otherAccountBtnText;
    private Button closeBtn1;

    /// <summary>
    /// Resolved only inside UpdateInfoFun; BtnState, ChangeGender1-3 and ConfirmFun read them, so
    /// those handlers assume the update panel has been opened at least once.
    /// </summary>
    private Text profileText;
    private Text nameTextPart;
    private Text sexTextPart;
    private Text sculptureTextPart;
    private Transform beforeUpdateName;
    private Transform laterUpdateName;
    private Button redigerBtn;
    private Button checkBtn;
    private InputField inputNameField;
    private Transform confirmNameView;
    private Text confirmText;
    private Text newNickNameText;
    private Text warningText;
    private Button ensureBtn;
    private Button cancleBtn;
    private Button femaleBtnYes;
    private Button femaleBtnNo;
    private Button maleBtnYes;
    private Button maleBtnNo;
    private Button closeBtn2;
    private Image headImg1;
    private Image headImg2;
    private Image headImg3;
    private Toggle toggle1;
    private Toggle toggle2;
    private Toggle toggle3;
    private Button confirmBtn;
    /// <summary>
    /// SculptureSpriteList and toggleList are read in step: entry i of one belongs with entry i of
    /// the other, which the avatar toggle preselection in UpdateInfoFun depends on.
    /// </summary>
    private List<Sprite> SculptureSpriteList = new List<Sprite>();
    private List<Toggle> toggleList = new List<Toggle>();

    private Text changeMedalText;
    private Transform medalContent;
    private GameObject medalImgItem;
    /// <summary>
    /// checkList and medalList are built together by ChangeSculptureBgFun, so checkList[i] is the
    /// check mark child of the item whose Image is medalList[i].
    /// </summary>
    private List<Transform> checkList = new List<Transform>();
    private Button ensureMedalBtn;
    private List<Image> medalList = new List<Image>();
    /// <summary>
    /// Index into medalList of the selected medal. It is set to 2 when the grid is built and to the
    /// clicked index by CheckMedal, and EnsureMedalFun reads it.
    /// </summary>
    private int medalNum = 0;

    /// <summary>
    /// Read only in IntialUI to choose the security texts; at its default of false the unsecured
    /// texts are shown and unSafeImg stays visible.
    /// </summary>
    private bool isSecured;
    /// <summary>
    /// Holds the chosen avatar's sprite name, set by ChangeGender1-3 and turned into an icon path
    /// by ConfirmFun; the locals with the same name in UpdateInfoFun and BtnState leave this field
    /// unchanged.
    /// </summary>
    private string headImgStr;
    /// <summary>
    /// Set only by BtnState, to "male" or "female"; ConfirmFun only logs it.
    /// </summary>
    private string playerGender;
    private Text nameText;
    /// <summary>
    /// The base class handles the parameters first, then the widgets are looked up and filled;
    /// paras is not read here beyond the base call.
    /// </summary>
    public override void Intial(params object[] paras)
    {
        base.Intial(paras);
        IntialUI();
    }
    /// <summary>
    /// Every lookup must succeed before the texts and listeners below run, since each result is
    /// used immediately through GetComponent or a property.
    /// </summary>
    public void IntialUI()
    {
        nickNameText = CoordinateSysExt.FindChildRecursive(transform, "NickNameText").GetComponent<Text>();
        playerIdText = CoordinateSysExt.FindChildRecursive(transform, "PlayerIDText").GetComponent<Text>();
        playerHeadSculptureBGImg = CoordinateSysExt.FindChildRecursive(transform, "PlayerHeadSculptureBGImg").GetComponent<Image>();
        playerHeadSculptureImg = CoordinateSysExt.FindChildRecursive(transform, "PlayerHeadSculptureImg").GetComponent<Image>();
        fansText = CoordinateSysExt.FindChildRecursive(transform, "FansText").GetComponent<Text>();
        coinText = CoordinateSysExt.FindChildRecursive(transform, "CoinText").GetComponent<Text>();
        clubText = CoordinateSysExt.FindChildRecursive(transform, "ClubText").GetComponent<Text>();
        leagueLevelImg = CoordinateSysExt.FindChildRecursive(transform, "LeagueLevelImg").GetComponent<Image>();
        
        totalGamesNameText = CoordinateSysExt.FindChildRecursive(transform, "TotalGamesNameText").GetComponent<Text>();
        totalGamesValueText = CoordinateSysExt.FindChildRecursive(transform, "TotalGamesValueText").GetComponent<Text>();
        winsNameText = CoordinateSysExt.FindChildRecursive(transform, "WinsNameText").GetComponent<Text>();
        winsValueText = CoordinateSysExt.FindChildRecursive(transform, "WinsValueText").GetComponent<Text>();
        homeWinPerNameText = CoordinateSysExt.FindChildRecursive(transform, "HomeWinPerNameText").GetComponent<Text>();
        homeWinPerValueText = CoordinateSysExt.FindChildRecursive(transform, "HomeWinPerValueText").GetComponent<Text>();
        awayWinPerNameText = CoordinateSysExt.FindChildRecursive(transform, "AwayWinPerNameText").GetComponent<Text>();
        awayWinPerValueText = CoordinateSysExt.FindChildRecursive(transform, "AwayWinPerValueText").GetComponent<Text>();
        overwhelmingWinsNameText = CoordinateSysExt.FindChildRecursive(transform, "OverwhelmingWinsNameText").GetComponent<Text>();
        overwhelmingWinsValueText = CoordinateSysExt.FindChildRecursive(transform, "OverwhelmingWinsValueText").GetComponent<Text>();
        championshipWinsNameText = CoordinateSysExt.FindChildRecursive(transform, "ChampionshipWinsNameText").GetComponent<Text>();
        championshipWinsValueText = CoordinateSysExt.FindChildRecursive(transform, "ChampionshipWinsValueText").GetComponent<Text>();
        highestFansNameText = CoordinateSysExt.FindChildRecursive(transform, "HighestFansNameText").GetComponent<Text>();
        highestFansValueText = CoordinateSysExt.FindChildRecursive(transform, "HighestFansValueText").GetComponent<Text>();
        totalCoinsNameText = CoordinateSysExt.FindChildRecursive(transform, "TotalCoinsNameText").GetComponent<Text>();
        totalCoinsValueText = CoordinateSysExt.FindChildRecursive(transform, "TotalCoinsValueText").GetComponent<Text>();

        achievementBtn = CoordinateSysExt.FindChildRecursive(transform, "AchievementBtn").GetComponent<Button>();
        achievementBtnText = CoordinateSysExt.FindChildRecursive(transform, "AchievementBtnText").GetComponent<Text>();
        changeSculptureBgBtn = CoordinateSysExt.FindChildRecursive(transform, "ChangeSculptureBgBtn").GetComponent<Button>();
        changeSculptureBgBtnText = CoordinateSysExt.FindChildRecursive(transform, "ChangeSculptureBgBtnText").GetComponent<Text>();
        updateInfoBtn = CoordinateSysExt.FindChildRecursive(transform, "UpdateInfoBtn").GetComponent<Button>();
        updateInfoBtnText = CoordinateSysExt.FindChildRecursive(transform, "UpdateInfoBtnText").GetComponent<Text>();
        unSafeImg = CoordinateSysExt.FindChildRecursive(transform, "UnSafeImg").GetComponent<Image>();
        unSafeText = CoordinateSysExt.FindChildRecursive(transform, "UnSafeText").GetComponent<Text>();
        secureAccountBtn = CoordinateSysExt.FindChildRecursive(transform, "SecureAccountBtn").GetComponent<Button>();
        secureAccountBtnText = CoordinateSysExt.FindChildRecursive(transform, "SecureAccountBtnText").GetComponent<Text>();
        secureAccountView = CoordinateSysExt.FindChildRecursive(transform, "SecureAccountView");

        updateInfoView = CoordinateSysExt.FindChildRecursive(transform, "UpdateInfoView");
        changeMedalView = CoordinateSysExt.FindChildRecursive(transform, "ChangeMedalView");
        backBtn = CoordinateSysExt.FindChildRecursive(transform, "BackBtn").GetComponent<Button>();
        // The sub-panels start closed; their button handlers reopen them and resolve their inner
        // widgets at that time.
        secureAccountView.gameObject.SetActive(false);
        updateInfoView.gameObject.SetActive(false);
        changeMedalView.gameObject.SetActive(false);

        // Only the stat name labels are localized here; each key is looked up in TextManager and
        // cast to string.
        totalGamesNameText.text = (string)Singleton<TextManager>.Instance["TXT_00246"];
        winsNameText.text = (string)Singleton<TextManager>.Instance["TXT_00247"];
        homeWinPerNameText.text = (string)Singleton<TextManager>.Instance["TXT_00248"];
        awayWinPerNameText.text = (string)Singleton<TextManager>.Instance["TXT_00249"];
        overwhelmingWinsNameText.text = (string)Singleton<TextManager>.Instance["TXT_00250"];
        championshipWinsNameText.text = (string)Singleton<TextManager>.Instance["TXT_00251"];
        highestFansNameText.text = (string)Singleton<TextManager>.Instance["TXT_00252"];
        totalCoinsNameText.text = (string)Singleton<TextManager>.Instance["TXT_00253"];

        achievementBtnText.text = (string)Singleton<TextManager>.Instance["TXT_00242"];
        changeSculptureBgBtnText.text = (string)Singleton<TextManager>.Instance["TXT_00260"];
        updateInfoBtnText.text = (string)Singleton<TextManager>.Instance["TXT_00243"];
        // Chooses between two pairs of label keys; the secured branch also hides the warning
        // image, while the unsecured branch leaves it as the prefab has it.
        if (!isSecured)
        {
            unSafeText.text = (string)Singleton<TextManager>.Instance["TXT_00264"];
            secureAccountBtnText.text = (string)Singleton<TextManager>.Instance["TXT_00265"];
        }
        else
        {
            unSafeText.text = (string)Singleton<TextManager>.Instance["TXT_00254"];
            secureAccountBtnText.text = (string)Singleton<TextManager>.Instance["TXT_00244"];
            unSafeImg.gameObject.SetActive(false);
        }
        // Header values come from DataCenter's current player message; the ID is prefixed with
        // "ID:", so Id 1234 shows as "ID:1234".
        nickNameText.text = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Nickname;
        playerIdText.text = "ID:" + Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Id.ToString(); 
        string sculpture = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.HeadIcon;
        // The stored HeadIcon value is appended to "UI/Icons/", the same path form ConfirmFun uses
        // when it swaps the avatar.
        playerHeadSculptureImg.sprite = Singleton<SpritePool>.Instance.GetSprite("UI/Icons/" + sculpture);
        fansText.text = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Fans.ToString();
        coinText.text = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.CoinCount.ToString();
        // Builds a two-digit stadium icon name: maxStaNum 7 gives "UI/Stadiums/Icon_Stadium07" and
        // 12 gives "UI/Stadiums/Icon_Stadium12"; values of 100 or more get no padding and simply
        // grow longer.
        int maxStaNum = Singleton<DataCenter>.Instance.MaxStaNum;
        string spriteStr = "UI/Stadiums/Icon_Stadium";
        if (maxStaNum < 10)
        {
            spriteStr = spriteStr + "0" + maxStaNum;
        }
        else
        {
            spriteStr = spriteStr + maxStaNum;
        }
        leagueLevelImg.sprite = Singleton<SpritePool>.Instance.GetSprite(spriteStr);

        // These listeners are added on each IntialUI call, so running it again would subscribe the
        // handlers a second time.
        achievementBtn.onClick.AddListener(AchievementFun);
        changeSculptureBgBtn.onClick.AddListener(ChangeSculptureBgFun);
        updateInfoBtn.onClick.AddListener(UpdateInfoFun);
        secureAccountBtn.onClick.AddListener(SecureAccountFun);
        // Back leaves this screen by asking ViewManager to switch to the main view.
        backBtn.onClick.AddListener(()=> { Singleton<ViewManager>.Instance.SwitchView(ViewID.MainView); });
    }
    public void AchievementFun()
    {
    }
    /// <summary>
    /// Opens the medal panel, resolves its widgets, loads the item prefab and rebuilds the grid
    /// from scratch on each call, leaving index 2 selected.
    /// </summary>
    public void ChangeSculptureBgFun()
    {
        changeMedalView.gameObject.SetActive(true);
        changeMedalText = CoordinateSysExt.FindChildRecursive(transform, "ChangeMedalText").GetComponent<Text>();
        medalContent = CoordinateSysExt.FindChildRecursive(transform, "MedalContent");
        medalImgItem = ResourceManager.Instance.Load<GameObject>("UIPrefab/ViewComponet/MedalImgItem");
        ensureMedalBtn = CoordinateSysExt.FindChildRecursive(transform, "EnsureMedalBtn").GetComponent<Button>();
        changeMedalText.text = (string)Singleton<TextManager>.Instance["TXT_00260"];
        // Each call to ChangeSculptureBgFun removes the items of the previous call, then
        // instantiates 20 medal items under medalContent and appends them to both lists.
        foreach (Image oldMedal in medalList)
        {
            // Destroy removes the old items at the end of the frame, and the two lists are cleared
            // right after so no stale entry can be indexed.
            GameObject.Destroy(oldMedal.gameObject);
        }
        checkList.Clear();
        medalList.Clear();
        int n = 20;
        for (int i=0;i<n;i++)
        {
            GameObject obj = GameObject.Instantiate(medalImgItem);
            obj.transform.SetParent(medalContent);
            obj.transform.localScale = Vector3.one;
            // Keeps x and y from the item's world position but forces local z to 0, so the item
            // sits flat in the content panel.
            obj.transform.localPosition = new Vector3(obj.transform.position.x, obj.transform.position.y, 0);
            Transform checkImg = obj.transform.Find("CheckImg");
            checkList.Add(checkImg);
            medalList.Add(obj.GetComponent<Image>());
            obj.name = i.ToString();
            // The lambda reads the index back from the object's name rather than capturing i, so
            // an item named "3" calls CheckMedal(3); renaming items would break this lookup.
            UnityAction action =()=> { CheckMedal(int.Parse(obj.name)); };
            obj.GetComponent<Button>().onClick.AddListener(action);
            checkImg.gameObject.SetActive(false);
            // Only the item at index 2 starts with its check mark shown, and medalNum with it, until
            // CheckMedal runs from a click.
            if(i == 2)
            {
                checkImg.gameObject.SetActive(true);
                medalNum = i;
            }
        }
        // Removing before adding leaves exactly one EnsureMedalFun subscription from this method,
        // however many times the grid is rebuilt.
        ensureMedalBtn.onClick.RemoveListener(EnsureMedalFun);
        ensureMedalBtn.onClick.AddListener(EnsureMedalFun);
    }
    /// <summary>
    /// Opens the profile editor, resolves its widgets, resets the gender buttons, avatar toggles
    /// and name sub-views to the player's current data, and wires their handlers.
    /// </summary>
    public void UpdateInfoFun()
    {
        updateInfoView.gameObject.SetActive(true);
        profileText = CoordinateSysExt.FindChildRecursive(transform, "ProfileText").GetComponent<Text>();
        nameTextPart = CoordinateSysExt.FindChildRecursive(transform, "NameTextPart").GetComponent<Text>();
        sexTextPart = CoordinateSysExt.FindChildRecursive(transform, "SexTextPart").GetComponent<Text>();
        sculptureTextPart = CoordinateSysExt.FindChildRecursive(transform, "SculptureTextPart").GetComponent<Text>();
        beforeUpdateName = CoordinateSysExt.FindChildRecursive(transform, "BeforeUpdateName");
        laterUpdateName = CoordinateSysExt.FindChildRecursive(transform, "LaterUpdateName");
        redigerBtn = CoordinateSysExt.FindChildRecursive(transform, "RedigerBtn").GetComponent<Button>();
        nameText = CoordinateSysExt.FindChildRecursive(transform, "NameText").GetComponent<Text>();
        checkBtn = CoordinateSysExt.FindChildRecursive(transform, "CheckBtn").GetComponent<Button>();
        inputNameField = CoordinateSysExt.FindChildRecursive(transform, "InputNameField").GetComponent<InputField>();
        closeBtn2 = CoordinateSysExt.FindChildRecursive(transform, "CloseBtn2").GetComponent<Button>();
        confirmNameView = CoordinateSysExt.FindChildRecursive(transform, "ConfirmNameView");
        confirmText = CoordinateSysExt.FindChildRecursive(transform, "ConfirmText").GetComponent<Text>();
        newNickNameText = CoordinateSysExt.FindChildRecursive(transform, "NewNickNameText").GetComponent<Text>();
        warningText = CoordinateSysExt.FindChildRecursive(transform, "WarningText").GetComponent<Text>();
        ensureBtn = CoordinateSysExt.FindChildRecursive(transform, "EnsureBtn").GetComponent<Button>();
        cancleBtn = CoordinateSysExt.FindChildRecursive(transform, "CancleBtn").GetComponent<Button>();
        toggle1 = CoordinateSysExt.FindChildRecursive(transform, "Toggle1").GetComponent<Toggle>();
        toggle2 = CoordinateSysExt.FindChildRecursive(transform, "Toggle2").GetComponent<Toggle>();
        toggle3 = CoordinateSysExt.FindChildRecursive(transform, "Toggle3").GetComponent<Toggle>();
        // All three toggles are cleared first so that only the one matching the current avatar is
        // turned on by the loop further down.
        toggle1.isOn = false;
        toggle2.isOn = false;
        toggle3.isOn = false;
        femaleBtnYes = CoordinateSysExt.FindChildRecursive(transform, "FemaleBtnYes").GetComponent<Button>();
        femaleBtnNo = CoordinateSysExt.FindChildRecursive(transform, "FemaleBtnNo").GetComponent<Button>();
        maleBtnYes = CoordinateSysExt.FindChildRecursive(transform, "MaleBtnYes").GetComponent<Button>();
        maleBtnNo = CoordinateSysExt.FindChildRecursive(transform, "MaleBtnNo").GetComponent<Button>();
        headImg1 = CoordinateSysExt.FindChildRecursive(transform, "HeadImg1").GetComponent<Image>();
        headImg2 = CoordinateSysExt.FindChildRecursive(transform, "HeadImg2").GetComponent<Image>();
        headImg3 = CoordinateSysExt.FindChildRecursive(transform, "HeadImg3").GetComponent<Image>();
        confirmBtn = CoordinateSysExt.FindChildRecursive(transform, "ConfirmBtn").GetComponent<Button>();

        // Any Gender other than exactly "male", including an empty one, takes the female branch
        // and shows the female "yes" button.
        if (Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Gender == "male")
        {
            femaleBtnYes.gameObject.SetActive(false);
            femaleBtnNo.gameObject.SetActive(true);
            maleBtnYes.gameObject.SetActive(true);
            maleBtnNo.gameObject.SetActive(false);
        }
        else
        {
            femaleBtnYes.gameObject.SetActive(true);
            femaleBtnNo.gameObject.SetActive(false);
            maleBtnYes.gameObject.SetActive(false);
            maleBtnNo.gameObject.SetActive(true);
        }

        // BtnState's flags set, in order, maleYes, maleNo, femaleYes and femaleNo; both buttons of
        // a gender do the same thing, so clicking either female button shows femaleYes and maleNo.
        femaleBtnYes.onClick.AddListener(() => { BtnState("female", false, true, true, false); });
        femaleBtnNo.onClick.AddListener(() => { BtnState("female", false, true, true, false); });
        maleBtnYes.onClick.AddListener(() => { BtnState("male", true, false, false, true); });
        maleBtnNo.onClick.AddListener(() => { BtnState("male", true, false, false, true); });
        confirmBtn.onClick.AddListener(ConfirmFun);
       
                // The editor always opens showing the current name, with the edit row and the
                // confirmation popup hidden.
                beforeUpdateName.gameObject.SetActive(true);
                laterUpdateName.gameObject.SetActive(false);
                confirmNameView.gameObject.SetActive(false);
               

        profileText.text = (string)Singleton<TextManager>.Instance["TXT_00243"];
        nameTextPart.text = (string)Singleton<TextManager>.Instance["TXT_00255"];
        sexTextPart.text = (string)Singleton<TextManager>.Instance["TXT_00256"];
        sculptureTextPart.text = (string)Singleton<TextManager>.Instance["TXT_00257"];
        confirmText.text = (string)Singleton<TextManager>.Instance["TXT_00258"];
        warningText.text = (string)Singleton<TextManager>.Instance["TXT_00259"];
        nameText.text = Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Nickname;
        // This local, not the field, holds the avatar path prefix, so opening the editor does not
        // change the avatar that ConfirmFun will apply.
        string headImgStr = string.Empty;
        if(Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Gender == "male")
        {
            headImgStr = "UI/Icons/Icon_AvatarMale";
        }
        else
        {
            headImgStr = "UI/Icons/Icon_AvatarFemale";
        }
        // Appending the digit gives names such as "UI/Icons/Icon_AvatarMale1" through
        // "UI/Icons/Icon_AvatarMale3".
        headImg1.sprite = Singleton<SpritePool>.Instance.GetSprite(headImgStr + 1);
        headImg2.sprite = Singleton<SpritePool>.Instance.GetSprite(headImgStr + 2);
        headImg3.sprite = Singleton<SpritePool>.Instance.GetSprite(headImgStr + 3);
        SculptureSpriteList.Add(headImg1.sprite);
        SculptureSpriteList.Add(headImg2.sprite);
        SculptureSpriteList.Add(headImg3.sprite);
        toggleList.Add(toggle1);
        toggleList.Add(toggle2);
        toggleList.Add(toggle3);
        // Compares sprite references, so a toggle turns on only when SpritePool returned the very
        // Sprite object now shown in the header avatar.
        for (int i = 0; i < SculptureSpriteList.Count; i++)
        {
            if (playerHeadSculptureImg.sprite == SculptureSpriteList[i])
            {
                toggleList[i].isOn = true;
            }
        }

        // The edit button swaps the name display for the input row.
        redigerBtn.onClick.AddListener(() => { beforeUpdateName.gameObject.SetActive(false); laterUpdateName.gameObject.SetActive(true); });

        // Shows the typed text in the confirmation popup before anything is applied.
        checkBtn.onClick.AddListener(()=> { confirmNameView.gameObject.SetActive(true); newNickNameText.text = inputNameField.text; });

        closeBtn2.onClick.AddListener(() =>{ updateInfoView.gameObject.SetActive(false); });
        // Ensure writes the typed name only into nameText; the header nickname changes later, when
        // ConfirmFun runs.
        ensureBtn.onClick.AddListener(() => { confirmNameView.gameObject.SetActive(false); beforeUpdateName.gameObject.SetActive(true); laterUpdateName.gameObject.SetActive(false); nameText.text = inputNameField.text; });
        cancleBtn.onClick.AddListener(() => { confirmNameView.gameObject.SetActive(false); beforeUpdateName.gameObject.SetActive(true); laterUpdateName.gameObject.SetActive(false); });
    }
    /// <summary>
    /// Opens the account-linking panel, localizes its three button labels and wires its close
    /// button; no link action is attached here.
    /// </summary>
    public void SecureAccountFun()
    {
        secureAccountView.gameObject.SetActive(true);
        facebookBtn = CoordinateSysExt.FindChildRecursive(transform, "FacebookBtn").GetComponent<Button>();
        facebookBtnText = CoordinateSysExt.FindChildRecursive(transform, "FacebookBtnText").GetComponent<Text>();
        goolePlayBtn = CoordinateSysExt.FindChildRecursive(transform, "GoolePlayBtn").GetComponent<Button>();
        goolePlayBtnText = CoordinateSysExt.FindChildRecursive(transform, "GoolePlayBtnText").GetComponent<Text>();
        otherAccountBtn = CoordinateSysExt.FindChildRecursive(transform, "OtherAccountBtn").GetComponent<Button>();
        otherAccountBtnText = CoordinateSysExt.FindChildRecursive(transform, "OtherAccountBtnText").GetComponent<Text>();
        closeBtn1 = CoordinateSysExt.FindChildRecursive(transform, "CloseBtn1").GetComponent<Button>();
        
        facebookBtnText.text = (string)Singleton<TextManager>.Instance["TXT_00261"];
        goolePlayBtnText.text = (string)Singleton<TextManager>.Instance["TXT_00262"];
        otherAccountBtnText.text = (string)Singleton<TextManager>.Instance["TXT_00263"];
        closeBtn1.onClick.AddListener(() => { secureAccountView.gameObject.SetActive(false); });
    }

    /// <summary>
    /// Records the chosen gender, sets the four gender buttons from the flags, and reloads the
    /// three avatar choices for that gender using the same naming pattern as UpdateInfoFun.
    /// </summary>
    private void BtnState(string u,bool b1,bool b2,bool b3,bool b4)
    {
      
        playerGender = u;
        maleBtnYes.gameObject.SetActive(b1);
        maleBtnNo.gameObject.SetActive(b2);
        femaleBtnYes.gameObject.SetActive(b3);
        femaleBtnNo.gameObject.SetActive(b4);

        string headImgStr = string.Empty;
        if (u == "male")
        {
            headImgStr = "UI/Icons/Icon_AvatarMale";
        }
        else
        {
            headImgStr = "UI/Icons/Icon_AvatarFemale";
        }
        headImg1.sprite = Singleton<SpritePool>.Instance.GetSprite(headImgStr + 1);
        headImg2.sprite = Singleton<SpritePool>.Instance.GetSprite(headImgStr + 2);
        headImg3.sprite = Singleton<SpritePool>.Instance.GetSprite(headImgStr + 3);
    }
    /// <summary>
    /// Stores the first avatar's sprite name in the field for ConfirmFun; it does nothing if the
    /// update panel's widgets have not been resolved yet.
    /// </summary>
    public void ChangeGender1()
    {
        if (headImg1 != null)
        {
            headImgStr = headImg1.sprite.name;
        }
    }

    public void ChangeGender2()
    {
        if (headImg2 != null)
        {
            headImgStr = headImg2.sprite.name;
        }
    }
    public void ChangeGender3()
    {
        if (headImg3 != null)
        {
            headImgStr = headImg3.sprite.name;
        }
    }
    /// <summary>
    /// Closes the editor and pushes the edited values to the header. The avatar path is "UI/Icons/"
    /// plus the sprite name that ChangeGender1-3 stored, and the nickname is copied from nameText.
    /// </summary>
    private void ConfirmFun()
    {
        Debug.Log(headImgStr);
        Debug.Log(playerGender);
        Debug.Log(nameText.text);
        updateInfoView.gameObject.SetActive(false);

      playerHeadSculptureImg.sprite = Singleton<SpritePool>.Instance.GetSprite("UI/Icons/"+headImgStr);
        nickNameText.text = nameText.text;
    }
    /// <summary>
    /// Shows only the check mark at index n and hides all the others; for example, n = 5 leaves
    /// checkList[5] visible and stores 5 in medalNum.
    /// </summary>
    private void CheckMedal(int n)
    {
        medalNum = n;
        for (int i = 0; i < checkList.Count; i++)
        {
            if (i == n)
            {
                checkList[i].gameObject.SetActive(true);
            }
            else
            {
                checkList[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Resizes the chosen medal item to its native size, copies that item's sprite to the header
    /// background, and closes the panel; medalNum must be a valid index into medalList.
    /// </summary>
    private void EnsureMedalFun()
    {
        medalList[medalNum].SetNativeSize();
        playerHeadSculptureBGImg.sprite = medalList[medalNum].sprite;
        changeMedalView.gameObject.SetActive(false);
    }
    /// <summary>
    /// Adds nothing to the base class's message handling.
    /// </summary>
    public override void ReciveMessage(IMessage message)
    {
        base.ReciveMessage(message);
        
    }
}
