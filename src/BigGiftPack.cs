/*
 * Gift-pack store page that shows itself only when OnOtherShow names the StorePart given to
 * SetParams, and hides for any other part.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
public class BigGiftPack : ViewComponetBase,IStoreView {
	public const string VC_GIFT_ITEM_PATH = "UIPrefab/ViewComponet/Store/VC_GiftItem";
	StorePart part;
	private Text tip;
	private Text pageText;
	private Button leftBtn;
	private Button rightBtn;
	private List<BigGiftPack> bigGiftPack;
	private GameObject giftItemPrefab;
	/// <summary>
	/// Caches the tip and page labels and the left and right paging buttons by child name, and
	/// loads the gift item prefab from VC_GIFT_ITEM_PATH.
	/// </summary>
	private void Init()
	{
		tip = transform.FindChildRecursive ("Tip").GetComponent<Text> ();
		pageText = transform.FindChildRecursive ("PageText").GetComponent<Text> ();
		leftBtn = transform.FindChildRecursive ("LeftBtn").GetComponent<Button> ();
		rightBtn = transform.FindChildRecursive ("RightBtn").GetComponent<Button> ();
		giftItemPrefab = ResourceManager.Instance.Load<GameObject> (VC_GIFT_ITEM_PATH);
	}

	public void SetParams(StorePart part)
	{
		this.part = part;
	}
	public void OnOtherShow(StorePart part)
	{
		if (this.part == part)
			gameObject.SetActive (true);
		else
			gameObject.SetActive (false);
	}
}
