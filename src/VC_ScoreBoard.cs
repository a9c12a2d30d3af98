/*
 * Drives the match scoreboard: two morale bars per side, floating morale text, player names, home
 * and away backgrounds, the running score and a five-slot strip of per-round goal results. Intial
 * looks up child widgets and sprites once, guarded by cacheFlag, then on every call fills
 * everything from DataCenter, Game and the player profiles. After that, ReciveMessage keeps the
 * board current: round-finished messages write the new scores back into Game and redraw the round
 * strip, passion messages animate the bars and floating text, and profile and home/visit messages
 * refresh names and backgrounds. Delayed steps are scheduled with Invoke by method name.
 */
using UnityEngine;
using UnityEngine.UI;
using SelveNo;
using System.Collections.Generic;
using DG.Tweening;
using Google.Protobuf;
public class VC_ScoreBoard : ViewComponetBase
{
    Sprite winBg;
    Sprite loseBg;
    /// <summary>
    /// The top and down sliders of one side form a single bar. ShowPassion always moves the down
    /// slider with a tween, and moves the top one either at once or half a second later, so for a
    /// moment the gap between them shows the change.
    /// </summary>
    Slider myTopEnergy; // 上层血条
    Slider oppTopEnergy;
    Slider myDownEnergy; // 下层血条
    Slider oppDownEnergy;
    Image MyDownEnergyFill; // 下层血条条纹
    Image OppDownEnergyFill;
    
    protected Text myCenterScore;
    protected Text oppCenterScore;
    /// <summary>
    /// Divides each side's passion to give slider values in the 0 to 1 range, read from config in
    /// Intial as an int. For example, passion 30 with a max of 100 gives 0.3.
    /// </summary>
    float maxPassion = 0; // 士气值


    Text myPassion; // 飘字
    Text oppPassion;

    Text myUserName;
    Text oppUserName;

    Image myBg;
    Image oppBg;
    Sprite homeBg;
    Sprite visitBg;
    /// <summary>
    /// Per-side round slots, one pair per child of a Rounds node in child order: the Image shows
    /// the win or lose sprite and the Text shows the round number. RefreshResultUI writes slots 0
    /// to 4, so each Rounds node needs at least five children.
    /// </summary>
    List<KeyValuePair<Image, Text>> myScoreBoard = new List<KeyValuePair<Image, Text>>();
    List<KeyValuePair<Image, Text>> oppSocreBoard = new List<KeyValuePair<Image, Text>>();
    /// <summary>
    /// Set at the end of the first Intial so that later calls skip the child lookups and the list
    /// fills. Without it, every call would append the round slots again.
    /// </summary>
    bool cacheFlag = false;//缓存标识
    /// <summary>
    /// Called from ReciveMessage when a profile arrives, and relies on Intial having cached
    /// myUserName.
    /// </summary>
    public void SetMyName(string name)
    {
        myUserName.text = name;
    }

    public void SetOppName(string name)
    {
        oppUserName.text = name;
    }
    public override void Intial(params object[] paras)
    {
        base.Intial();
        if (!cacheFlag)
        {
            myTopEnergy = transform.FindChildRecursive("MyTopEnergy").GetComponent<Slider>();
            oppTopEnergy = transform.FindChildRecursive("OppTopEnergy").GetComponent<Slider>();
            myDownEnergy = transform.FindChildRecursive("MyDownEnergy").GetComponent<Slider>();
            oppDownEnergy = transform.FindChildRecursive("OppDownEnergy").GetComponent<Slider>();
            MyDownEnergyFill = transform.FindChildRecursive("MyFillImage").GetComponent<Image>();
            OppDownEnergyFill = transform.FindChildRecursive("OppFillImage").GetComponent<Image>();

            myPassion = transform.FindChildRecursive("MyPassion").GetComponent<Text>();
            oppPassion = transform.FindChildRecursive("OppPassion").GetComponent<Text>();

            maxPassion = GameConfigurations.Instance.GetMyBaseConfig<int>("Stat_MaxPassion");

            myBg = transform.FindChildRecursive("MyBg").GetComponent<Image>();
            oppBg = transform.FindChildRecursive("OppBg").GetComponent<Image>();

            homeBg = Singleton<SpritePool>.Instance.GetSprite("UI/Match/Board_Score_home");
            visitBg = Singleton<SpritePool>.Instance.GetSprite("UI/Match/Board_Score_visit");

            winBg=Singleton<SpritePool>.Instance.GetSprite("UI/Match/Symbol_Scorewin");
            loseBg=Singleton<SpritePool>.Instance.GetSprite("UI/Match/Symbol_Scorelose");


            myUserName = transform.FindChildRecursive("MyUserName").GetComponent<Text>();
            oppUserName = transform.FindChildRecursive("OppUserName").GetComponent<Text>();


            Transform myScore = transform.FindChildRecursive("MyScore");
            Transform oppScore = transform.FindChildRecursive("OppScore");
            // Each side's Rounds node is searched inside its own score root, because both roots
            // hold a child with that name.
            Transform myRounds = myScore.FindChildRecursive("Rounds");
            Transform oppRounds = oppScore.FindChildRecursive("Rounds");
            myCenterScore = transform.FindChildRecursive("MyCenterScore").GetComponent<Text>();
            oppCenterScore = transform.FindChildRecursive("OppCenterScore").GetComponent<Text>();
            for (int i = 0; i < myRounds.transform.childCount; i++)
            {
                var obj = myRounds.transform.GetChild(i);
                // The true argument lets inactive children be found, so slots that RefreshResultUI
                // has hidden are still cached.
                var bg = obj.GetComponentInChildren<Image>(true);
                var text = obj.GetComponentInChildren<Text>(true);
                myScoreBoard.Add(new KeyValuePair<Image, Text>(bg, text));
            }
            for (int i = 0; i < oppRounds.transform.childCount; i++)
            {
                var obj = oppRounds.transform.GetChild(i);
                var bg = obj.GetComponentInChildren<Image>(true);
                var text = obj.GetComponentInChildren<Text>(true);
                oppSocreBoard.Add(new KeyValuePair<Image, Text>(bg, text));
            }
        }

        // Clears any floating morale text left from an earlier showing on every Intial.
        if (myPassion != null)
        {
            myPassion.text = string.Empty;
        }
        if (oppPassion != null)
        {
            oppPassion.text = string.Empty;
        }
        myTopEnergy.value = Singleton<DataCenter>.Instance.MyPassion / maxPassion;
        oppTopEnergy.value = Singleton<DataCenter>.Instance.OppPassion / maxPassion;
        // Both layers start equal, so no change gap shows until the next ShowPassion.
        myDownEnergy.value = myTopEnergy.value;
        oppDownEnergy.value = oppTopEnergy.value;

        SelveNo.LoadProfileMsg myBasicInfo = Player.GetMyPlayer().Profile;
        SelveNo.LoadProfileMsg oppBasicInfo = Player.GetOppPlayer().Profile;
        // A profile with no BasicData yet gets the fallback text. MsgRecievePlayerprofile replaces
        // it with the nickname later.
        if (myBasicInfo.BasicData != null)
        {
            myUserName.text = myBasicInfo.BasicData.Nickname;
        }
        else
        {
            myUserName.text = Singleton<TextManager>.Instance["TXT_00225"];
        }
        if (oppBasicInfo.BasicData != null)
        {
            oppUserName.text = oppBasicInfo.BasicData.Nickname;
        }
        else
        {
            oppUserName.text = Singleton<TextManager>.Instance["TXT_00225"];
        }
        myCenterScore.text = Singleton<Game>.Instance.MyScore.ToString();
        oppCenterScore.text = Singleton<Game>.Instance.OppScore.ToString();


        RefreshResultUI();

        RefeshHomeOrVisit();
        cacheFlag = true;

    }

    /// <summary>
    /// The local side shows homeBg when at home and visitBg when away, and the opponent gets the
    /// other one. When away, both backgrounds are also rotated 180 degrees about Y, which mirrors
    /// them horizontally. The home branch resets that rotation, so switching back undoes the
    /// mirror.
    /// </summary>
    void RefeshHomeOrVisit()
    {
        if (Singleton<DataCenter>.Instance.IsHome)
        {
            myBg.sprite = homeBg;
            oppBg.sprite = visitBg;
            myBg.transform.localRotation = Quaternion.identity;
            oppBg.transform.localRotation = Quaternion.identity;
        }
        else
        {
            myBg.sprite = visitBg;
            myBg.transform.localRotation = Quaternion.Euler(0, 180, 0);
            oppBg.sprite = homeBg;
            oppBg.transform.localRotation = Quaternion.Euler(0, 180, 0);
        }
    }

    /// <summary>
    /// Compares each side's new ratio with its top slider. On a rise, the down slider tweens up
    /// over 0.5s and the top slider catches up when MysliValChange or OppsliValChange runs 0.5s
    /// later. On a fall, the top slider drops at once and the down slider tweens down behind it. In
    /// both cases the down fill flashes through two 0.25s colour tweens. An unchanged value leaves
    /// that bar alone.
    /// </summary>
    private void ShowPassion()
    {
        Color startColor = new Color(253f / 255f, 234f / 255f, 17f / 255f);//最初颜色
        Color finishColor = new Color(255f / 255f, 198f / 255f, 0, 1);//渐变颜色
        float myvalue = Singleton<DataCenter>.Instance.MyPassion / maxPassion;
        float oppvalue = Singleton<DataCenter>.Instance.OppPassion/maxPassion;
        if (myTopEnergy.value != myvalue)
        {
            if (myvalue > myTopEnergy.value)
            {
                myDownEnergy.DOValue(myvalue, 0.5f);
                MyDownEnergyFill.DOColor(startColor, 0.25f).OnComplete(() => { MyDownEnergyFill.DOColor(finishColor, 0.25f); });
                // Invoke finds the method by its name string, so renaming MysliValChange would
                // silently stop the top slider from catching up.
                Invoke("MysliValChange", 0.5f);
            }
            else 
            {
                myTopEnergy.value = myvalue;
                myDownEnergy.DOValue(myvalue, 0.5f);
                MyDownEnergyFill.DOColor(startColor, 0.25f).OnComplete(() => { MyDownEnergyFill.DOColor(finishColor, 0.25f); });
            }
        }
        if (oppTopEnergy.value != oppvalue)
        {
            if (oppvalue > oppTopEnergy.value)
            {
                oppDownEnergy.DOValue(oppvalue, 0.5f);
                OppDownEnergyFill.DOColor(startColor, 0.25f).OnComplete(() => { OppDownEnergyFill.DOColor(finishColor, 0.25f); });
                
                Invoke("OppsliValChange", 0.5f);
            }
            else
            {
                oppTopEnergy.value = oppvalue;
                oppDownEnergy.DOValue(oppvalue, 0.5f);
                OppDownEnergyFill.DOColor(startColor, 0.25f).OnComplete(() => { OppDownEnergyFill.DOColor(finishColor, 0.25f); });
            }
        }
        
    }

    public void MysliValChange()
    {
        // Copies the down slider instead of recomputing the ratio, so the top layer ends where the
        // down tween finished.
        myTopEnergy.value = myDownEnergy.value;
    }
    
    public void OppsliValChange()
    {
        oppTopEnergy.value = oppDownEnergy.value;
    }
    


    /// <summary>
    /// Shows the results in pages of five rounds. mystart is the 1-based number of the first round
    /// on the current page, and mylength is how many of its slots are filled.
    /// </summary>
    public void RefreshResultUI()
    {
        List<bool> myresult = Singleton<Game>.Instance.GetMyRoundResult();
        int mystart = 1;
        int mylength = 0;
        // When the count is a multiple of five, the last full page stays on screen instead of an
        // empty new one. For example, 7 results give start 6 and length 2; 10 results give start 6
        // and length 5; 0 results give start 1 (Clamp lifts -4 to 1) and length 0.
        if (myresult.Count % 5 == 0)
        {
            mystart = Mathf.Clamp(myresult.Count - 4, 1, myresult.Count);
            if (myresult.Count <= 5)
            {
                mylength = myresult.Count;
            }
            else
            {
                mylength = 5;
            }
        }
        else
        {
            mystart = (myresult.Count / 5) * 5 + 1;
            mylength = myresult.Count % 5;
        }
        for (int i = 0; i < mylength; i++)
        {
            int index = mystart + i;
            // index is 1-based, so the matching list entry is index - 1.
            bool result = myresult[index - 1];
            myScoreBoard[i].Key.gameObject.SetActive(true);
            myScoreBoard[i].Key.sprite = result ? winBg : loseBg;
            myScoreBoard[i].Value.text = index.ToString();
        }

        // Hides each unused slot's Image object but still labels its Text with the round number
        // that would go there. For example, with 7 results the hidden slots 2 to 4 read 8 to 10.
        for (int i = mylength; i < 5; i++)
        {
            int index = mystart + i;
            myScoreBoard[i].Key.gameObject.SetActive(false);
            myScoreBoard[i].Value.text = index.ToString();
        }

        // Uses the same paging as above for the opponent's results and slots.
        List<bool> oppresult = Singleton<Game>.Instance.GetOppRoundResult();
        int oppstart = 1;
        int opplength = 0;
        if (oppresult.Count % 5 == 0)
        {
            oppstart = Mathf.Clamp(oppresult.Count - 4, 1, oppresult.Count);
            if (oppresult.Count <= 5)
            {
                opplength = oppresult.Count;
            }
            else
            {
                opplength = 5;
            }
        }
        else
        {
            oppstart = (oppresult.Count / 5) * 5 + 1;
            opplength = oppresult.Count % 5;
        }
        for (int i = 0; i < opplength; i++)
        {
            int index = oppstart + i;
            bool result = oppresult[index - 1];
            oppSocreBoard[i].Key.gameObject.SetActive(true);
            oppSocreBoard[i].Key.sprite = result ? winBg : loseBg;
            oppSocreBoard[i].Value.text = index.ToString();
        }
        for (int i = opplength; i < 5; i++)
        {
            int index = oppstart + i;
            oppSocreBoard[i].Key.gameObject.SetActive(false);
            oppSocreBoard[i].Value.text = index.ToString();
        }
    }
    public override void ReciveMessage(IMessage message)
    {
        base.ReciveMessage(message);
        switch (message.OpCode())
        {
            // Scores from the message are shown and also stored in Game, so a later Intial shows
            // them. The goal result is filed for whichever side shot this round, judged by the
            // local player's IsShooting, before the strip is redrawn.
            case OPCODE_GAME.OpRoundFinished:
                RoundFinishedMsg finishmsg = message as RoundFinishedMsg;
                myCenterScore.text = finishmsg.RoundRet.MyScore.ToString();
                oppCenterScore.text = finishmsg.RoundRet.OppScore.ToString();
                Singleton<Game>.Instance.MyScore = finishmsg.RoundRet.MyScore;
                Singleton<Game>.Instance.OppScore = finishmsg.RoundRet.OppScore;
                Player myPlayer = (Player)EntityManager.Instance.GetEntity(Etype.MyPlayer);
                if (myPlayer.IsShooting)//自己射门
                {
                    Singleton<Game>.Instance.SetMyCurRoundGoal(finishmsg.RoundRet.IsGoal);
                }
                else//对手射门
                {
                    Singleton<Game>.Instance.SetOppCurRoundGoal(finishmsg.RoundRet.IsGoal);
                }
                RefreshResultUI();
                break;
            case OPCODE_GAME.MsgGetHomeOrVisit:
                RefeshHomeOrVisit();
                break;
            // Overwrites a name only when BasicData is present, and otherwise leaves the fallback
            // or earlier name in place.
            case OPCODE_GAME.MsgRecievePlayerprofile:
                SelveNo.LoadProfileMsg myBasicInfo = Player.GetMyPlayer().Profile;
                SelveNo.LoadProfileMsg oppBasicInfo = Player.GetOppPlayer().Profile;
                if (myBasicInfo.BasicData != null)
                {
                    SetMyName(myBasicInfo.BasicData.Nickname);
                }
                if (oppBasicInfo.BasicData != null)
                {
                    SetOppName(oppBasicInfo.BasicData.Nickname);
                }
                break;
            case OPCODE_GAME.MsgPassionChanged:
                // ShowPassion reads the new totals from DataCenter, while the message carries the
                // changes used for the floating text. A positive change shows as Morale+N, and a
                // negative one as Morale-N through the number's own sign. A zero change leaves the
                // text as it is. Any text shown is cleared 0.5s later.
                SelveNo.ClientInnerMsg msgPassion = message as SelveNo.ClientInnerMsg;
                ShowPassion();
                if (msgPassion.Has("MyPassion"))
                {
                    int myValue = msgPassion.Get<int>("MyPassion");
                    if (myPassion != null)
                    {
                        if (myValue > 0)
                        {
                            myPassion.text = "Morale+" + myValue;
                            Invoke("MyPassionTweenAlpha", 0.5f);
                        }
                        if (myValue < 0)
                        {
                            myPassion.text = "Morale" + myValue;
                            Invoke("MyPassionTweenAlpha", 0.5f);
                        }
                    }
                }
                if (msgPassion.Has("OppPassion"))
                {
                    int oppValue = msgPassion.Get<int>("OppPassion");
                    if (oppPassion != null)
                    {
                        if(oppValue>0)
                        {
                            oppPassion.text = "Morale+" + oppValue;
                            Invoke("OppPassionTweenAlpha", 0.5f);
                        }
                        if(oppValue<0)
                        {
                            oppPassion.text = "Morale" + oppValue;
                            Invoke("OppPassionTweenAlpha", 0.5f);                           
                        }
                    }
                }
                    break;
        }

    }
    /// <summary>
    /// Run by name through Invoke half a second after a morale change, and clears the floating
    /// text.
    /// </summary>
    public void MyPassionTweenAlpha()
    {
        myPassion.text=string.Empty;
    }
    public void OppPassionTweenAlpha()
    {
        oppPassion.text = string.Empty;
    }
}
