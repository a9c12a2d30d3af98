using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Chest detail panel fields; Start and Update do nothing.
/// </summary>
public class ChestAttributeShow : MonoBehaviour {
	private Button CloseButton;
	private Image ChestIcon;
	private Text ChestName;
	private Text ChestLv;
	private Text CardsCountText;
	private Text LeaguelBonusText;
	private Text tipText;
	private Text RareCount;
	private Text RareText;
	private Text EqicText;
	private Button BuyBtn;
	private Text Price;
	private Text BuyTip;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
