/*
 * Reward popup for store purchases: ShowReward picks a builder by StorePart, and each builder puts
 * one row per reward into the content area and tracks it in ItemList. Chest rewards also store the
 * chest list and set HaveChest. On confirm, the chests are then opened one by one through the
 * shared OpenChestShow panel, and each panel callback opens the next. Awake must run first, since
 * it wires the confirm button and finds or creates that panel under the Canvas.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
public class RewardView : MonoBehaviour {
	const string REWORD_PREFAB = "UIPrefab/ViewComponet/Store/StoreRewardPrefab";
	private List<GameObject> ItemList = new List<GameObject>();
	/// <summary>
	/// Chest contents from the last chest reward; OpenChest reads them by curChestCount, so they
	/// must outlive the cleared row list.
	/// </summary>
	private List<SelveNo.ChestContent> ChestList = new List<SelveNo.ChestContent>();
	private Button ConfirmBtn;
	private Text ConfirmText;
	private Text titleText;
	RectTransform content;
	GameObject RewardPrefab;
	static System.Action<GameObject> ack;
	OpenChestShow chestShowPanel;
	GameObject  chestShowPanelPrefab;
	bool HaveChest = false;
	/// <summary>
	/// Index of the next chest to open; reset to 0 on confirm.
	/// </summary>
	int curChestCount;
	void Awake ()
	{
  		ConfirmBtn = transform.FindChildRecursive ("GetAttachmentBtn").GetComponent<Button> ();
		// Reward rows are destroyed on confirm. Chests are opened from ChestList, which is kept for
		// the chest panel's callback, and the panel is hidden either way.
		ConfirmBtn.onClick.AddListener (() =>
			{
				ItemList.ForEach(g=>{Destroy(g);});ItemList.Clear();
				if(HaveChest)
				{
					curChestCount = 0;
					OpenChest();
				}
				else{
					gameObject.SetActive(false);
				}
				foreach(var item in ItemList)
				{
					Destroy(item);
				}
				ItemList.Clear();
				HaveChest = false;
				gameObject.SetActive(false);
			});
		ConfirmText = ConfirmBtn.gameObject.transform.FindChildRecursive("Text").GetComponent<Text>();
		titleText  = transform.FindChildRecursive("TitleText").GetComponent<Text>();
		content = transform.FindChildRecursive ("RewardContent") as RectTransform;
		RewardPrefab = ResourceManager.Instance.Load<GameObject> (REWORD_PREFAB);
		Transform canvas = GameObject.Find ("Canvas").transform;
		Transform tempPanel = canvas.FindNextLayerChild("OpenChestShow");
		if(tempPanel!=null)
		{
			chestShowPanel = tempPanel.GetComponent<OpenChestShow>();
		}
		// If the Canvas has no OpenChestShow panel yet, one is made from the prefab and named so
		// that later lookups by name find it instead of making another.
		if(chestShowPanel == null)
		{
		 	chestShowPanelPrefab = ResourceManager.Instance.Load<GameObject>("UIPrefab/ViewComponet/OpenChestShow");
			 chestShowPanel = Instantiate(chestShowPanelPrefab).GetComponent<OpenChestShow>();
			chestShowPanel.gameObject.name = "OpenChestShow";
			chestShowPanel.transform.parent = GameObject.Find("Canvas").gameObject.transform;

		}
		// Resets the panel's transform after parenting, and keeps it hidden until a chest is
		// opened.
		RectTransform tempTrans = chestShowPanel.transform as RectTransform;
		tempTrans.position = new Vector3(0,0,0);
		tempTrans.localScale = new Vector3(1,1,1);
		tempTrans.rotation = Quaternion.Euler(0,0,0);
		chestShowPanel.gameObject.SetActive(false);
	}

    public void ShowReward(StorePart part, uint id, List<SelveNo.ChestContent> chestList)
    {
		// Daily, ball and gloves stores all reward one equipment row; any part not listed shows
		// nothing.
		switch(part)
		{
			case StorePart.ActiveStore:
				ShowBigGiftReward (id, chestList);
				break;
			case StorePart.DailyStore:
				ShowEquipReward (id);
				break;
			case StorePart.BallStore:
				ShowEquipReward (id);
				break;
			case StorePart.GlovesStore:
				ShowEquipReward (id);
				break;
			case StorePart.GoldStore:
				ShowGoldReward (id);
				break;
			case StorePart.GemStore:
				ShowGemReward (id);
				break;
		case StorePart.TreasureBox:
			ShowTreasureBox (id, chestList);
			break;
			default:
				break;
		}
    }
	void ShowTreasureBox(uint id,List<SelveNo.ChestContent> chestList)
	{
		// Adds a row for each chest-store entry with this chest id, then makes chestList current;
		// chestList needs at least one entry because its first ChestId is overwritten with id.
		var result = StoreManager.Instance.chestStoreData.ChestsData.Where (data => data.ChestId == id);
		foreach (var item in result) {
			GameObject tempPrefab = Instantiate(RewardPrefab,content);
			ItemList.Add(tempPrefab);
			tempPrefab.GetComponent<GetAttacnmentPrefab>().ShowChest1(id,item.Lv,1,true);
		}
		chestList [0].ChestId = id;
		ChestList = chestList;
		HaveChest = true;
  }
	void ShowGemReward(uint id)
	{
		var result = StoreManager.Instance.diamondStoreData.DiamondPacksData.Where (data => data.DiamondPackId == id);
		foreach (var item in result) {
			GameObject tempPrefab = Instantiate(RewardPrefab,content);
			ItemList.Add(tempPrefab);
			tempPrefab.GetComponent<GetAttacnmentPrefab>().ShowDiamond1(item.DiamondCount,true);
		}
	}
	void ShowGoldReward(uint id)
	{
		var result = StoreManager.Instance.coinStoreData.CoinPacksData.Where (data => data.CoinPackId == id);
		foreach (var item in result) {
			GameObject tempPrefab = Instantiate(RewardPrefab,content);
			ItemList.Add(tempPrefab);
			tempPrefab.GetComponent<GetAttacnmentPrefab>().ShowCoin1(item.CoinCount,true);
		}
	}
	void ShowBigGiftReward(uint id,List<SelveNo.ChestContent> chestList)
	{
		var result = StoreManager.Instance.activityStoreData.GiftBags.Where (data => data.Id == id);
		int chestIndex = 0;
		foreach (var item in result) {
			if(item.GiftChests!=null&&item.GiftChests.Count!=0)
			{
				// Each ShowTreasureBox call adds that chest's rows and overwrites entry 0, which
				// the loop below then reassigns.
				foreach(var temp in item.GiftChests)
				{
					ShowTreasureBox(temp.Id,chestList);
				}
				// Expands chests by count: with gift chests A×2 and B×1, chestList gets A, A, B at
				// indices 0 to 2, and indices past the list's end are skipped.
				foreach(var temp in item.GiftChests)
				{
					for(int k = 0; k < temp.Count; k++)
					{
						if(chestIndex < chestList.Count) chestList[chestIndex].ChestId = temp.Id;
						chestIndex++;
					}
				}
			}
			if(item.GiftEquips!=null&&item.GiftEquips.Count!=0)
			{
				foreach(var temp in item.GiftEquips)
				{
					ShowEquipReward(temp.Id);
				}
			}
			// A count of zero passes these checks, so a zero-coin or zero-diamond row is still
			// added.
			if(item.CoinCount>=0)
			{
				GameObject tempPrefab = Instantiate(RewardPrefab,content);
				ItemList.Add(tempPrefab);
				tempPrefab.GetComponent<GetAttacnmentPrefab>().ShowCoin1(item.CoinCount,true);
			}
			if(item.DiamondCount>=0)
			{
				GameObject tempPrefab = Instantiate(RewardPrefab,content);
				ItemList.Add(tempPrefab);
				tempPrefab.GetComponent<GetAttacnmentPrefab>().ShowDiamond1(item.DiamondCount,true);
			}
		}
	}

	void ShowEquipReward(uint id)
	{
		Equipment equip = EquipManager.Instance.GetEquipment (id);
		GameObject tempPrefab = Instantiate(RewardPrefab,content);
		ItemList.Add(tempPrefab);
		tempPrefab.GetComponent<GetAttacnmentPrefab>().ShowEquip1(id,true,1);
	}

	/// <summary>
	/// Shows the chest at curChestCount and advances the index once Show returns; when the panel's
	/// callback runs later, it opens the next chest while any remain, so two chests open index 0,
	/// then 1, then hide the popup.
	/// </summary>
	void OpenChest()
	{
		chestShowPanel.Show(ChestList[curChestCount].ChestId,ChestList[curChestCount],()=>{
			if(ChestList.Count > curChestCount){Debug.LogError(ChestList[curChestCount].ChestId+"              gggggggid");OpenChest();}
			else{
				gameObject.SetActive(false);
			}
		} );
		curChestCount++;
		Debug.LogError (curChestCount);
	}
	void OnDisable()
	{
	}
}
