/*
 * Tab button for a store part: clicking runs the given action with its part, then tells every
 * button in the shared list to light its Select marker only if its part matches, so one tab stays
 * highlighted.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ShoppingItemButton : MonoBehaviour {
	GameObject select;
	Text equipType;
	Button button;
	StorePart part;
    List<ShoppingItemButton> ButtonList;

	void Init()
	{
		select = transform.FindChildRecursive ("Select").gameObject;
		select.SetActive (false);
		equipType = transform.FindChildRecursive ("Text").GetComponent<Text> ();
	}

	void Awake()
	{
		Init ();
	}
	
	public void SetParams(List<ShoppingItemButton> list,StorePart part, System.Action<StorePart> action)
	{
		this.part = part;
        ButtonList = list;
		button = transform.GetComponentInChildren<Button>();
		// Each SetParams call adds another listener, so a second call would run the action twice
		// per click.
		button.onClick.AddListener (() => {
			action (part);
			select.SetActive (true);
			for(int i = 0; i < ButtonList.Count; ++i)
			{
				ButtonList[i].OtherClicked(part);
			}
		});
	}

	public void OtherClicked(StorePart part)
	{
		if (this.part == part) {
			select.SetActive (true);
		} else {
			select.SetActive (false);
		}
	}


}
