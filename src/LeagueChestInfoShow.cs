/*
 * Shows the league chest popup. ToAccumulatingState displays the chest name, a "count/cost"
 * progress string for league goal-difference balls and how many are still needed. ToCoolDownState
 * only sets a flag. Init lazily resolves the widgets once, and each To* method and tick calls it
 * first. The operate button simply closes the shared container.
 */
using UnityEngine;
using UnityEngine.UI;
using Code.Limbo.Network.Module.Item;
using System;
using DG.Tweening;
using SelveNo;

public class LeagueChestInfoShow : BaseChestInfoShow
{
    private string notOperateStr
    {
        get
        {
            return (string)TextManager.Instance["TXT_00116"];
        }
    }
    private string descLeagueBallStr(int ballCount)
    {
        return string.Format((string)TextManager.Instance["TXT_00117"], ballCount);
    }
    
    private Transform operateTF;
    private Button operateButton;
    private Text operateText;
    private Text nameText;
    private Text descriptionText;

    private const string EPIC_CARD_IMAGE = "EpicCardImage";
    private Image epicCardImage;
    private Text epicCardCountText;

    private const string RARE_CARD_IMAGE = "RareCardImage";
    private Image rareCardImage;
    private Text rareCardCountText;

    private const string STADIUM_TEXT = "StadiumText";
    private Text stadiumText;
    private Image iconImage;
    private Text ballCountText;

    private bool inited = false;
    /// <summary>
    /// Set true by ToCoolDownState and false by ToAccumulatingState; onSecondTick reads it together
    /// with `showing`.
    /// </summary>
    private bool isCoolDown = false;

    private void Init()
    {
        if (inited == false) 
        {
            inited = true;
            operateTF = transform.FindChildRecursive("OperateButton");
            operateText = operateTF.GetComponentInChildren<Text>();
            operateButton = operateTF.GetComponent<Button>();
            operateButton.onClick.AddListener(onOperateClick);
            nameText = transform.FindNextLayerChild("ChestNameText").GetComponent<Text>();
            descriptionText = transform.FindNextLayerChild("DescriptionText").GetComponent<Text>();
            iconImage = transform.FindNextLayerChild("ChestIconImage").GetComponent<Image>();
            ballCountText = transform.FindNextLayerChild("LeagueBallCountText").GetComponent<Text>();
        }
    }
    private void onOperateClick()
    {
            chestInfoShow.Close();
    }
    public void onSecondTick(long now)
    {
        // Init is called on every tick, but it does nothing after the first call.
        Init();
        // 如果自己就是目前还没有显示的状态，那么就不必更新了
        if (showing == false && isCoolDown == true)
        {
            return;
        }
    }

    public override void Show()
    {
        base.Show();
    }


    public void ToAccumulatingState(uint chest_id)
    {
        Init();

        // Progress string built from record and cost; for example, a count of 3 with a cost of 10
        // gives "3/10".
        var ballText = ChestManager.Instance.chestRecord.league_goal_diff_count + "/" + ChestManager.league_goal_diff_cost;
        var name = ChestManager.Instance.getChestName(chest_id);
        var cardNum = ChestManager.Instance.getCardNum(chest_id);
        var sprite = ResourceManager.Instance.Load<Sprite>("UI/Icons/Icon_Chest02");

        isCoolDown = false;

        ballCountText.text = ballText;

        nameText.text = name;
        // The number of balls still needed is cost minus count; with the example above, the
        // description receives 7.
        descriptionText.text = descLeagueBallStr(ChestManager.league_goal_diff_cost - ChestManager.Instance.chestRecord.league_goal_diff_count);
        descriptionText.text = descriptionText.text.Replace("\\n", "\n");
        iconImage.sprite = sprite;
    }
    public void ToCoolDownState()
    {
        Init();
        isCoolDown = true;
    }
}
