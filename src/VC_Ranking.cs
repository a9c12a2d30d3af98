/*
 * Drives a three-tab ranking screen with league, global and friends tabs. Intial looks up the tab
 * buttons, labels and the two content panels by child name, and fills the labels from TextManager.
 * It wires each tab to SwitchShow with index 0, 1 or 2, and opens on the league tab. SwitchShow is
 * the single place that changes tab state, updating panels, label colors and tab background alpha
 * together. The back button returns to the main view and broadcasts that the ranking view closed.
 */
using UnityEngine;
using UnityEngine.UI;
using SelveNo;

public class VC_Ranking : ViewComponetBase  {

	private Button leagueBtn;
	private Button globleRankingBtn;
	private Button friendsBtn;

	private Text leagueText;
	private Text globleRankingText;
	private Text friendText;
	public Transform globleRankingObj;
	public Transform leagueObj;

	private Transform backButton;
	
	private Color selectedColor = new Color(1.0f,1.0f,1.0f,1.0f);
	/// <summary>
	/// Label color for inactive tabs, written as 0–255 channel values divided by 255 so each lands
	/// in Unity's 0–1 range.
	/// </summary>
	private Color unSelectedColor = new Color(18.0f / 255,89.0f / 255,157.0f / 255,1.0f);

	/// <summary>
	/// Index of the current tab. It starts at -1 so the first SwitchShow(0) in Intial is not
	/// skipped by the equality check. 0 is league, 1 is global, and any other value is friends.
	/// </summary>
	public int Show = -1;	

	public override void Intial(params object[] paras )
	{
		base.Intial(paras);

		leagueBtn = this.transform.FindChildRecursive("LeagueBtn").GetComponent<Button>();
		globleRankingBtn = this.transform.FindChildRecursive("GlobleRankingBtn").GetComponent<Button>();
		friendsBtn = this.transform.FindChildRecursive("FriendBtn").GetComponent<Button>();

		leagueText = this.transform.FindChildRecursive("LeagueText").GetComponent<Text>();

		leagueText.text = (string)TextManager.Instance ["TXT_00314"];

		globleRankingText = this.transform.FindChildRecursive("GlobleRankingText").GetComponent<Text>();

		globleRankingText.text = (string)TextManager.Instance ["TXT_00315"];
		
		friendText = this.transform.FindChildRecursive("FriendText").GetComponent<Text>();

		friendText.text = (string)TextManager.Instance ["TXT_00316"];;

		globleRankingObj = this.transform.FindChildRecursive("VC_GlobleRanking").transform;
		// This panel is set active here, but SwitchShow(0) below hides it again, leaving only the
		// league panel visible.
		globleRankingObj.gameObject.SetActive(true);

		leagueObj = this.transform.FindChildRecursive("VC_League");

		backButton = this.transform.Find("Back");
		backButton.GetComponent<Button>().onClick.AddListener(OnBack);

		// Must run after every lookup above, because SwitchShow touches all three buttons, all
		// three labels and both panels.
		SwitchShow(0);
		leagueBtn.onClick.AddListener(() =>{
			SwitchShow(0);
		});

		globleRankingBtn.onClick.AddListener(() =>{
			SwitchShow(1);
		});

		friendsBtn.onClick.AddListener(() =>{
			SwitchShow(2);
		});
	}

	private void OnBack()
	{
		// Returns to the main view first, then tells other listeners through MessageDispatcher
		// that the ranking view closed.
		Singleton<ViewManager>.Instance.SwitchView(ViewID.MainView, "Back3DCamera");

		ClientInnerMsg closedRankingView = new ClientInnerMsg (OPCODE_GAME.MsgClosedRankingView);
		Singleton<MessageDispatcher>.Instance.DispatchMessage(closedRankingView);
	}

	public void SwitchShow(int show)
	{
		// Selecting the current tab again does nothing, so repeat clicks neither redo the styling
		// nor set the league flag again.
		if (Show == show) 
		{
			return;
		}

		Show = show;
		if (Show == 0) 
		{
			leagueObj.gameObject.SetActive(true);
			globleRankingObj.gameObject.SetActive(false);
			
			leagueText.color = selectedColor;
			// Tab backgrounds keep their own RGB and only alpha changes: 1 for the selected tab
			// and 0 for the others, so only the selected tab's image is visible.
			Color color = leagueBtn.gameObject.GetComponent<Image>().color;
			leagueBtn.gameObject.GetComponent<Image>().color = new Color(color.r, color.g, color.b, 1.0f);
		
			globleRankingText.color = unSelectedColor;
			color = globleRankingBtn.gameObject.GetComponent<Image>().color;
			globleRankingBtn.gameObject.GetComponent<Image>().color = new Color(color.r, color.g, color.b, 0);				
			
			friendText.color = unSelectedColor;
			color = friendsBtn.gameObject.GetComponent<Image>().color;
			friendsBtn.gameObject.GetComponent<Image>().color = new Color(color.r, color.g, color.b, 0);	
			// Only the league branch sets this DataCenter flag; the other tabs leave it unchanged.
			DataCenter.Instance.isShowLeagueRankMsg = true;
		}
		else if (Show == 1) 
		{
			leagueObj.gameObject.SetActive(false);
			globleRankingObj.gameObject.SetActive(true);
			
			leagueText.color = unSelectedColor;
			Color color = leagueBtn.gameObject.GetComponent<Image>().color;
			leagueBtn.gameObject.GetComponent<Image>().color = new Color(color.r, color.g, color.b, 0);

			globleRankingText.color = selectedColor;
			color = globleRankingBtn.gameObject.GetComponent<Image>().color;
			globleRankingBtn.gameObject.GetComponent<Image>().color = new Color(color.r, color.g, color.b, 1.0f);						
			
			friendText.color = unSelectedColor;
			color = friendsBtn.gameObject.GetComponent<Image>().color;
			friendsBtn.gameObject.GetComponent<Image>().color = new Color(color.r, color.g, color.b, 0);	
		}
		else
		{

			// Reached for 2 and for any index other than 0 or 1. It hides both panels and styles
			// the friends tab as selected.
			leagueObj.gameObject.SetActive(false);
			globleRankingObj.gameObject.SetActive(false);
			
			leagueText.color = unSelectedColor;
			Color color = leagueBtn.gameObject.GetComponent<Image>().color;
			leagueBtn.gameObject.GetComponent<Image>().color = new Color(color.r, color.g, color.b, 0);
			
			globleRankingText.color = unSelectedColor;
			color = globleRankingBtn.gameObject.GetComponent<Image>().color;
			globleRankingBtn.gameObject.GetComponent<Image>().color = new Color(color.r, color.g, color.b, 0);
			
			friendText.color = selectedColor;
			color = friendsBtn.gameObject.GetComponent<Image>().color;
			friendsBtn.gameObject.GetComponent<Image>().color = new Color(color.r, color.g, color.b, 1.0f);	
		}
	}
}
