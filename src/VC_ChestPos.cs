/*
 * Drives one chest slot in a row of slots, reading everything about it from ChestManager by the
 * slot index parsed from its GameObject name. Init finds the widgets once, loads the slot's state
 * and calls onStateUpdate, which picks one of four looks: empty, can unlock, unlocking, or can
 * open. onSecondTick refreshes the countdown each second and passes it to the shared popup. While
 * a chest is unlocking, the static blink and showTip flags make it cross-fade between the
 * remaining time and the diamond cost to open now. Clicking the icon shows the popup or opens the
 * chest, depending on the state.
 */
using UnityEngine;
using UnityEngine.UI;
using SelveNo;
using DG.Tweening;

public class VC_ChestPos : VC_BaseChest
{

	const string NO_CHEST_ICON = "UI/Icons/Icon_Chest00";

	Transform bgTf;
	Text remainTimeText;
	Image timerImage;
	Text diamondCostText;
	Text openNowTipText;
	Image rightAwayImage;
	Image timeBgImage;
	private Button chestButton;

	//弹出框
	ChestPosInfoShow chestInfoShow;
	Image icon;

	/// <summary>
	/// Slot index from the last character of the GameObject name, so only 0 to 9 can be expressed:
	/// "ChestPos2" gives 2.
	/// </summary>
	public int pos { get; private set; }

	//chest
	uint id;
	string name;
	ChestQuality quality;
	string iconPath;
	string modelPath;
	ChestState state;
	long unlock_need_time;
	int cardCount;//卡牌数量


	//timer
	long remainTime;//remain seconds.

	/// <summary>
	/// Guards FindUI so widget lookups and the click listener are added once, however often Init
	/// runs.
	/// </summary>
	bool finded = false;

	private Color whiteColor = Color.white;
	private Color blueColor = new Color(18f / 255, 68f / 255, 168f / 255);
	private int lockedFontSize = 27;
	private int remainTimeFontSize = 27;
	public const int fadeTime = 4;
	/// <summary>
	/// Static, so it is shared by every slot; when true, an unlocking slot's tick starts a
	/// cross-fade chosen by showTip.
	/// </summary>
	public static bool blink = false;
	private float remainOldXPos;
	/// <summary>
	/// Flipped by UpdateShowTip; being static, every unlocking slot fades to the same face on the
	/// same tick.
	/// </summary>
	private static bool showTip = false;
	private Animator chestBgAnimator;
	/// <summary>
	/// Set at the end of Init; onSecondTick keeps calling Init until this is true.
	/// </summary>
	bool inited;
	/// <summary>
	/// Flipped by UpdateShowTap; it decides whether the "click to unlock" text is visible on
	/// CanUnlock slots.
	/// </summary>
	public static bool tapShowing = false;

	//玩家可以解锁的文案
	string clickUnlockStr
	{
		get
		{
			return Singleton<TextManager>.Instance["TXT_00129"];
		}
	}

	/// <summary>
	/// Finds the popup three parents up and the child widgets by name. It places the glow animator
	/// over the icon and hides it, and records the time text's original x so the state methods can
	/// offset from it. It ends in the empty look.
	/// </summary>
	void FindUI()
	{
		chestInfoShow = base.transform.parent.parent.parent.FindNextLayerChild("ChestPosInfoShow").GetComponent<ChestPosInfoShow>();
		chestBgAnimator = base.transform.FindChildRecursive("ChestBGImage").GetComponent<Animator>();
		chestBgAnimator.gameObject.SetActive(false);
		bgTf = base.transform.FindNextLayerChild("BGImage");
		remainTimeText = base.transform.FindChildRecursive("RemainTimeText").GetComponent<Text>();
		remainOldXPos = remainTimeText.rectTransform.anchoredPosition.x;
		timerImage = base.transform.FindChildRecursive("TimerImage").GetComponent<Image>();
		diamondCostText = base.transform.FindChildRecursive("DiamondCostText").GetComponent<Text>();
		openNowTipText = base.transform.FindChildRecursive("OpenNowTipText").GetComponent<Text>();
		rightAwayImage = base.transform.FindChildRecursive("RightAwayImage").GetComponent<Image>();
		timeBgImage = bgTf.GetComponent<Image>();
		icon = base.transform.FindChildRecursive("ChestIcon").GetComponent<Image>();
		chestBgAnimator.transform.position = icon.transform.position;
		chestButton = icon.gameObject.GetComponent<Button>();
		chestButton.onClick.AddListener(OnButtonClick);
		ToNoState();
	}

	public override void Init()
	{
		if (!finded)
		{
			finded = true;
			FindUI();
		}
		//解析自己的位置
		char[] array = gameObject.name.ToCharArray();
		// Parses only the final character; a name ending in a non-digit makes int.Parse throw.
		pos = int.Parse(array[array.Length - 1].ToString());//从0开始

		// The state is read first because the id and card count are fetched only for occupied
		// slots.
		state = ChestManager.Instance.getState(pos);


		if (state != ChestState.No)
		{
			id = ChestManager.Instance.getPosId(pos);
			cardCount = ChestManager.Instance.getCardNum(id, ChestManager.Instance.getPosLv(pos));
		}

		// Name, quality and unlock time are read only for chests that have not finished unlocking.
		if (state == ChestState.Unlocking || state == ChestState.CanUnlock)
		{
			name = ChestManager.Instance.getChestName(id);
			quality = ChestManager.Instance.GetChestQuality(id);
			unlock_need_time = ChestManager.Instance.getUnlockTime(pos);
		}
		inited = true;
		// onStateUpdate fetches the slot data again and applies the matching look.
		onStateUpdate(id, DateTimeHelper.utcNow);
	}

	//button clicked.
	void OnButtonClick()
	{
		// CanUnlock refreshes the unlock time before showing the popup. CanOpen opens the chest
		// directly with 0 and this slot. An empty slot ignores the click.
		switch (state)
		{
			case ChestState.No:
				break;
			case ChestState.CanUnlock://when in canunlock state
				unlock_need_time = ChestManager.Instance.getUnlockTime(pos);
				chestInfoShow.ToCanUnlockState(pos);
				chestInfoShow.Show();
				break;
			case ChestState.Unlocking:
				chestInfoShow.ToUnlockingState(pos);
				chestInfoShow.Show();
				break;
			case ChestState.CanOpen:
				ChestManager.Instance.OpenChest(0, pos);
				break;
		}
	}

	public static void UpdateShowTip()
	{
		showTip = !showTip;
	}

	public static void UpdateShowTap()
	{
		tapShowing = !tapShowing;
	}

	//每秒执行一次。
	public override void onSecondTick(long now)
	{
		base.onSecondTick(now);
		// Until ChestManager is ready, nothing runs, including the lazy Init.
		if (!ChestManager.Inited)
			return;
		if (!inited)
		{
			Init();
		}
		if (state == ChestState.No)
			return;
		// In CanUnlock the tick only toggles the prompt text, following tapShowing.
		if (state == ChestState.CanUnlock)
		{
			ShowRemainTimeText(tapShowing);
			return;
		}
		if (state == ChestState.Unlocking)
		{
			unlock_need_time = ChestManager.Instance.getUnlockTime(pos);
			// The fade only starts when blink is set; the text refresh below runs on every tick
			// either way.
			if (blink)
			{
				if (showTip)
				{
					ShowTip();
					diamondCostText.text = ChestManager.Instance.getRightAwayCost(pos).ToString();
				}
				else
				{
					remainTime = (long)ChestManager.Instance.GetRemainTime(pos);
					remainTimeText.text = DateTimeHelper.getTimeStr2(remainTime);
					ShowRemainTime();
				}

			}
			// The countdown keeps updating even while its text is faded out, so it is current when
			// it fades back in.
			remainTime = (long)ChestManager.Instance.GetRemainTime(pos);
			remainTimeText.text = DateTimeHelper.getTimeStr2(remainTime);
			// The popup receives the remaining seconds, not the current time.
			chestInfoShow.onSecondTick(remainTime);
			return;
		}
		//request nextSecond chest info update when state is chestOpen.
		if (state == ChestState.CanOpen)
		{
			// In CanOpen no time is fetched; the popup gets the last stored remainTime.
			chestInfoShow.onSecondTick(remainTime);
			return;
		}
	}

	/// <summary>
	/// Fades the cost, icon and tip out over 1 second. When the cost fade completes, they are
	/// deactivated and the timer icon and time text are activated and faded in, so a full swap
	/// takes about 2 seconds.
	/// </summary>
	void ShowRemainTime()
	{
		diamondCostText.DOFade(0f, 1f).onComplete = () =>
		{
			diamondCostText.gameObject.SetActive(false);
			rightAwayImage.gameObject.SetActive(false);
			openNowTipText.gameObject.SetActive(false);
			timerImage.gameObject.SetActive(true);
			remainTimeText.gameObject.SetActive(true);
			timerImage.DOFade(1f, 1f);
			remainTimeText.DOFade(1f, 1f);
		};
		rightAwayImage.DOFade(0f, 1f);
		openNowTipText.DOFade(0f, 1f);
	}

	/// <summary>
	/// Mirror of ShowRemainTime. The timer icon's fade-out triggers activating and fading in the
	/// cost, the open-now icon and the tip.
	/// </summary>
	void ShowTip()
	{
		timerImage.DOFade(0f, 1f).onComplete = () =>
		{
			timerImage.gameObject.SetActive(false);
			remainTimeText.gameObject.SetActive(false);
			diamondCostText.gameObject.SetActive(true);
			rightAwayImage.gameObject.SetActive(true);
			openNowTipText.gameObject.SetActive(true);
			rightAwayImage.DOFade(1f, 1f);
			openNowTipText.DOFade(1f, 1f);
			diamondCostText.DOFade(1f, 1f);
		};
		remainTimeText.DOFade(0f, 1f);
	}

	//call by ChestManager When Need Update

	public  override void onStateUpdate(uint id, long now)
	{
		// The id argument is not trusted; the slot's own id is re-read by pos, and inside the
		// block below the parameter is replaced before cardCount uses it.
		this.id = ChestManager.Instance.getPosId(pos);

		//update chest info
		state = ChestManager.Instance.getState(pos);

		if (state != ChestState.No)
		{
			id = ChestManager.Instance.getPosId(pos);
			cardCount = ChestManager.Instance.getCardNum(id, ChestManager.Instance.getPosLv(pos));
		}

		if (state == ChestState.Unlocking || state == ChestState.CanUnlock)
		{
			name = ChestManager.Instance.getChestName(id);
			quality = ChestManager.Instance.GetChestQuality(id);
			unlock_need_time = ChestManager.Instance.getUnlockTime(pos);
		}

		//choose state
		switch (state)
		{
			case ChestState.No:
				ToNoState();
				break;
			case ChestState.CanUnlock://when in canunlock state
				ToCanUnlockState();
				break;
			case ChestState.Unlocking:
				ToUnlockingState();
				break;
			case ChestState.CanOpen:
				ToCanOpenState();
				break;
		}
	}

	void ToNoState()
	{
		icon.sprite = ResourceManager.Instance.Load<Sprite>(NO_CHEST_ICON);

		bgTf.gameObject.SetActive(false);
		chestBgAnimator.gameObject.SetActive(false);
	}

	// chestCanUnlock
	void ToCanUnlockState()
	{
		icon.sprite = ResourceManager.Instance.Load<Sprite>(ChestManager.Instance.getIcon(pos));
		// When unlockingPos is -1, this chest can start unlocking and shows the blue prompt.
		// Otherwise it shows the locked text on a hidden background.
		if (ChestManager.Instance.unlockingPos == -1)
		{
			//可解锁
			timeBgImage.enabled = true;
			timeBgImage.sprite = ResourceManager.Instance.Load<Sprite>("UI/Chest/board_chesttimer01");
			timeBgImage.SetNativeSize();
			bgTf.gameObject.SetActive(true);
			diamondCostText.gameObject.SetActive(false);
			rightAwayImage.gameObject.SetActive(false);
			openNowTipText.gameObject.SetActive(false);
			timerImage.gameObject.SetActive(false);
			remainTimeText.color = blueColor;
			remainTimeText.gameObject.SetActive(true);
			remainTimeText.fontSize = remainTimeFontSize;
			remainTimeText.alignment = TextAnchor.MiddleCenter;
			unlock_need_time = ChestManager.Instance.getUnlockTime(pos);

			remainTimeText.text = clickUnlockStr;

		}
		else//解锁条已满,显示lock
		{
			remainTimeText.color = whiteColor;
			bgTf.gameObject.SetActive(true);
			timeBgImage.enabled = false;
			diamondCostText.gameObject.SetActive(false);
			rightAwayImage.gameObject.SetActive(false);
			openNowTipText.gameObject.SetActive(false);
			timerImage.gameObject.SetActive(false);
			remainTimeText.gameObject.SetActive(true);
			remainTimeText.text = Singleton<TextManager>.Instance["TXT_00130"];
			remainTimeText.fontSize = lockedFontSize;
			remainTimeText.alignment = TextAnchor.MiddleLeft;
		}
		// Both CanUnlock looks move the text 13 units left of its original x; ToUnlockingState
		// moves it back.
		remainTimeText.rectTransform.anchoredPosition = new Vector2(remainOldXPos - 13, 0);
		chestBgAnimator.gameObject.SetActive(false);
	}

	//chestCanUnlock //chestUnlocking
	void ToUnlockingState()
	{
		//back
		icon.sprite = ResourceManager.Instance.Load<Sprite>(ChestManager.Instance.getIcon(pos));
		timeBgImage.sprite = ResourceManager.Instance.Load<Sprite>("UI/Chest/board_chesttimer03");
		timeBgImage.SetNativeSize();
		bgTf.gameObject.SetActive(true);
		timeBgImage.enabled = true;

		//time show icon
		remainTime = (long)ChestManager.Instance.GetRemainTime(pos);
		remainTimeText.text = DateTimeHelper.getTimeStr2(remainTime);
		timerImage.gameObject.SetActive(true);
		remainTimeText.gameObject.SetActive(true);
		remainTimeText.fontSize = remainTimeFontSize;
		remainTimeText.alignment = TextAnchor.MiddleLeft;
		remainTimeText.color = whiteColor;
		remainTimeText.rectTransform.anchoredPosition = new Vector2(remainOldXPos, 0);

		diamondCostText.gameObject.SetActive(false);
		rightAwayImage.gameObject.SetActive(false);
		openNowTipText.gameObject.SetActive(false);
		chestBgAnimator.gameObject.SetActive(false);
	}

	void ToCanOpenState()
	{
		// The popup is switched to its can-open view even when it is not shown.
		chestInfoShow.ToCanOpenState(pos);

		icon.sprite = ResourceManager.Instance.Load<Sprite>(ChestManager.Instance.getIcon(pos));

		bgTf.gameObject.SetActive(false);
		chestBgAnimator.gameObject.SetActive(true);
	}

	private void ShowRemainTimeText(bool show)
	{
		// Acts only when the prompt is visible, that is CanUnlock with no slot unlocking; the
		// locked text is never hidden here.
		if (state == ChestState.CanUnlock && ChestManager.Instance.unlockingPos == -1)
		{
			if (remainTimeText == null)
				return;
			remainTimeText.gameObject.SetActive(show);
		}
	}

	private void OnDisable()
	{
	}
}
