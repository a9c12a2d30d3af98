/*
 * Fills in and drives the detail popup for one chest slot, keyed by slot index `pos`, by reading
 * everything from ChestManager. One of ToCanUnlockState, ToUnlockingState or ToCanOpenState must
 * run first: each calls Init to resolve the widgets once, stores pos, id and state, and redraws
 * the texts, icons and card rows. While the popup is showing, onSecondTick polls ChestManager
 * every second; when the slot's state has changed it redraws through the matching To* method, and
 * otherwise it refreshes the countdown and the affordability colour. The operate button reads the
 * stored state and pos to request an unlock, a paid instant unlock or an open, then closes the
 * shared chestInfoShow container.
 */
using UnityEngine;
using UnityEngine.UI;
using Code.Limbo.Network.Module.Item;
using SelveNo;
using DG.Tweening;
using DG.Tweening.Core.Enums;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;

public class ChestPosInfoShow : BaseChestInfoShow
{
    /// <summary>
    /// Blue used by SetColor for the diamond cost when canRightAway(pos) is true; the unaffordable
    /// case sets Color.red directly.
    /// </summary>
    private Color diamondTextColor = new Color(18.0f / 255, 98.0f / 255, 158.0f / 255);
    private Color noDiamondTextColor = new Color(255.0f / 255, 0.0f, 0.0f / 255);

    private Sprite rareSprite;
    private Sprite epicSprite;

    /// <summary>
    /// Each localized label is fetched again from TextManager on every access rather than cached.
    /// </summary>
    private string stadiumLvStr
    {
        get
        {
            return (string)TextManager.Instance["TXT_00105"];
        }
    }
    private string otherChestUnlockingStr
    {
        get
        {
            return (string)TextManager.Instance["TXT_00106"];
        }
    }
    private string cardCountDescStaticStr
    {
        get
        {
            return (string)TextManager.Instance["TXT_00107"];
        }
    }
    private string canOpenDesc
    {
        get
        {
            return (string)TextManager.Instance["TXT_00108"];
        }
    }
    private string canUnlockDesc
    {
        get
        {
            return (string)TextManager.Instance["TXT_00109"];
        }
    }
    /// <summary>
    /// The remaining-time string is inserted into the format placeholder of the localized template.
    /// </summary>
    private string unlockingDesc(string time)
    {
        return string.Format((string)TextManager.Instance["TXT_00110"], time);
    }
    private string rightawayOperateStr
    {
        get
        {
            return (string)TextManager.Instance["TXT_00111"];
        }
    }
    private string unlockOperateStr
    {
        get
        {
            return (string)TextManager.Instance["TXT_00112"];
        }
    }
    private string rightawayOpenStr
    {
        get
        {
            return (string)TextManager.Instance["TXT_00113"];
        }
    }

    private Button operateButton;
    private Text operateText;
    private Text diamondCostText;
    private Image diamondImage;
    private Text nameText;
    private Image iconImage;
    /// <summary>
    /// Guards Init so that child lookups and the click listener registration happen only once;
    /// onOperateClick also ignores clicks until it is set.
    /// </summary>
    private bool inited = false;
    /// <summary>
    /// The last ChestManager state seen for pos; onSecondTick compares it with the fresh state to
    /// decide whether a full redraw is needed.
    /// </summary>
    private ChestState state = ChestState.No;
    
    private Text descriptionText;
    private Text cardCountText;
    private Text cardCountDescText;
    private Text garenteeText;
    private Text leagueBuffText;
    private Image cardImage2;
    private Text cardCounText2;
    private Image cardImage1;
    private Text cardCountText1;

    private Text stadiumLvText;

    /// <summary>
    /// Baseline Y positions captured once in Init; SetCard restores them before it may shift the
    /// rows up, so repeated calls do not accumulate offsets.
    /// </summary>
    private float cardCountTextYPos;
    private float stadiumTextYPos;
    private float cardCountDescTextYPos;

    private int pos;
    private uint id;
    
    /// <summary>
    /// The second row always uses the rare sprite; disabling only hides it and leaves the old text
    /// in place.
    /// </summary>
    private void SetCardCountText2(bool enable, int count = 0)
    {
        if(enable)
        {
            cardCounText2.text = "x" + count;
            cardImage2.sprite = rareSprite;
        }
        cardCounText2.gameObject.SetActive(enable);
    }

    /// <summary>
    /// The `rare` flag picks the rare sprite and false picks the epic sprite, so row 1 can hold
    /// either kind.
    /// </summary>
    private void SetCardCountText1(bool enable,int count = 0,bool rare = true)
    {
        if(enable)
        {
            cardCountText1.text = "x" + count;
            if(rare)
            {
                cardImage1.sprite = rareSprite;
            }
            else
            {
                cardImage1.sprite = epicSprite;
            }
        }
        cardCountText1.gameObject.SetActive(enable);
    }

    /// <summary>
    /// Idempotent, and it must run before any widget field is touched; every To* method calls it
    /// first.
    /// </summary>
    private void Init()
    {
       
        if (inited == false)
        {
            inited = true;
            if (operateButton == null)
            {
                operateButton = transform.FindChildRecursive("OperateButton").GetComponent<Button>();
            }
            // Registered inside the once-only block, because a second AddListener would make one
            // click run onOperateClick twice.
            operateButton.onClick.AddListener(onOperateClick);
            if (leagueBuffText == null)
            {
                // cardCounText2 is assigned again further down to the CardCountText2 object, so
                // after Init only leagueBuffText keeps the StadiumText component.
                leagueBuffText = cardCounText2  = transform.FindChildRecursive("StadiumText").GetComponent<Text>();
            }
            rareSprite = ResourceManager.Instance.Load<Sprite>("UI/Chest/icon_rarecard");
            epicSprite = ResourceManager.Instance.Load<Sprite>("UI/Chest/icon_epiccard");

            diamondCostText = transform.FindChildRecursive("DiamondText").GetComponent<Text>();
            diamondImage = transform.FindChildRecursive("DiamondCostImage").GetComponent<Image>();
            operateText = transform.FindChildRecursive("OperateText").GetComponent<Text>();
            descriptionText = transform.FindNextLayerChild("DescriptionText").GetComponent<Text>();
            iconImage = transform.FindNextLayerChild("ChestIconImage").GetComponent<Image>();
            var ChestBG = transform.FindChildRecursive("ChestBGImage");
            // Moves the background so it sits under the chest icon.
            ChestBG.transform.position = iconImage.transform.position;
            nameText = transform.FindNextLayerChild("ChestNameText").GetComponent<Text>();
            cardCountText = transform.FindChildRecursive("CardCountText").GetComponent<Text>();
            cardCountText1 = transform.FindChildRecursive("CardCountText1").GetComponent<Text>();
            cardImage1 = cardCountText1.transform.FindChildRecursive("CardImage").GetComponent<Image>();
            cardCounText2 = transform.FindChildRecursive("CardCountText2").GetComponent<Text>();
            cardImage2 = cardCounText2.transform.FindChildRecursive("CardImage").GetComponent<Image>();
            // Read before SetCard ever moves this text, so it records the layout position.
            cardCountTextYPos = cardCountText.transform.position.y;

            garenteeText = transform.FindChildRecursive("GarenteeText").GetComponent<Text>();
            garenteeText.text = (string)TextManager.Instance["TXT_00134"];

            cardCountDescText = transform.FindChildRecursive("CardCountDescText").GetComponent<Text>();
            stadiumLvText = transform.FindNextLayerChild("ChestLvText").GetComponent<Text>();
            cardCountDescText.text = cardCountDescStaticStr;
            cardCountDescTextYPos = cardCountDescText.transform.position.y;
            stadiumTextYPos = leagueBuffText.transform.position.y;
        }
    }

    private void onOperateClick()
    {
        if(inited == false)
        {
            return ;
        }
        switch(state)
        {
            case ChestState.No:
                break;
            case ChestState.CanUnlock:
                // An instant open is used only when another slot is already unlocking and the
                // player can pay; in every other case, including when the player cannot pay, it
                // falls back to a normal UnlockChest request.
                if (ChestManager.Instance.unlockingPos != -1 /*正在解锁了一个宝箱*/&&
                    ChestManager.Instance.unlockingPos != pos /*这个宝箱不是用户点击的宝箱*/ &&
                    ChestManager.Instance.canRightAway(pos) /*用户可以马上打开*/)
                {
                    ChestManager.Instance.OpenChest(0, pos);
                    chestInfoShow.Close();
                }
                else   // 解锁宝箱
                {
                    ChestManager.Instance.UnlockChest(pos);
                }
                // 如果是第一次的话，要接受打开新手引导宝箱的消息
                if(ChestManager.Instance.GetChestType(id) == ChestType.Guide && pos == 0 &&
                    ChestManager.Instance.chestRecord.guide_gained_count == 1)
                {
                    // Sent only for a guide chest in slot 0 while guide_gained_count is 1, after
                    // the unlock or open request has been issued.
                    ClientInnerMsg msgChestStartUnlock = new ClientInnerMsg(OPCODE_GAME.MsgChestStartUnlock);
                    MessageDispatcher.Instance.DispatchMessage(msgChestStartUnlock);
                }
                break;
            case ChestState.Unlocking:
                // If the diamonds are below the cost, nothing is sent and the popup stays open.
                if (Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Diamond >= ChestManager.Instance.getRightAwayCost(pos))
                {
                    ChestManager.Instance.RightAwayUnlockChest(pos);
                    chestInfoShow.Close();
                }
                break;
            case ChestState.CanOpen:
                // The cost passed is 0, because opening a ready chest is free.
                ChestManager.Instance.OpenChest(0  /*宝箱打开是没有消耗的*/ , pos);
                chestInfoShow.Close();
                break;
        }
    }
    public override void Show()
    {
        base.Show();
    }
    /// <summary>
    /// The remainTime argument is not read; the remaining time comes from ChestManager for the
    /// stored pos.
    /// </summary>
    public void onSecondTick(long remainTime)
    {
        // 如果宝箱不在显示就不处理了
        if (showing == false)
        {
            return;
        }
        // 订阅中的宝箱状态，以实现动态更新宝箱的内容。
        var state = this.state;
        // The previous value is kept in the local variable so a transition can be detected.
        this.state = ChestManager.Instance.getState(pos);
        if (state != this.state)
        {
            // Only transitions into Unlocking or CanOpen are redrawn; for any other new state only
            // the field is updated. The method then returns, so the countdown below waits for the
            // next tick.
            switch (this.state)
            {
                case ChestState.Unlocking:
                    ToUnlockingState(pos);
                    break;
                case ChestState.CanOpen:
                    ToCanOpenState();
                    break;
            }
            return;
        }

        switch (this.state)
        {
            case ChestState.Unlocking:
                // The countdown is shown only when this slot is the one currently unlocking.
                if(ChestManager.Instance.unlockingPos == pos)
                {
                    // 更新宝箱解锁时间的倒计时。
                    var remainSeconds = (long)ChestManager.Instance.GetRemainTime(pos);
                    // 如果没有剩余时间了，就让剩余时间为 0
                    if(remainSeconds < 0)
                    {
                        // Clamped so an overdue timer reads as zero; for example, -3 seconds
                        // becomes 0 before formatting.
                        remainSeconds = 0;
                    }
                    var text = DateTimeHelper.getTimeStr2(remainSeconds);     
                    descriptionText.text = unlockingDesc(text);
                }

                // The button text colour is updated on every tick, so it turns white as soon as
                // the diamond balance covers the cost.
                if (ChestManager.Instance.canRightAway(pos))
                {
                    operateText.color = Color.white;
                }
                else 
                {
                    operateText.color = Color.red;
                }
                
                break;
        }
    }
    // 显示成可以解锁宝箱状态。
    public void ToCanUnlockState(int pos)
    {
        // Entry point for a locked slot; it stores pos, id and state for later ticks and clicks.
        Init();
        // 记录这个显示的宝箱的位置。
        this.pos = pos;
        // 获取 id
        var id = ChestManager.Instance.getPosId(pos);
        this.id = id;
        state = ChestState.CanUnlock;
        var time = ChestManager.Instance.getUnlockTime(pos);
        var cardNum = ChestManager.Instance.getCardNum(id, ChestManager.Instance.getPosLv(pos));
        var name = ChestManager.Instance.getChestName(id);
        var text = DateTimeHelper.getTimeStr2(time);

        // 设置卡牌数值
        cardCountText.text = "x" + cardNum;
        SetCard(pos);

        nameText.text = name;
        iconImage.sprite = ResourceManager.Instance.Load<Sprite>(ChestManager.Instance.getIcon(pos));
        

        // 如果有其他宝箱正在解锁
        if(ChestManager.Instance.unlockingPos != pos &&
            ChestManager.Instance.unlockingPos != -1)
        {
            operateText.text = rightawayOpenStr;
            descriptionText.gameObject.SetActive(true);
            descriptionText.text = otherChestUnlockingStr;

            SetColor(pos);

            // 设置立刻打开需要的钻石数量
            uint diamondCost = ChestManager.Instance.getRightAwayCost(pos);
            diamondCostText.gameObject.SetActive(true);
            diamondCostText.text = diamondCost.ToString();
            diamondImage.gameObject.SetActive(true);
        }
        else
        {
            operateText.text = unlockOperateStr;
            descriptionText.gameObject.SetActive(true);
            // The formatted unlock duration is appended directly after the localized label.
            descriptionText.text = canUnlockDesc + text;
            diamondCostText.gameObject.SetActive(false);
            diamondImage.gameObject.SetActive(false);
        }
        // Label followed by the slot's level number.
        stadiumLvText.text = stadiumLvStr + ChestManager.Instance.getPosLv(pos);


        
        // Tells other listeners that the first guide chest (slot 0, guide_gained_count 1) is being
        // shown.
        if(ChestManager.Instance.GetChestType(id) == ChestType.Guide && pos == 0 &&
            ChestManager.Instance.chestRecord.guide_gained_count == 1)
        {
            ClientInnerMsg msgUnlock = new ClientInnerMsg(OPCODE_GAME.MsgUnlockFirstGuideChest);
            MessageDispatcher.Instance.DispatchMessage(msgUnlock);
        }
    }

    /// <summary>
    /// Sets the league text and the guaranteed rare/epic rows for the slot's chest id and level,
    /// and adjusts the vertical layout to match.
    /// </summary>
    private void SetCard(int pos)
    {
        id = ChestManager.Instance.getPosId(pos);
        // The league benefit is shown as a whole percentage; for example, 0.15 becomes 15, and any
        // fraction beyond that is truncated by the int cast.
        leagueBuffText.text = string.Format((string)TextManager.Instance["TXT_00301"], (string)TextManager.Instance[Singleton<DataCenter>.Instance.GetLeagueName()], (int)(Singleton<DataCenter>.Instance.GetLeagueRewardBenefit() * 100));
        var posLv = ChestManager.Instance.getPosLv(pos);
        int rareGarentessNum = ChestManager.Instance.getRareGarenteeNum(id, posLv);
        int epicGarentessNum = ChestManager.Instance.getEpicGarenteeNum(id, posLv);

        // check text pos
        cardCountText.transform.position = new Vector3(cardCountText.transform.position.x, cardCountTextYPos, cardCountText.transform.position.z);
        cardCountDescText.transform.position = new Vector3(cardCountDescText.transform.position.x, cardCountDescTextYPos, cardCountDescText.transform.position.z);
        leagueBuffText.transform.position = new Vector3(leagueBuffText.transform.position.x, stadiumTextYPos, leagueBuffText.transform.position.z);


        // When there is neither a rare nor an epic guarantee, both rows and the guarantee label
        // are hidden, and the count block moves up by offset = cardCountTextYPos - panel Y. For
        // example, with a baseline of 120 and a panel Y of 100, the offset is 20, so the
        // description moves from 80 to 60.
        if (rareGarentessNum == 0)
        {
            // no card 2
            if (epicGarentessNum == 0)
            {
                garenteeText.gameObject.SetActive(false);
                SetCardCountText2(false);
                SetCardCountText1(false);
                // clear pos
                var offset = cardCountTextYPos - this.transform.position.y;
                cardCountText.transform.position = new Vector3(cardCountText.transform.position.x, this.transform.position.y, cardCountText.transform.position.z);
                cardCountDescText.transform.position = new Vector3(cardCountDescText.transform.position.x, cardCountDescTextYPos - offset, cardCountDescText.transform.position.z);
                leagueBuffText.transform.position = new Vector3(leagueBuffText.transform.position.x, stadiumTextYPos - offset, leagueBuffText.transform.position.z);
            }
            else
            {
                // With epic cards only, the epic count goes in row 1 with the epic sprite.
                garenteeText.gameObject.SetActive(true);
                SetCardCountText1(true, epicGarentessNum, false);
                SetCardCountText2(false);
            }
        }
        // rare 1
        else
        {
            garenteeText.gameObject.SetActive(true);
            // card 2
            if (epicGarentessNum == 0)
            {
                // With rare cards only, row 1 shows them; when both kinds are guaranteed, rare
                // goes to row 2 and epic to row 1.
                SetCardCountText1(true, rareGarentessNum);
                SetCardCountText2(false);
            }
            else
            {
                SetCardCountText2(true, rareGarentessNum);
                SetCardCountText1(true, epicGarentessNum, false);
            }       
        }
    }

    /// <summary>
    /// Entry point for a slot whose timer is running; it shows the remaining time, the
    /// instant-unlock cost and the affordability colours.
    /// </summary>
    public void ToUnlockingState(int pos)
    {
        Init();
        // 记住这个宝箱的位置
        this.pos = pos;
        // 获取宝箱 ID
        var id = ChestManager.Instance.getPosId(pos);
        this.id = id;
        // 获取卡牌数目
        var cardNum = ChestManager.Instance.getCardNum(id, ChestManager.Instance.getPosLv(pos));

        // 获取宝箱名称
        var name = ChestManager.Instance.getChestName(id);
        // 获取立刻解锁宝箱需要的钻石数量
        var costDia = ChestManager.Instance.getRightAwayCost(pos);

        // 显示成解锁状态
        state = ChestState.Unlocking;
        // 获取解锁需要的时间
        var time = ChestManager.Instance.getUnlockTime(pos);
        // 获取这个宝箱剩余的时间
        var remainTime = (long)ChestManager.Instance.GetRemainTime(pos);
        // 获取剩余时间的描述符
        var text = DateTimeHelper.getTimeStr2(remainTime);
        
        // 设置图标
        iconImage.sprite = ResourceManager.Instance.Load<Sprite>(ChestManager.Instance.getIcon(pos));


        SetCard(pos);

        operateText.text = rightawayOperateStr;
        diamondCostText.text = costDia.ToString();
        diamondCostText.gameObject.SetActive(true);
        nameText.text = name;


        descriptionText.gameObject.SetActive(true);
        descriptionText.text = unlockingDesc(text);
        // "x" + card num text
        cardCountText.text = "x" + cardNum;
        diamondImage.gameObject.SetActive(true);

        // stadium label + posLv text
        stadiumLvText.text = stadiumLvStr + ChestManager.Instance.getPosLv(pos);

        SetColor(pos);
    }
    /// <summary>
    /// A pos of -1 means the stored pos is reused; onSecondTick calls it that way on a transition.
    /// </summary>
    public void ToCanOpenState(int pos = -1)
    {
        if(pos != -1)
        {
            this.pos = pos;
        }
        else
        {
            pos = this.pos;
        }
        Init();
        state = ChestState.CanOpen;
        // 获取宝箱 ID
        var id = ChestManager.Instance.getPosId(pos);
        this.id = id;

        SetCard(pos);

        operateText.text = (string)TextManager.Instance["TXT_00136"];
        diamondCostText.gameObject.SetActive(false);
        var name = ChestManager.Instance.getChestName(id);
        nameText.text = name;

        descriptionText.gameObject.SetActive(true);
        descriptionText.text = (string)TextManager.Instance["TXT_00135"];
        diamondImage.gameObject.SetActive(false);
        // The slot level label is hidden in this state, and the diamond cost and its icon are
        // hidden too.
        stadiumLvText.gameObject.SetActive(false);
    }

    /// <summary>
    /// Both the cost and the button text turn red when canRightAway(pos) is false.
    /// </summary>
    private void SetColor(int pos)
    {
        if (ChestManager.Instance.canRightAway(pos))
        {
            diamondCostText.color = diamondTextColor;
            operateText.color = Color.white;
        }
        else
        {
            diamondCostText.color = Color.red;
            operateText.color = Color.red;
        }
    }
}
