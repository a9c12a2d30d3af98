/*
 * Store page that remembers its StorePart and, in OnOtherShow, shows itself only when the given
 * part matches and hides otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class GlovesStore : MonoBehaviour, IStoreView {

	private RectTransform content;
	StorePart part;
	// Use this for initialization
	void Start () {
	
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
