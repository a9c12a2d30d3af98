/*
 * Daily store entry: SetParams fills the icon, name and description, plus a price scaled by rarity
 * and by purchases so far. Both buttons use that stored price. The attribute button opens the
 * comparison view through StoreView, and the buy button calls the TheDailyStore found two levels
 * up.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;

public class ShoppingItem : MonoBehaviour {
	List<ShopItem> listShoppingItem;
	StoreView storeView;
    public uint equipID;
	Image image_Equip;
	Text equipName;
	Text equipLevel;
	Button bt_Atrribute;
	Button	bt_Buy;
	int totalTimes = 100;
	int price;
	Text priceText;
	int courrentEquipID;
	int buytimes;
	TheDailyStore theDailyStore;
	
	void Awake()
	{
		// Expects the grandparent to hold TheDailyStore; storeView is the first StoreView found in
		// the scene.
		theDailyStore = transform.parent.parent.GetComponent<TheDailyStore> ();
		storeView = FindObjectOfType<StoreView> ();
	 	image_Equip = transform.FindChildRecursive("EquipIcon").GetComponent<Image>();
		equipName = transform.FindChildRecursive("EquipName").GetComponent<Text>();
		equipLevel = transform.FindChildRecursive("EquipLevel").GetComponent<Text>();
	 	bt_Atrribute = transform.FindChildRecursive("AttributeBtn").GetComponent<Button>();
		bt_Atrribute.onClick.AddListener(()=>{
				
				// Passes 100 minus purchases so far as the remaining count, so 3 bought shows 97.
				storeView.ShowEquipAttrInfo(equipID, price,100 - buytimes);
				});
		bt_Buy = transform.FindChildRecursive("BuyBtn").GetComponent<Button>();
		bt_Buy.onClick.AddListener(()=>{
					theDailyStore.BuyEquip(equipID, price);
				});
		priceText = transform.FindChildRecursive ("Cost").GetComponent<Text> ();
	}
	
	public void SetParams(Equipment item, int price,int Boughtcount)
	{

		equipID = item.id;
		buytimes = Boughtcount;
		string iconPath = item.iconPath();
		 image_Equip.sprite = ResourceManager.Instance.Load<Sprite>(iconPath);
		equipName.text = item.name;
		// The level text is filled with the item description.
		equipLevel.text = item.description;
		// Price per extra purchase: common +1, rare +4, epic +20; for example base 50, epic,
		// bought 2 gives 90. Other rarities sell at the base price.
		switch (item.rarity) {
			case Rarity.COMMON:
				// The stored price always matches the shown one, so the buttons charge what the
				// player sees.
				priceText.text = (price + Boughtcount).ToString ();
				this.price = price + Boughtcount;
				break;
			case Rarity.RARE:
				priceText.text = (price + Boughtcount * 4).ToString ();
				this.price = price + Boughtcount * 4;
				break;
			case Rarity.EPIC:
				priceText.text = (price + Boughtcount * 20).ToString ();
				this.price = price + Boughtcount * 20;
				break;
			default:
				priceText.text = price.ToString ();
				this.price = price;
				break;
		}
	}

}
