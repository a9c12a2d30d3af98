/*
 * Drives the league chest widget from ChestManager.chestRecord with three states, in priority
 * order. Any owned chest makes it openable. Otherwise, remaining daily gains show a progress bar
 * toward the goal-difference cost. Otherwise, it shows a cooldown countdown to league_next_time.
 * onSecondTick refreshes the countdown, re-reads the record once it runs out, and forwards each
 * tick to the popup.
 */
using UnityEngine;
using UnityEngine.UI;
using SelveNo;

//最强联赛宝箱

public class VC_LeagueChest : VC_BaseChest
{
	const string CAN_OPEN_IMAGE_PATH = "";
	const string COOL_DOWN_IMAGE_PATH = "UI/Icons/Icon_Chest00";

	/// <summary>
	/// UNINIT holds from start-up until the first onStateUpdate with the league id.
	/// </summary>
	public enum State
	{
		ACCUMULATING,
		CAN_OPEN,
		COOL_DOWNING,
		UNINIT,
	}

	State state = State.UNINIT;

	Text ballCountText;
	Text remainText;
	RectTransform bgRectTF;
	float bgWidth;
	RectTransform frontImageRectTF;
	private Button chestButton;
	Image icon;
	//弹出框
	LeagueChestInfoShow chestInfoShow;
	Image timeImage;

	private Animator chestBgAnimator;

	//data
	int league_goal_diff_count;
	long league_next_time;
	int league_owned_count;
	int league_today_can_gained_count;
	uint id;

	void FindUI()
	{
		chestInfoShow = base.transform.parent.parent.parent.FindNextLayerChild("LeagueChestInfoShow").GetComponent<LeagueChestInfoShow>();
		chestBgAnimator = base.transform.FindChildRecursive("ChestBGImage").GetComponent<Animator>();
		chestBgAnimator.gameObject.SetActive(false);
		ballCountText = base.transform.FindChildRecursive("BallCountText").GetComponent<Text>();
		// One Text serves two roles: the ball count while accumulating and the countdown while
		// cooling down.
		remainText = ballCountText;
		frontImageRectTF = (base.transform.FindChildRecursive("FrontImage") as RectTransform);
		bgRectTF = (base.transform.FindChildRecursive("BGImage") as RectTransform);
		// Full bar width, read once; the fill width is a fraction of it.
		bgWidth = bgRectTF.rect.width;
		timeImage = base.transform.FindChildRecursive("TimerImage").GetComponent<Image>();
		icon = base.transform.FindChildRecursive("ChestIcon").GetComponent<Image>();
		icon.sprite = ResourceManager.Instance.Load<Sprite>("UI/Icons/Icon_Chest02");
		chestButton = icon.gameObject.GetComponent<Button>();
		chestButton.onClick.AddListener(OnButtonClick);
		chestBgAnimator.transform.position = icon.transform.position;
		ToUninitState();
	}
	bool finded = false;

	public override void Init()
	{
		if (!finded)
		{
			finded = true;
			FindUI();
		}
		id = ChestManager.Instance.getLeagueId();
		onStateUpdate(id, DateTimeHelper.utcNow);
	}

	/// <summary>
	/// Only accumulating shows the popup, and only can-open acts; clicks in cooldown and uninit do
	/// nothing.
	/// </summary>
	void OnButtonClick()
	{
		switch (state)
		{
			case State.ACCUMULATING:
				chestInfoShow.ToAccumulatingState(id);
				chestInfoShow.Show();
				break;
			case State.CAN_OPEN:
				ChestManager.Instance.OpenChest(ChestManager.Instance.getLeagueId());
				break;
			case State.COOL_DOWNING:
				break;
			case State.UNINIT:
				break;
			default:
				break;
		}
	}

	public override void onSecondTick(long now)
	{
		base.onSecondTick(now);
		// Computed on every tick but used only while cooling down.
		long remainTime = league_next_time - now;
		if (state == State.COOL_DOWNING)
		{
			if (remainTime > 0)
			{
				remainText.text = DateTimeHelper.getTimeStr2(remainTime);
			}
			else
			{
				// Once the time is up, the record is re-read. If it has not changed, the state
				// stays cooldown and this runs again each second.
				onStateUpdate(id, now);
			}
		}
		// Unlike the countdown, the popup receives the current time, not the remaining seconds.
		chestInfoShow.onSecondTick(now);
	}

	public override void onStateUpdate(uint id, long now)
	{
		// Ignores updates for other chests, and everything before Init has set the id.
		if (this.id != id)
			return;
		league_goal_diff_count = ChestManager.Instance.chestRecord.league_goal_diff_count;
		league_today_can_gained_count = ChestManager.Instance.chestRecord.league_today_can_gained_count;
		league_next_time = ChestManager.Instance.chestRecord.league_next_time;
		league_owned_count = ChestManager.Instance.chestRecord.league_owned_count;

		long remainTime = league_next_time - now;
		if (league_owned_count > 0)
		{
			//To CAN_OPEN State
			state = State.CAN_OPEN;
			ToCanOpenState();
		}
		else if (league_today_can_gained_count > 0)
		{
			//To ACC State
			state = State.ACCUMULATING;
			ToAccumulatingState();

			// Float division keeps fractions: 3 of 10 gives 0.3, and with a 200-wide bar the fill
			// is 60 wide. A y of 0 keeps the height equal to the anchored span, and the text reads
			// " 3/10".
			float percent = (float)ChestManager.Instance.chestRecord.league_goal_diff_count / (float)ChestManager.league_goal_diff_cost;
			frontImageRectTF.sizeDelta = new Vector2(percent * bgWidth, 0);
			ballCountText.text = " " + ChestManager.Instance.chestRecord.league_goal_diff_count + "/" + ChestManager.league_goal_diff_cost;
		}
		else //进入冷却时间
		{
			//To COOL_DOWN State
			state = State.COOL_DOWNING;
			ToCoolDownState();

			// Fills the countdown at once rather than waiting for the next tick.
			remainText.text = DateTimeHelper.getTimeStr2(remainTime);
		}
	}

	void ToUninitState()
	{
		icon.sprite = ResourceManager.Instance.Load<Sprite>("UI/Icons/Icon_Chest02");
		bgRectTF.gameObject.SetActive(false);
		chestBgAnimator.gameObject.SetActive(false);
		timeImage.gameObject.SetActive(false);
	}

	void ToAccumulatingState()
	{
		bgRectTF.gameObject.SetActive(true);
		frontImageRectTF.gameObject.SetActive(true);
		icon.sprite = ResourceManager.Instance.Load<Sprite>(ChestManager.Instance.getIcon(id));
		remainText.alignment = TextAnchor.MiddleLeft;
		chestBgAnimator.gameObject.SetActive(false);
		timeImage.gameObject.SetActive(false);
	}

	void ToCanOpenState()
	{
		icon.sprite = ResourceManager.Instance.Load<Sprite>(ChestManager.Instance.getIcon(id));
		bgRectTF.gameObject.SetActive(false);
		chestBgAnimator.gameObject.SetActive(true);
		timeImage.gameObject.SetActive(false);
	}

	void ToCoolDownState()
	{
		icon.sprite = ResourceManager.Instance.Load<Sprite>(COOL_DOWN_IMAGE_PATH);
		bgRectTF.gameObject.SetActive(true);
		// The bar background stays visible to hold the countdown text, but the fill is hidden.
		frontImageRectTF.gameObject.SetActive(false);
		remainText.alignment = TextAnchor.MiddleLeft;
		chestBgAnimator.gameObject.SetActive(false);
		timeImage.gameObject.SetActive(true);
	}

}
