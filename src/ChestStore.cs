/*
 * Chest store page that shows itself for its own StorePart only, plus a purchase call that sends
 * an external buy message.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChestStore : ViewComponetBase
	, IStoreView
{
	private RectTransform content;
	public const string ORDINARY_GOOD_PATH = "UIPrefab/Viewcomponet/VC_OrdinaryGood";

	private StorePart part;
	public override void Intial (params object[] paras)
	{
		base.Intial (paras); 
	}

	public void SetParams(StorePart part)
	{
		this.part = part;
	}
	
	/// <summary>
	/// Sends only the id; cost is used just for the local diamond check, and when diamonds fall
	/// short nothing is sent or reported.
	/// </summary>
	public void BuyEquip(uint id, int cost)
	{
		if (Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Diamond >= cost) {
			var msg = new SelveNo.BuyEquip ();
			msg.Id = id;
			Singleton<Game>.Instance.SendExternalMsg (msg);
		}
	}

	public void OnOtherShow(StorePart part)
	{
		if (this.part == part)
			gameObject.SetActive (true);
		else
			gameObject.SetActive (false);
	}
}
