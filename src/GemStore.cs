/*
 * Gem store page: initialisation is left to the base class, and OnOtherShow shows it only for the
 * StorePart set by SetParams.
 */
using UnityEngine;
using UnityEngine.UI;

public class GemStore : ViewComponetBase
	,IStoreView {

	private RectTransform content;
	
	StorePart part;
	public override void Intial (params object[] paras)
	{
		 base.Intial (paras);
	}
	
	public void SetParams(StorePart part)
	{
		this.part = part;
	}
	public void OnOtherShow(StorePart part)
	{
		if(this.part == part)
			gameObject.SetActive(true);
		else
			gameObject.SetActive(false);
	}
}
