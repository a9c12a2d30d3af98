/*
 * Describes one equipment item: its fixed data such as id, part, rarity and sort value, the
 * player's state such as rank, fragments and whether it is equipped, and text keys resolved
 * through TextManager each time they are read. Whether it can be upgraded depends on the fragment
 * count against the card cost EquipManager reports and on the rank being below a cap taken from
 * the rarity. Static helpers format localized status messages, iconPath builds a resource path and
 * fills icon from the first facade when it is empty, and CompareTo orders items by sortValue.
 */
using System;
using System.Collections.Generic;
using SelveNo;
using UnityEngine;


// Equipment
public class Equipment : IComparable
{
	public uint id;
	private string _nameId;
	public HomeType type;
	public FacadePart part;
	public Rarity rarity;
	public bool isUnlimited;
    public string icon;
	private string _descId;
	public int stadiumLv;
	public int abilityId;
	public int sortValue;
    public float price;
    public int ballWeight;
    public float itemSize;

	public int rank;

	/// <summary>
	/// The rarity's integer value is the rank cap, so the cap follows the numbering of the Rarity
	/// enum.
	/// </summary>
	public int maxRank
	{ 
		get
		{
			return (int)rarity;
		}
	}

	public int fragmentCount;

	public const int PART_COUNT = 6;

	public bool isEquiping;

	public bool canUpgrade
	{
		get
		{
			bool flag = false;
			// The cost comes from the single-argument GetAttribute overload for this id.
			int cardCost = EquipManager.Instance.GetAttribute(id).cardCost;
			if (fragmentCount >= cardCost)
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			// Both conditions must hold: with 12 fragments, a card cost of 10 and rank 2 against a
			// cap of 2, the result is false.
			flag &= (maxRank > rank);

			return flag;
		}
	}

    public bool alreadyHave;

	/// <summary>
	/// The setter stores a text key, and the getter looks that key up again on every read.
	/// </summary>
	public string name
	{
		get 
		{
			return (string)Singleton<TextManager>.Instance[_nameId];
		}
		set
		{
			_nameId = value;
		}
	}

	public string description
	{
		get
		{
			return (string)Singleton<TextManager>.Instance[_descId];
		}
		set
		{
			_descId = value;
		}
	}

	/// <summary>
	/// These static texts are resolved once, when the class is first initialized, and are not
	/// refreshed later.
	/// </summary>
	public static string maxRankText = (string)Singleton<TextManager>.Instance["TXT_00080"];

	public static string canntUpText = (string)Singleton<TextManager>.Instance["TXT_00081"];

	public static string NotUpgradeText(int cardCost)

	{
		return string.Format((string)Singleton<TextManager>.Instance["TXT_00083"], cardCost);
	}
	

	public static string notFoundText = (string)Singleton<TextManager>.Instance["TXT_00082"];

	public static string notFoundDetailedText(string s)
	{ 
        return string.Format((string)Singleton<TextManager>.Instance["TXT_00079"], s);
	}

	public static string StadiumUnlockText(int stadiumLv)
	{ 
        return string.Format((string)Singleton<TextManager>.Instance["TXT_00087"], stadiumLv);
	}
	
	
	public static string StadiumUnlockDetailedText(int stadiumLv)
	{ 
        return string.Format((string)Singleton<TextManager>.Instance["TXT_00085"], stadiumLv);
	}
	

    /// <summary>
    /// Builds a path under UI/EquipmentIcon; an empty icon is filled from the first facade's part
    /// folder and its icon name, and the result is stored in icon for later calls.
    /// </summary>
    public string iconPath()
    {
        if (string.IsNullOrEmpty(icon))
        {
            List<Facade> facade = EquipManager.Instance.GetFacade(id);
            // With no facade, or with a part outside the switch, icon stays empty and the path
            // ends at the folder prefix.
            if (facade != null && facade.Count > 0)
            {
                switch (facade[0].part)
                {
                    case FacadePart.JERSEY:
                        icon = "Jersey" + "/" + facade[0].icon;
                        break;
                    case FacadePart.SHIRTS:
                        icon = "Shorts" + "/" + facade[0].icon;
                        break;
                    case FacadePart.BOOTS:
                        icon = "Boots" + "/" + facade[0].icon;
                        break;
                    case FacadePart.ARMBAND:
                        icon = "Armband" + "/" + facade[0].icon;
                        break;
                    case FacadePart.GLOVES:
                        icon = "Gloves" + "/" + facade[0].icon;
                        break;
                    case FacadePart.BALL:
                        icon = "Ball" + "/" + facade[0].icon;
                        break;
                }
            }
        }
        return "UI/EquipmentIcon/" + icon;

    }


	/// <summary>
	/// Orders items by ascending sortValue so that List.Sort can arrange them.
	/// </summary>
	public int CompareTo(object obj)
	{
		if (obj == null)
		{
			// A null argument sorts before any item.
			return 1;
		}
		Equipment temp = obj as Equipment;
		if (temp != null)
		{
			return sortValue.CompareTo(temp.sortValue);
		}
		else
		{
			// Passing anything other than an Equipment throws ArgumentException.
			throw new ArgumentException("Object is not a Temperature");
		}
	}
}
