/*
 * Gift entry that, on Start, caches its name text, info text and icon image by child name.
 */
using UnityEngine;
using UnityEngine.UI;


public class GiftItem : MonoBehaviour {
	private Text itemName;
	private Text itemInfo;
	private Image icon;
	// Use this for initialization
	void Start () {
		itemName = transform.FindChildRecursive ("ItemName").GetComponent<Text> ();
		itemInfo = transform.FindChildRecursive ("ItemInfo").GetComponent<Text> ();
		icon = transform.FindChildRecursive ("ItemIcon").GetComponent<Image> ();
	}

	public void Params(string[] info,int image)
	{
	}
}
