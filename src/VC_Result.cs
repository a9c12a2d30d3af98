/*
 * Runs the post-match result screen. It shows a win or lose banner and renders both player models
 * through their cameras into two half-screen textures used as backgrounds. It plays the win and
 * lose animations and launches fireworks over the winner. When the server's win or loss message
 * arrives, it updates the stored fan counts, animates the fan change, flies the coin pot to the
 * winner and opens a chest. Intial looks up the UI elements and starts the Congratulations
 * coroutine, which sets up models and cameras after a frame and a second. OnLeave cancels the
 * timers kept in allTimers and restores the camera positions saved during setup.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using SelveNo;
using UnityEngine;
using UnityEngine.UI;
using Image = UnityEngine.UI.Image;
using Random = UnityEngine.Random;

class VC_Result : ViewComponetBase
{
	//左右作为rendertexture保存作为背景图片！
	static RenderTexture leftRd;
	static RenderTexture rightRd;
    Camera myPlayerCamera;
    Camera oppPlayerCamera;
    Transform leftImage;
    Transform rightImage;
    /// <summary>
    /// Copy of the winner model's world position, taken in Congratulations; Congratulate places
    /// each firework at a random offset from it.
    /// </summary>
    Vector3 fireworkStartPos;
    Transform myTrophy;
    Transform oppTrophy;
    Text myFansFlowText;
    Text oppFansFlowText;
    Text myFansText;
    Text oppFansText;
    Button backbutton;
    Transform congrationGo;

    GameObject myCoinCount;
    GameObject oppCoinCount;
    GameObject totalCoinCount;
    Image myCoinIcon;
    Image oppCoinIcon;
    Image totalCoinIcon;
    Text myCoinText;
    Text oppCoinText;
    Text totalCoinText;
    VC_FightChest chest;
    /// <summary>
    /// The ten coin images TotalCoinIcon1 to TotalCoinIcon10 found in Intial; CoinAni flies every
    /// one of them along the coin path.
    /// </summary>
    List<Image> totalCoinList = new List<Image>();
    List<Image> totalCoinList2 = new List<Image>();

    /// <summary>
    /// Name of the path point being looked up, rebuilt on each loop pass in ReciveMessage.
    /// </summary>
    string coinPath;

    bool gainedRes = false;

    bool myWin;
    bool chestOk;
    uint chestId;

    /// <summary>
    /// Camera local positions saved before Congratulations moves both cameras to a shared offset;
    /// OnLeave puts them back.
    /// </summary>
    Vector3 player1CameraOrignPos;
    Vector3 player2CameraOrignPos;
    Animator textWinAnimator;
    Animator textLoseAnimator;

    /// <summary>
    /// Set by Back so that the firework loop in Congratulate stops at its next pass.
    /// </summary>
    bool haveBack = false;

	/// <summary>
	/// Timers that OnLeave cancels: the win-clip timer from Congratulations and the per-coin timers
	/// from CoinAni.
	/// </summary>
	List<Timer> allTimers = new List<Timer>(); 

    public override void Intial(params object[] paras)
    {
        base.Intial();
        gameObject.SetActive(true);

        // A pending timer named Chant is cancelled so it cannot fire while the result screen is
        // up.
        if (Timer.Contains("Chant"))
        {
            Timer.Cancel(Timer.GetTimerByName("Chant"));
        }

        if (Game.Instance.IsBeginner)
        {
            Game.Instance.HavePlayOnce = true;
        }

        transform.FindChildRecursive("Result").gameObject.SetActive(true);

        textWinAnimator = transform.FindChildRecursive("Text_Win").GetComponent<Animator>();
        textLoseAnimator = transform.FindChildRecursive("Text_Lose").GetComponent<Animator>();

        congrationGo = transform.Find("Congration");
        congrationGo.gameObject.SetActive(false);

        backbutton = transform.FindChildRecursive("Back").GetComponent<Button>();
        backbutton.onClick.AddListener(Back);
        myTrophy = transform.FindChildRecursive("myTrophy");
        oppTrophy = transform.FindChildRecursive("oppTrophy");
        myFansFlowText = myTrophy.Find("Flow").GetComponent<Text>();
        oppFansFlowText = oppTrophy.Find("Flow").GetComponent<Text>();

        myFansText = myTrophy.Find("MyFansText").GetComponent<Text>();
        oppFansText = oppTrophy.Find("OppFansText").GetComponent<Text>();
        // Fan labels start at the stored values from before the result message; AnimateText later
        // overwrites them with the updated values once the flow text has moved.
        myFansText.text = DataCenter.Instance.MyPlayerMsg.BasicData.Fans.ToString();
        oppFansText.text = DataCenter.Instance.OppPlayerMsg.BasicData.Fans.ToString();

        myPlayerCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.MyPlayerCamera);
        oppPlayerCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.OppPlayerCamera);
        leftImage = transform.FindChildRecursive("MyPlayerBg");
        rightImage = transform.FindChildRecursive("OppPlayerBg");
        // The coroutine runs only up to its first yield here, so the coin lookups below finish
        // before its setup steps run on a later frame.
        StartCoroutine(Congratulations());

        myCoinCount = transform.FindChildRecursive("MyCoinCount").gameObject;
        oppCoinCount = transform.FindChildRecursive("OppCoinCount").gameObject;
        totalCoinCount = transform.FindChildRecursive("TotalCoinCount").gameObject;
        myCoinCount.SetActive(false);
        oppCoinCount.SetActive(false);
        myCoinIcon = transform.FindChildRecursive("MyCoinIcon").GetComponent<Image>();
        oppCoinIcon = transform.FindChildRecursive("OppCoinIcon").GetComponent<Image>();
        // Bounds 1 to 10 find exactly ten coin images, named TotalCoinIcon1 through
        // TotalCoinIcon10.
        for (int i = 1; i < 11; i++)
        {
            Image totalCoinIcon = transform.FindChildRecursive("TotalCoinIcon" + i).GetComponent<Image>();
            totalCoinList.Add(totalCoinIcon);
        }
        myCoinText = transform.FindChildRecursive("MyCoinText").GetComponent<Text>();
        oppCoinText = transform.FindChildRecursive("OppCoinText").GetComponent<Text>();
        totalCoinText = transform.FindChildRecursive("TotalCoinText").GetComponent<Text>();
        // The pot in the middle shows twice the entry fee; CoinAni later moves that amount to the
        // winner's label and sets this one to 0.
        totalCoinText.text = (DataCenter.Instance.enterFee * 2).ToString();
        myCoinText.text = "0";
        oppCoinText.text = "0";
        chest = transform.FindChildRecursive("Chest").GetComponent<VC_FightChest>();

        EntityGenerator.Instance.SetDefaultHander(true);
        EntityGenerator.Instance.SetDefaultHander(false);
    }

    IEnumerator Congratulations()
    {
        yield return null;

        // Only one of the two banners is active, chosen by WinGame.
        if (Game.Instance.WinGame)
        {
            textLoseAnimator.gameObject.SetActive(false);
            textWinAnimator.gameObject.SetActive(true);
            textWinAnimator.Play("text_win");

        }
        else
        {
            textLoseAnimator.gameObject.SetActive(true);
            textWinAnimator.gameObject.SetActive(false);

            textLoseAnimator.Play("text_lose");
        }

        // A one-second pause lets the banner animation play before the sound, the congratulation
        // object and the model scene appear.
        yield return new WaitForSeconds(1);

        SoundsManger.Instance.Play(SoundID.Match_Over);
        congrationGo.gameObject.SetActive(true);

        //Init model and camera
        Transform result1 = Dummys.Instance.GetDummyTransform(Dummys.DummyType.ChallengePlayer);
        myPlayer.SetPosition(result1.GetPosition());
        myPlayer.SetRotation(Quaternion.identity);
        Transform result2 = Dummys.Instance.GetDummyTransform(Dummys.DummyType.Player2Pos);
        oppPlayer.SetPosition(result2.GetPosition());
        oppPlayer.SetRotation(Quaternion.identity);

        // The render textures are static, so they are created once at half the screen width by the
        // full height and reused by later result screens.
        if (leftRd == null)
        {
            leftRd = new RenderTexture(Screen.width / 2, Screen.height, 1);
        }
        if (rightRd == null)
        {
            rightRd = new RenderTexture(Screen.width / 2, Screen.height, 1);
        }

        CameraManager.Instance.SwitchCamera(CameraManager.CameraType.MyPlayerCamera, CameraManager.CameraType.OppPlayerCamera);
        Vector3 pos = new Vector3(3.407f, 1.36f, 0f);
        Camera myCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.MyPlayerCamera);
        // Each camera's original local position is saved before both are moved to the same local
        // offset, so that OnLeave can restore them.
        player1CameraOrignPos = myCamera.transform.localPosition;
        myCamera.transform.localPosition = pos;
        Camera oppCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.OppPlayerCamera);
        player2CameraOrignPos = oppCamera.transform.localPosition;
        oppCamera.transform.localPosition = pos;

        // Each camera draws into its own texture, and the two RawImages show these as the left and
        // right backgrounds.
        myPlayerCamera.targetTexture = leftRd;
        oppPlayerCamera.targetTexture = rightRd;
        leftImage.GetComponent<RawImage>().texture = leftRd;
        rightImage.GetComponent<RawImage>().texture = rightRd;

        Transform fireworkParent;
        if (Game.Instance.WinGame)
        {
            myPlayer.SetAnimationClip(AnimationId.PlayerGameWin01, true);
			// The one-shot win clip starts, and a timer set to that clip's length switches the
			// winner to the looping win clip; the timer is kept so OnLeave can cancel it.
			Timer t = Timer.Register(AnimationManager.Instance.GetClipLength(myPlayer.Animator, AnimationId.PlayerGameWin01), MyWinComplete);
			allTimers.Add(t);

			oppPlayer.SetAnimationClip(AnimationId.PlayerGameLose01, true);

            fireworkParent = myPlayer.transform;
        }
        else
        {
            myPlayer.SetAnimationClip(AnimationId.PlayerGameLose01, true);
            oppPlayer.SetAnimationClip(AnimationId.PlayerGameWin01, true);
            Timer t = Timer.Register(AnimationManager.Instance.GetClipLength(oppPlayer.Animator, AnimationId.PlayerGameWin01), OppWinComplete);
            allTimers.Add(t);

            fireworkParent = oppPlayer.transform;
        }

        myPlayerCamera.GetComponent<Animator>().Play("MyPlayerMatchOver");
        oppPlayerCamera.GetComponent<Animator>().Play("OppPlayerMatchOver");
        // A new vector is built from the winner's current position, so the fireworks use where the
        // winner stands at this moment.
        fireworkStartPos = new Vector3(fireworkParent.transform.position.x, fireworkParent.transform.position.y, fireworkParent.transform.position.z);
        StartCoroutine(Congratulate());

    }

    /// <summary>
    /// Timer callbacks that replace the winner's one-shot win clip with the looping one.
    /// </summary>
    void OppWinComplete()
    {
        oppPlayer.SetAnimationClip(AnimationId.PlayerGameWinLoop, true);
    }

    private void MyWinComplete()
    {
        myPlayer.SetAnimationClip(AnimationId.PlayerGameWinLoop, true);
    }

    public override void OnRenderUpdate()
    {
        base.OnRenderUpdate();
        // Keys N and M switch my model to the looping or the one-shot win clip while this view is
        // updating.
        if (Input.GetKeyDown(KeyCode.N))
        {
            myPlayer.SetAnimationClip(AnimationId.PlayerGameWinLoop, true);
        }
        if (Input.GetKeyDown(KeyCode.M))
        {
            myPlayer.SetAnimationClip(AnimationId.PlayerGameWin01, true);
        }
    }


    /// <summary>
    /// Shows the fan change for both sides. myFlow and oppFlow are the new count minus the old one,
    /// written with a leading plus when above zero (5 shows +5, 0 shows 0, -3 shows -3). Each flow
    /// label moves for 2.5 seconds (aniTime minus 1.5) and then sets its fans label from
    /// DataCenter, which ReciveMessage has already updated. A timer fires after 2 seconds and fades
    /// both labels to transparent over the next 2 seconds.
    /// </summary>
    void AnimateText(int myFlow, int oppFlow)
    {
        float aniTime = 4; //奖杯动画时间
        Transform myDownPosTransform = transform.FindChildRecursive("MyDownPos");
        Transform oppDownPosTransform = transform.FindChildRecursive("OppDownPos");

        myFansFlowText.gameObject.SetActive(true);
        oppFansFlowText.gameObject.SetActive(true);
        // On a win, my label starts at MyDownPos and moves to just below my fans text, while the
        // opponent's label moves to just above OppDownPos. A loss mirrors this between the two
        // sides.
        if (Game.Instance.WinGame)//赢了一次升高一次高度
        {
            myFansFlowText.text = myFlow > 0 ? "+" + myFlow : myFlow.ToString();
            oppFansFlowText.text = oppFlow > 0 ? "+" + oppFlow : oppFlow.ToString();//不影响服务器数据

            myFansFlowText.transform.localPosition = myDownPosTransform.transform.localPosition;
            myFansFlowText.transform.DOMoveY(myFansText.transform.position.y - .16f, aniTime - 1.5f).OnComplete(() =>
            {
                myFansText.text = DataCenter.Instance.MyPlayerMsg.BasicData.Fans.ToString();
            });
            oppFansFlowText.transform.DOMoveY(oppDownPosTransform.transform.position.y + .16f, aniTime - 1.5f).OnComplete(() =>
            {
                oppFansText.text = DataCenter.Instance.OppPlayerMsg.BasicData.Fans.ToString();
            });
            Timer.Register(2, () =>
            {
                myFansFlowText.DOColor(new Color(1, 1, 1, 0), aniTime - 2);
                oppFansFlowText.DOColor(new Color(1, 1, 1, 0), aniTime - 2);
            });
        }
        else
        {
            myFansFlowText.text = myFlow > 0 ? "+" + myFlow : myFlow.ToString();
            oppFansFlowText.text = oppFlow > 0 ? "+" + oppFlow : oppFlow.ToString();  //不影响服务器数据

            myFansFlowText.gameObject.SetActive(true);
            oppFansFlowText.gameObject.SetActive(true);
            oppFansFlowText.transform.localPosition = oppDownPosTransform.transform.localPosition;
            oppFansFlowText.transform.DOMoveY(oppFansText.transform.position.y - .16f, aniTime - 1.5f).OnComplete(() =>
            {
                oppFansText.text = DataCenter.Instance.OppPlayerMsg.BasicData.Fans.ToString();

            });
            myFansFlowText.transform.DOMoveY(myDownPosTransform.transform.position.y + .16f, aniTime - 1.5f).OnComplete(() =>
            {
                myFansText.text = DataCenter.Instance.MyPlayerMsg.BasicData.Fans.ToString();
            });
            Timer.Register(2, () =>
            {
                oppFansFlowText.DOColor(new Color(1, 1, 1, 0), aniTime - 2);
                myFansFlowText.DOColor(new Color(1, 1, 1, 0), aniTime - 2);
            });
        }
    }

    /// <summary>
    /// Clears the opponent's profile data and sets haveBack so the fireworks stop. It then closes
    /// the emotion widget, returns to the main view and dispatches a message that the match view
    /// closed.
    /// </summary>
    void Back()
    {
        oppPlayer.Profile.BasicData = null;
        haveBack = true;
        ViewManager.Instance.CloseGlobalWidget(GlobalWidgetID.GW_Emotion);
        ViewManager.Instance.SwitchView(ViewID.MainView);
        ClientInnerMsg msg = new ClientInnerMsg(OPCODE_GAME.MsgClosedMatchView);
        MessageDispatcher.Instance.DispatchMessage(msg);
    }

    /// <summary>
    /// Handles the match result. The chest opens after 1.5 seconds, and my fans come from the
    /// message. The opponent's fans also come from the message against a human, or from
    /// CalFansByMatchResult against a robot. Both counts are stored in DataCenter before
    /// AnimateText runs a second later. The coin pot flies to the winner's coin label after 1.5
    /// seconds.
    /// </summary>
    public override void ReciveMessage(Google.Protobuf.IMessage message)
    {
        base.ReciveMessage(message);

        OPCODE_GAME opCode = message.OpCode();
        switch (opCode)
        {
            
            case OPCODE_GAME.OpYouWin:
                YouWinMsg msg = message as YouWinMsg;
                Timer.Register(1.5f, () =>
                {
                    chest.Show(true, msg.ChestId);
                });
                int myPrefans = (int)DataCenter.Instance.MyPlayerMsg.BasicData.Fans;
                int myNowFans = (int)msg.WinerFans;
                DataCenter.Instance.MyPlayerMsg.BasicData.Fans = msg.WinerFans;
                int oppPrefans = (int)DataCenter.Instance.OppPlayerMsg.BasicData.Fans;
                int oppNowFans = 0;
                if (Player.GetOppPlayer().Profile.BasicData.IsRobot)
                {
                    // The robot's own fans are passed first, with result false because the robot
                    // lost, so it gets back a negative change.
                    oppNowFans = oppPrefans + CalFansByMatchResult(false, oppPrefans, myPrefans);
                }
                else
                {
                    oppNowFans = (int)msg.LoserFans;
                }
                // The count is clamped at zero before the cast to uint, so a large loss cannot
                // wrap to a huge count.
                if (oppNowFans < 0)
                {
                    oppNowFans = 0;
                }
                DataCenter.Instance.OppPlayerMsg.BasicData.Fans = (uint)oppNowFans;

                Timer.Register(1.0f, () =>
                {
                    AnimateText(myNowFans - myPrefans, oppNowFans - oppPrefans);
                });

                myCoinCount.SetActive(true);
                // The win path uses points totalPathPoint1 to totalPathPoint7; the loss path below
                // uses totalPathPoint8 to totalPathPoint14.
                Vector3[] v = new Vector3[7];
                for (int i = 0; i < v.Length; i++)
                {
                    coinPath = "totalPathPoint" + (i + 1);
                    v[i] = transform.FindChildRecursive(coinPath).transform.position;
                }
                Timer.Register(1.5f, () =>
                {
                    CoinAni(v, myCoinIcon, myCoinText);
                });

                break;

            case OPCODE_GAME.OpYouLost:

                YouLoseMsg losemsg = message as YouLoseMsg;
                // Against a robot, once the chest guide is done, a random normal chest replaces
                // the chest id from the message.
                if (Player.GetOppPlayer().IsRobot && Archive.GetChestGuided())
                {
                    Timer.Register(1.5f, () =>
                    {
                        chest.Show(false, ChestManager.Instance.getNormalChestIdRandom());
                    });
                }
                else
                {
                    Timer.Register(1.5f, () =>
                    {
                        chest.Show(false, losemsg.ChestId);
                    });
                }

                int myprefans = (int)DataCenter.Instance.MyPlayerMsg.BasicData.Fans;
                int mynowFans = (int)losemsg.LoserFans;
                DataCenter.Instance.MyPlayerMsg.BasicData.Fans = losemsg.LoserFans;
                int oppprefans = (int)DataCenter.Instance.OppPlayerMsg.BasicData.Fans;
                int oppnowFans = 0;
                if (Player.GetOppPlayer().Profile.BasicData.IsRobot)
                {
                    // The robot won here, so result is true and the robot gains fans.
                    oppnowFans = oppprefans + CalFansByMatchResult(true, oppprefans, myprefans);
                }
                else
                {
                    oppnowFans = (int)losemsg.WinerFans;
                }
                if (oppnowFans < 0)
                {
                    oppnowFans = 0;
                }
                DataCenter.Instance.OppPlayerMsg.BasicData.Fans = (uint)oppnowFans;
                Timer.Register(1.0f, () =>
                {
                    AnimateText(mynowFans - myprefans, oppnowFans - oppprefans);
                });

                oppCoinCount.SetActive(true);
                Vector3[] v1 = new Vector3[7];
                for (int i = 0; i < v1.Length; i++)
                {
                    coinPath = "totalPathPoint" + (i + 8);
                    v1[i] = transform.FindChildRecursive(coinPath).transform.position;
                }
                Timer.Register(1.5f, () =>
                {
                    CoinAni(v1, oppCoinIcon, oppCoinText);
                });

                break;

        }
    }
	/// <summary>
	/// 比赛结果，收到LoseMsg或者WinMsg再算
	/// </summary>
	/// <param name="result"></param>
	/// <param name="myfans"></param>
	/// <param name="oppFnas"></param>
	/// <returns></returns>
	int CalFansByMatchResult(bool result, int myfans, int oppFnas)
	{
		// Works out a robot's fan change from the current stadium's numbers, with myfans as the
		// robot's count and oppFnas as the other side's. Stadiums are indexed from a stadiumId of
		// 1. The change shifts by 1.5 times the square root of the gap between the counts: upward
		// when the robot has fewer fans, downward when it has more.
		StadiumItem si = DataCenter.Instance.AllStadiumsData.Stadiums[DataCenter.Instance.stadiumId - 1];
		float winLostRatio = si.WinLossRatio;
		float fansGap = 0;//调控赢一次赢的比输了一次输的更多，反之更少
		if (oppFnas > myfans)
		{
			fansGap = 1.5f;
		}
		else
		{
			fansGap = -1.5f;
		}
		// Example with FansWinNum 10, robot at 100 and other side at 136: the shift is 1.5 and the
		// square root is 6. A win gives 10 + 9 = 19, kept within 1 to 20. A loss with ratio 1
		// gives (-10 + 9) / 1 = -1.
		if (result)
		{
			int dtwinnum = (int)(si.FansWinNum + fansGap * Mathf.Sqrt(Mathf.Abs(myfans - oppFnas)));//胜利一次得座椅数
			dtwinnum = (int)Mathf.Clamp(dtwinnum, 1, si.FansWinNum * 2);
			return dtwinnum;
		}
		else
		{
			// The loss is divided by WinLossRatio, cut toward zero by the int cast, then held
			// between minus twice FansWinNum and -1. With the robot at 136, the other side at 100
			// and ratio 1, the result is (-10 - 9) / 1 = -19.
			int dtlossnum = (int)((-si.FansWinNum + fansGap * Mathf.Sqrt(Mathf.Abs(oppFnas - myfans))) / winLostRatio);//失败一次失去座椅数
			if (dtlossnum < -si.FansWinNum * 2)
			{
				dtlossnum = -(int)(si.FansWinNum * 2);
			}
			if (dtlossnum > -1)
			{
				dtlossnum = -1;
			}
			return dtlossnum;
		}
	}

    /// <summary>
    /// Swaps my model back to the home model if the game is not at home. It then restores both
    /// camera positions saved in Congratulations and cancels the kept timers.
    /// </summary>
    public override void OnLeave()
    {
        base.OnLeave();
        if (!DataCenter.Instance.IsHome)
        {
            Player.GetMyPlayer().ChangeModel(EntityGenerator.Instance.MyPlayer(HomeType.Home, DataCenter.Instance.male, true, false), false);
            DataCenter.Instance.IsHome = true;
        }
        Camera myCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.MyPlayerCamera);
        myCamera.transform.localPosition = player1CameraOrignPos;
        Camera oppCamera=CameraManager.Instance.GetCamera(CameraManager.CameraType.OppPlayerCamera);
        oppCamera.transform.localPosition = player2CameraOrignPos;

		foreach (Timer t in allTimers)
		{
			t.Cancel();
		}
    }
    /// <summary>
    /// Flies each of the ten coin images along path v, starting them 0.07 seconds apart, so the
    /// last one starts at 0.63 seconds. Each flight takes one second on a Catmull-Rom path. When
    /// any coin lands, the target label shows twice the entry fee and the pot shows 0, so later
    /// landings rewrite the same values.
    /// </summary>
    void CoinAni(Vector3[] v, Image coinIcon, Text coinText)
    {
        for (int i = 0; i < totalCoinList.Count; i++)
        {
            var img = totalCoinList[i];
            Timer t = Timer.Register(i * 0.07f, () =>
            {
                img.transform.DOPath(v, 1.0f, PathType.CatmullRom, PathMode.Full3D, 10).OnComplete(() =>
                {
                    coinText.text = (DataCenter.Instance.enterFee*2).ToString();
                    totalCoinText.text = "0";
                }); ;
            });
			allTimers.Add(t);
        }
    }
    /// <summary>
    /// Fires eight fireworks half a second apart and stops early once Back has run. Each firework
    /// sits at a random offset from fireworkStartPos: up to 1.8 either way on x, 1.5 to 1.8 up, and
    /// 1 to 1.5 along z.
    /// </summary>
    IEnumerator Congratulate()
    {
        for (int i = 0; i < 8; i++)
        {
            if (haveBack)
            {
                yield break;
            }
            Vector3 randomPos = new Vector3(fireworkStartPos.x + Random.Range(-1.8f, 1.8f), fireworkStartPos.y + Random.Range(1.5f, 1.8f), fireworkStartPos.z + Random.Range(1f, 1.5f));
            Effects.Instance.Play(EffectID.Fireworks, randomPos, 1f);
            yield return new WaitForSeconds(0.5f);
        }
    }
}
