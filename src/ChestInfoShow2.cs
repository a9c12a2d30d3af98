/*
 * Shows a Unity panel with one chest's details: name, icon, card count, guaranteed rare and epic
 * cards, and the current league bonus, all read from ChestManager. Init looks up the child widgets
 * by name once and records their starting heights. Show fills the texts, and SetCard picks one of
 * four layouts for the guarantee row. The operate button only hides the panel.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using SelveNo;

public class ChestInfoShow2 : MonoBehaviour
{
	Sprite rareSprite;
	Sprite epicSprite;
	Text stadiumLvText;
    Text cardCountText;
    Text cardCountDescText;
    Text garenteeText;
    Text leagueBuffText;
    Image cardImage2;
    Text cardCounText2;
    Image cardImage1;
    Text cardCountText1;
    Button operateButton;
    Text operateText;
    Text nameText;
    Image iconImage;

    bool inited = false;

	/// <summary>
	/// Starting Y positions saved in Init. SetCard restores them before shifting, so repeated Show
	/// calls do not add up.
	/// </summary>
	float cardCountTextYPos;
	float stadiumTextYPos;
	float cardCountDescTextYPos;

    uint id;

    string stadiumLvStr { get { return Singleton<TextManager>.Instance["TXT_00105"]; } }
    string cardCountDescStaticStr { get { return Singleton<TextManager>.Instance["TXT_00107"]; } }

    /// <summary>
    /// The second card slot only ever shows the rare sprite. When disabled it is hidden and its old
    /// text stays.
    /// </summary>
    void SetCardCountText2(bool enable, int count = 0)
    {
        if (enable)
        {
            cardCounText2.text = "x" + count;
            cardImage2.sprite = rareSprite;
        }
        cardCounText2.gameObject.SetActive(enable);
    }

    /// <summary>
    /// The first card slot shows the rare sprite by default and the epic sprite when rare is false.
    /// </summary>
    void SetCardCountText1(bool enable, int count=0,bool rare =true)
    {
        if (enable)
        {
            cardCountText1.text = "x" + count;
            if (rare)
            {
                cardImage1.sprite = rareSprite;
            }
            else
            {
                cardImage1.sprite = epicSprite;
            }
        }
        cardCountText1.gameObject.SetActive(enable);
    }

    /// <summary>
    /// The inited guard keeps the button listener from being added again on each Show. All widgets
    /// are found by child name, so renaming a child in the prefab breaks this lookup.
    /// </summary>
    void Init()
    {

        if (!inited)
        {
            inited = true;
            if (operateButton == null)
            {
                operateButton = transform.FindChildRecursive("OperateButton").GetComponent<Button>();
                
            }

            operateButton.onClick.AddListener(delegate
            {
                gameObject.SetActive(false);

            });       

            if (leagueBuffText == null)
            {
                leagueBuffText = cardCounText2 = transform.FindChildRecursive("StadiumText").GetComponent<Text>();
            }

			rareSprite = ResourceManager.Instance.Load<Sprite>("UI/Chest/icon_rarecard");
			epicSprite = ResourceManager.Instance.Load<Sprite>("UI/Chest/icon_epiccard");
            operateText = transform.FindChildRecursive("OperateText").GetComponent<Text>();

            iconImage = transform.FindNextLayerChild("ChestIconImage").GetComponent<Image>();
            var chestBGImage = transform.FindChildRecursive("ChestBGImage");
            // Places the background behind the chest icon.
            chestBGImage.position = iconImage.transform.position;

            nameText = transform.FindNextLayerChild("ChestNameText").GetComponent<Text>();
            cardCountText = transform.FindChildRecursive("CardCountText").GetComponent<Text>();
            cardCountText1 = transform.FindChildRecursive("CardCountText1").GetComponent<Text>();
            cardImage1 = cardCountText1.transform.FindChildRecursive("CardImage").GetComponent<Image>();
            cardCounText2 = transform.FindChildRecursive("CardCountText2").GetComponent<Text>();
            cardImage2 = cardCounText2.transform.FindChildRecursive("CardImage").GetComponent<Image>();
			// Read before any layout shift so it stays the base value.
			cardCountTextYPos = cardCountText.transform.position.y;
            garenteeText = transform.FindChildRecursive("GarenteeText").GetComponent<Text>();
            garenteeText.text = Singleton<TextManager>.Instance["TXT_00134"];
            cardCountDescText = transform.FindChildRecursive("CardCountDescText").GetComponent<Text>();
            stadiumLvText = transform.FindNextLayerChild("ChestLvText").GetComponent<Text>();
            cardCountDescText.text = cardCountDescStaticStr;
			cardCountDescTextYPos = cardCountDescText.transform.position.y;
			stadiumTextYPos = leagueBuffText.transform.position.y;
        }
    }

    /// <summary>
    /// Init runs first because Show may be the first call on this component. The card count is read
    /// for the given level.
    /// </summary>
    public void Show(uint id, int lv)
    {
        Init();

        this.id = id;
        gameObject.SetActive(true);
        long unlockTime = ChestManager.Instance.getUnlockTime(id);
        int cardCount = ChestManager.Instance.getCardNum(id, lv);

        string chestName = ChestManager.Instance.getChestName(id);
        string cha = DateTimeHelper.getTimeStr2(unlockTime);
        cardCountText.text = "x" + cardCount;
        SetCard(lv);
        nameText.text = chestName;
		iconImage.sprite = ResourceManager.Instance.Load<Sprite>(ChestManager.Instance.getIcon(id));
        operateText.text = Singleton<TextManager>.Instance["TXT_00116"];
        operateText.color = Color.white;
        stadiumLvText.text = stadiumLvStr + lv;

        // Fills the league text with the localized league name and the benefit as a whole percent.
        // For example, 0.155 becomes (int)15.5 = 15.
        leagueBuffText.text = string.Format(Singleton<TextManager>.Instance["TXT_00301"], Singleton<TextManager>.Instance[Singleton<DataCenter>.Instance.GetLeagueName()], (int)(Singleton<DataCenter>.Instance.GetLeagueRewardBenefit() * 100));
    }

    /// <summary>
    /// Chooses the layout from the guarantees. With neither, the guarantee row is hidden. With epic
    /// only, slot 1 shows epic. With rare only, slot 1 shows rare. With both, slot 2 shows rare and
    /// slot 1 shows epic.
    /// </summary>
    void SetCard(int lv)
    {
        int rareNum = ChestManager.Instance.getRareGarenteeNum(id, lv);
        int epicNum = ChestManager.Instance.getEpicGarenteeNum(id, lv);

		// All three texts go back to their saved heights before any shift.
		cardCountText.transform.position = new Vector3 (cardCountText.transform.position.x, cardCountTextYPos, cardCountText.transform.position.z);
		cardCountDescText.transform.position = new Vector3 (cardCountDescText.transform.position.x, cardCountDescTextYPos, cardCountDescText.transform.position.z);
		leagueBuffText.transform.position = new Vector3 (leagueBuffText.transform.position.x, stadiumTextYPos, leagueBuffText.transform.position.z);

        if (rareNum == 0)
        {
            if (epicNum == 0)
            {
                garenteeText.gameObject.SetActive(false);
                SetCardCountText2(false);
                SetCardCountText1(false);

				// With no guarantees the card count moves to the panel's own Y, and the texts
				// below move up by the same amount. For example, a saved Y of 120 and a panel Y of
				// 100 gives dif 20, so a description at 80 goes to 60.
				float dif = cardCountTextYPos - transform.position.y;

				cardCountText.transform.position = new Vector3 (cardCountText.transform.position.x, transform.position.y, cardCountText.transform.position.z);
				cardCountDescText.transform.position = new Vector3 (cardCountDescText.transform.position.x, cardCountDescTextYPos -dif, cardCountDescText.transform.position.z);
				leagueBuffText.transform.position = new Vector3 (leagueBuffText.transform.position.x, stadiumTextYPos - dif, leagueBuffText.transform.position.z);
            }
            else
            {
                garenteeText.gameObject.SetActive(true);
                SetCardCountText1(true, epicNum, false);
                SetCardCountText2(false);
            }
        }
        else
        {
            garenteeText.gameObject.SetActive(true);

            if (epicNum == 0)
            {
                SetCardCountText1(true, rareNum, true);
                SetCardCountText2(false);
            }
            else
            {
                SetCardCountText2(true, rareNum);
                SetCardCountText1(true, epicNum, false);
            }
        }
        
    }
}
