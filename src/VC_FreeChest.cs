/*
 * Drives the free chest widget from three counters in ChestManager.chestRecord: chests owned,
 * chests opened, and the time of the last free chest. onStateUpdate copies those counters, picks
 * one of no chest, one chest, two chests or over, sets the matching look and runs a tick at once.
 * onSecondTick counts down to the next free chest and calls GainChest when the wait has passed.
 * After that, the look changes only when onStateUpdate runs again. Clicking opens an owned chest,
 * or shows the popup with the current countdown text.
 */
using UnityEngine;
using UnityEngine.UI;
using SelveNo;


//For Big FreeChest

public class VC_FreeChest : VC_BaseChest
{

	const string NO_CHEST_IMAGE = "UI/Icons/Icon_Chest00";
	const string ONE_CHEST_IMAGE = "";
	const string TWO_CHEST_IMAGE = "";
	const string OVER_IMAGE = "UI/Icons/Icon_Chest00";

	/// <summary>
	/// UNINIT holds until an onStateUpdate call arrives with the matching free id.
	/// </summary>
	public enum State
	{
		NO_CHEST,
		ONE_CHEST,
		TWO_CHEST,
		OVER,
		UNINIT,
	}


	State state = State.UNINIT;
	//display
	Text remainTimeText;
	Button chestButton;
	Image icon;
	//弹出框
	FreeChestInfoShow chestInfoShow;
	Text ownedCountText;
	private Animator chestBgAnimator;

	//必要
	int free_opened_count;
	long free_last_time;
	int free_owner_count;
	/// <summary>
	/// Refreshed from ChestManager on every tick; onStateUpdate ignores any id that differs from
	/// it.
	/// </summary>
	uint free_id;

	void FindUI()
	{
		chestInfoShow = base.transform.parent.parent.parent.FindNextLayerChild("FreeChestInfoShow").GetComponent<FreeChestInfoShow>();
		chestBgAnimator = base.transform.FindChildRecursive("ChestBGImage").GetComponent<Animator>();
		chestBgAnimator.gameObject.SetActive(false);
		remainTimeText = base.transform.FindChildRecursive("RemainTimeBGImage").GetComponentInChildren<Text>();
		ownedCountText = base.transform.FindChildRecursive("OwnedCountText").GetComponent<Text>();
		Transform icontf = base.transform.FindChildRecursive("ChestIcon");
		icon = icontf.GetComponent<Image>();
		chestBgAnimator.transform.position = icon.transform.position;
		chestButton = icontf.GetComponent<Button>();
		chestButton.onClick.AddListener(OnClickChestButton);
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
		// Must be set before onStateUpdate, which returns early on an id mismatch.
		free_id = ChestManager.Instance.getFreeId();
		onStateUpdate(free_id, DateTimeHelper.utcNow);
	}

	void OnClickChestButton()
	{
		long now = DateTimeHelper.utcNow;
		switch (state)
		{
			case State.NO_CHEST:
				if (chestInfoShow != null)
				{
					// The popup receives exactly the text currently shown, not a fresh
					// computation.
					chestInfoShow.ToNoChest(remainTimeText.text);
					chestInfoShow.Show();
				}
				break;
			// One and two chests both open the free chest. The null check on the popup gates the
			// open even though the popup is not used.
			case State.ONE_CHEST:
				if (chestInfoShow != null)
				{
					ChestManager.Instance.OpenChest(ChestManager.Instance.getFreeId());
				}
				break;
			case State.TWO_CHEST:
				if (chestInfoShow != null)
				{
					ChestManager.Instance.OpenChest(ChestManager.Instance.getFreeId());
				}
				break;
			case State.OVER:
				if (chestInfoShow != null)
				{
					chestInfoShow.ToOverChest(remainTimeText.text);
					chestInfoShow.Show();
				}
				break;
			default:
				break;
		}
	}

	public override void onSecondTick(long now)
	{
		long remainTime = 0;
		free_id = ChestManager.Instance.getFreeId();
		switch (state)
		{
			case State.NO_CHEST:
				// Counts down only while fewer than 3 chests have been counted and fewer than 2
				// are held. Example: unlock time 3600, last 1000, now 2000 gives 3600 - 1000 =
				// 2600 seconds left. At 0 or below, GainChest is called on each tick until the
				// state changes.
				if (free_opened_count + free_owner_count < 3 && free_owner_count < 2)
				{
					remainTime = ChestManager.Instance.getUnlockTime(free_id) - (now - free_last_time);
					if (remainTime > 0)
					{
						remainTimeText.text = DateTimeHelper.getTimeStr2(remainTime);
					}
					else
					{
						//to one chest state
						ChestManager.Instance.GainChest(free_id);
					}
				}

				// Keeps the open popup's countdown in step with this widget.
				chestInfoShow.onSecondTick(remainTimeText.text);
				break;
			case State.ONE_CHEST:
				// With one chest held, the next one is granted only while fewer than 2 have been
				// opened; no text is updated here.
				if (free_opened_count < 2)
				{
					remainTime = ChestManager.Instance.getUnlockTime(free_id) - (now - free_last_time);
					if (remainTime <= 0)
					{
						//to two chest state
						ChestManager.Instance.GainChest(free_id);
					}
				}
				break;
			case State.TWO_CHEST:
				break;
			case State.OVER:
				// Counts down to the shared reset time; a past reset time gives a negative value.
				remainTime = ChestManager.next_reset_free_time - now;
				remainTimeText.text = DateTimeHelper.getTimeStr2(remainTime);
				break;
			case State.UNINIT:
				// Keeps retrying each tick, so the widget settles once a matching id arrives.
				onStateUpdate(free_id, now);
				break;
			default:
				break;
		}
	}

	public override void onStateUpdate(uint id, long now)
	{
		if (free_id != id)
			return;

		free_last_time = ChestManager.Instance.chestRecord.free_last_time;
		free_opened_count = ChestManager.Instance.chestRecord.free_opened_count;
		free_owner_count = ChestManager.Instance.chestRecord.free_owner_count;

		// Owned 0 with opened below 3 means waiting, owned 0 with opened exactly 3 means over, and
		// owned 1 or 2 means chests to open. Any other combination leaves state and look unchanged
		// and runs no tick.
		if (free_owner_count == 0
			&& free_opened_count < 3)
		{
			//To No Chest State
			state = State.NO_CHEST;
			ToNoChestState(now);
			// An immediate tick fills the countdown text without waiting for the next second.
			onSecondTick(now);
		}
		else if (free_owner_count == 0
			&& free_opened_count == 3)
		{
			//To Over Chest State
			state = State.OVER;
			ToOverChestState(now);
			onSecondTick(now);
		}
		else if (free_owner_count == 1)
		{
			//To One Chest State
			state = State.ONE_CHEST;
			ToOneChestState(now);
			onSecondTick(now);
		}
		else if (free_owner_count == 2)
		{
			//To Two Chest State
			state = State.TWO_CHEST;
			ToTwoChestState(now);
			onSecondTick(now);
		}
	}

	void ToNoChestState(long now)
	{
		icon.sprite = ResourceManager.Instance.Load<Sprite>(NO_CHEST_IMAGE);
		remainTimeText.transform.parent.gameObject.SetActive(false);
		ownedCountText.gameObject.SetActive(false);
		chestBgAnimator.gameObject.SetActive(false);
	}

	void ToOneChestState(long now)
	{
		icon.sprite = ResourceManager.Instance.Load<Sprite>(ChestManager.Instance.getIcon(free_id));

		remainTimeText.transform.parent.gameObject.SetActive(false);
		chestBgAnimator.gameObject.SetActive(true);
		// The same glow animation marks one or two openable chests.
		chestBgAnimator.Play("rotatinglights01");
	}

	void ToTwoChestState(long now)
	{
		icon.sprite = ResourceManager.Instance.Load<Sprite>(ChestManager.Instance.getIcon(free_id));

		remainTimeText.transform.parent.gameObject.SetActive(false);

		chestBgAnimator.gameObject.SetActive(true);
		chestBgAnimator.Play("rotatinglights01");
	}

	void ToOverChestState(long now)
	{
		icon.sprite = ResourceManager.Instance.Load<Sprite>(OVER_IMAGE);
		remainTimeText.transform.parent.gameObject.SetActive(false);
		chestBgAnimator.gameObject.SetActive(false);
	}

	/// <summary>
	/// Matches the empty look but also hides the owned count.
	/// </summary>
	void ToUninitState()
	{
		icon.sprite = ResourceManager.Instance.Load<Sprite>(NO_CHEST_IMAGE);
		remainTimeText.transform.parent.gameObject.SetActive(false);
		ownedCountText.gameObject.SetActive(false);
		chestBgAnimator.gameObject.SetActive(false);
	}

}
