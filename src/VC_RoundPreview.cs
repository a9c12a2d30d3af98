/*
 * Sets up the pitch at the start of each penalty round, then hands off to the shooting or keeping
 * view. Intial caches UI and ball references once, places the ball, both players and the camera
 * for the local role, and picks the banner text from the two result counts. When the local player
 * shoots, the end of the shoot camera's fade-in clip is registered with AnimationManager, so
 * FadeInOver runs then and switches views. When the local player keeps, GoToNextView switches
 * after a fixed delay instead. OnLeave hides the banner and removes any registered event.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class VC_RoundPreview :　ViewComponetBase
{
    public bool fadeIning = false; // to limit camera operate when play fade animation

    /// <summary>
    /// Looked up from the shoot camera animator, and only on rounds where the local player is the
    /// shooter.
    /// </summary>
    private AnimationClip fadeInClip;
    // Referrences

    private Transform aniTransfrom;

    /// <summary>
    /// Registration that calls FadeInOver when the fade-in ends; it is kept so OnLeave can remove
    /// it from AnimationManager.
    /// </summary>
    private AnimationEventInfo animationEventInfo;

    RectTransform roundMessage;  // UI element
    Animator roundMessageAnimator;    // UI element Animator
    Text topText; // show round information
    Text bottomText;  // show round information 

    Transform arrows;  // show direction of shooting

    /// <summary>
    /// Set at the end of the first Intial. Later calls skip the lookups, the log file, ball
    /// activation and the whistle, so these happen once per instance.
    /// </summary>
    bool cacheFlag = false;
    float fadeInClipLength = -1;

    // User logic

    public override void Intial(params object[] paras)
    {
        base.Intial();

        if (!cacheFlag)  // cache referrences
        {
            roundMessage = base.transform.FindChildRecursive("RoundMessage", false).GetComponent<RectTransform>();
            roundMessageAnimator = roundMessage.GetComponent<Animator>();
            topText = roundMessage.Find("Top/Text").GetComponent<Text>();
            bottomText = roundMessage.Find("Bottom/Text").GetComponent<Text>();

            if (Singleton<SimpleLog>.Instance.LogLevel != LogLevel.LogLevelNone)
            {
                // The log file name carries the total number of recorded shots: 2 own plus 2
                // opponent results give "round-4.txt".
                Singleton<SimpleLog>.Instance.CreateLog("round-" + (Singleton<Game>.Instance.GetMyRoundResult().Count + Singleton<Game>.Instance.GetOppRoundResult().Count) + ".txt");
            }

            if (!ball.gameObject.activeSelf)
            {
                ball.gameObject.SetActive(true);
            }
            Singleton<SoundsManger>.Instance.Play(SoundID.Whistle);  // play round preview sound
            arrows = ball.transform.Find("Arrows");
        }

        roundMessage.gameObject.SetActive(true);
        // Arrows stay hidden for the whole preview.
        arrows.gameObject.SetActive(false);

        // Only the local player's results are counted: with 3 recorded, the banner reads "Round4".
        int oneTurnCount = Singleton<Game>.Instance.GetMyRoundResult().Count + 1; // because count start from 0

        // Both branches place the ball from BallPosIndex. Enum.Parse throws if a built name such
        // as "DummyBall" plus the index has no matching DummyType member.
        if (Singleton<Game>.Instance.GameMode == E_GAME_MODE.EGM_SHOOTING)
        {
            ball.DummyType = (Dummys.DummyType)System.Enum.Parse(typeof(Dummys.DummyType), "DummyBall" + Singleton<Game>.Instance.BallPosIndex);
            ball.ResetBallState();

            Debug.Log("i am shooter");
            myPlayer.IsKeeper = false;
            myPlayer.DummyType = (Dummys.DummyType)System.Enum.Parse(typeof(Dummys.DummyType), "DummyShoot" + Singleton<Game>.Instance.BallPosIndex);
            CameraManager.Instance.ShootCameraDummyType = (Dummys.DummyType)System.Enum.Parse(typeof(Dummys.DummyType), "DummyShootCamera" + Singleton<Game>.Instance.BallPosIndex);

            CameraManager.Instance.ResetCameraState(CameraManager.CameraType.ShootCamera);

            goal.SetTransparent(1f);

            myPlayer.ResetShooter();
            myPlayer.SetTransparent(1f);

            oppPlayer.IsKeeper = true;
            oppPlayer.DummyType = Dummys.DummyType.DummyGK;
            oppPlayer.ResetKeeper();

            CameraManager.Instance.SwitchCamera(CameraManager.CameraType.ShootCamera);

        }
        else
        {
            ball.DummyType = (Dummys.DummyType)System.Enum.Parse(typeof(Dummys.DummyType), "DummyBall" + Singleton<Game>.Instance.BallPosIndex);
            ball.ResetBallState();

            goal.SetTransparent(0f);

            oppPlayer.IsKeeper = false;
            oppPlayer.DummyType = (Dummys.DummyType)System.Enum.Parse(typeof(Dummys.DummyType), "DummyShootGkSide" + Singleton<Game>.Instance.BallPosIndex);
            oppPlayer.ResetShooter();

            Debug.Log("i am keeper");
            myPlayer.IsKeeper = true;
            myPlayer.DummyType = Dummys.DummyType.DummyGK;
            myPlayer.ResetKeeper();

            CameraManager.Instance.ResetCameraState(CameraManager.CameraType.KeeperCamera);

            CameraManager.Instance.SwitchCamera(CameraManager.CameraType.KeeperCamera);
        }

        myPlayer.SetTransparent(1f);
        oppPlayer.SetTransparent(1f);

        // Repeats the shoot camera reset based on who shoots, not on the game mode, and locks free
        // camera control until FadeInOver releases it.
        if (GetShooter().IsMyPlayer())
        {
            CameraManager.Instance.ResetCameraState(CameraManager.CameraType.ShootCamera);
            CameraManager.Instance.ShooterCameraFreedom = false;
            CameraManager.Instance.SwitchCamera(CameraManager.CameraType.ShootCamera);
            Animator shootCameraAnimator = CameraManager.Instance.GetCamera(CameraManager.CameraType.ShootCamera).GetComponent<Animator>();
            shootCameraAnimator.Play(CameraManager.ShootCameraState.DefaultState.ToString());

            // A zero-delta update applies the default state at once, before the fade-in clip is
            // looked up and played.
            shootCameraAnimator.Update(0f);

            fadeInClip = AnimationManager.Instance.GetClip(shootCameraAnimator, "ShootCameraFadeIn");
            fadeInClipLength = fadeInClip.length;

            // The callback fires at the clip's full length, that is, when the fade-in finishes.
            animationEventInfo = new AnimationEventInfo(shootCameraAnimator, "ShootCameraFadeIn", fadeInClip.length, FadeInOver);

            AnimationManager.Instance.AddAnimationEvent(animationEventInfo);

            shootCameraAnimator.Play(CameraManager.ShootCameraState.ShootCameraFadeIn.ToString());
            fadeIning = true;
        }

        int myShoot = Singleton<Game>.Instance.GetMyRoundResult().Count;
        int otherShoot = Singleton<Game>.Instance.GetOppRoundResult().Count;
        // 11 total shots (odd, at least 10) shows only "Decisive Shot". 6 total (even) shows
        // "Round" plus the count above the shooter's name. 5 total (odd, below 10) shows only the
        // shooter's name.
        if (myShoot + otherShoot >= 10 && (myShoot + otherShoot) % 2 != 0)
        {
            topText.transform.parent.gameObject.SetActive(true);
            topText.text = "Decisive Shot";
            bottomText.transform.parent.gameObject.SetActive(false);
        } 
        else if ((myShoot + otherShoot) % 2 == 0)
        {
            topText.transform.parent.gameObject.SetActive(true);
            bottomText.transform.parent.gameObject.SetActive(true);
            topText.text = "Round" + oneTurnCount;
            bottomText.text = Player.GetShooter().Profile.BasicData.Nickname + " 'Shoot";
        }
        else
        {
            bottomText.transform.parent.gameObject.SetActive(false);
            topText.transform.parent.gameObject.SetActive(true);
            topText.text = Player.GetShooter().Profile.BasicData.Nickname + " 'Shoot";
        }

        // Resets the arrow tint to grey on the shared material, so every renderer using that
        // material changes too.
        arrows.transform.GetChild(0).GetComponent<Renderer>().sharedMaterial.SetColor("_TintColor", new Color(90.0f / 255.0f, 90.0f / 255.0f, 90.0f / 255.0f));  // reset shooting arraw color
        roundMessageAnimator.enabled = true;
        roundMessageAnimator.Play("RoundMessage");

        if (myPlayer.IsKeeper)  // only keeper will call this coroutine. shooter will wait camera move over to direct to fighting and keeping view
        {
            StartCoroutine(GoToNextView());
        }

        // Set only after everything above has run, so a throw on the first call leaves caching to
        // be retried.
        cacheFlag = true;
    }

    /// <summary>
    /// Called by AnimationManager at the end of the shoot camera fade-in. Only a local shooter gets
    /// input, the camera's animator speed reset to 1, free camera control and the view switch.
    /// </summary>
    void FadeInOver(AnimationEventInfo obj)
    {
        // camera operation be permitted
        fadeIning = false;

        if (myPlayer.IsShooter)
        {
            GetShooter().haveOperateChance = true;
            CameraManager.Instance.GetCamera(CameraManager.CameraType.ShootCamera).GetComponent<Animator>().speed = 1;
            CameraManager.Instance.ShooterCameraFreedom = true;
            GoToFightOrKeepingView();
        }
    }

    /// <summary>
    /// Keeper path: a fixed 1.677 second wait stands in for the animation event used by the shooter
    /// path.
    /// </summary>
    IEnumerator GoToNextView()
    {
        yield return new WaitForSeconds(1.677f);

        GoToFightOrKeepingView();
    }

    void GoToFightOrKeepingView()
    {
        // A "ShootVersion" of 1 selects GameView; any other value selects GameView2.
        if (GameConfigurations.Instance.GetMyConfig<int>("ShootVersion") == 1)
        {
            Singleton<ViewManager>.Instance.SwitchView(ViewID.GameView);
        }
        else
        {
            Singleton<ViewManager>.Instance.SwitchView(ViewID.GameView2);
        }
        // Dispatched only after the view switch, so the new view already exists when the message
        // arrives.
        SelveNo.ClientInnerMsg innerMsg = new SelveNo.ClientInnerMsg(OPCODE_GAME.MsgGotoFightView);
        Singleton<MessageDispatcher>.Instance.DispatchMessage(innerMsg);
    }

    public override void OnLeave()
    {
        base.OnLeave();
        roundMessage.gameObject.SetActive(false);
        // Stays null until a round in which the local player shot; after that, it holds the latest
        // registration.
        if (animationEventInfo != null)
        {
            AnimationManager.Instance.RemoveAnimationEvent(animationEventInfo);
        }
    }
}
