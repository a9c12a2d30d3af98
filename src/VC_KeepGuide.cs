/*
 * Runs a scripted goalkeeping tutorial for the local keeper. Intial freezes game time behind a
 * prompt, hooks the shot and keeping events so both carry fixed values, and hides the hand hint.
 * When a shot has been out longer than 800 frame-time units, OnFixedUpdate pauses the application
 * and plays a hand animation whose fingertip draws a trail. Update then records the player's
 * slide; CheckGestrue rejects a wrong direction with a warning and a replay via ReSlide, while an
 * accepted slide resumes play and dives with the fixed parameters. OnLeave restores rendering and
 * unhooks the events.
 */
using SelveNo;
using RALVITIA;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class VC_KeepGuide : ViewComponetGuideBase {
    Animator handAnimator;
    RectTransform fingerTop;
    Camera keeperCamera;
    Camera uiCamera;
    VC_Keeping keeping;
    /// <summary>
    /// Set once the pause and the hand hint have started; it gates all input handling in Update.
    /// </summary>
    bool guideKeep;
    bool slide;
    /// <summary>
    /// True while the player's finger, rather than the animated hand, drives the trail.
    /// </summary>
    bool userOperate;
    List<Vector2> gestrue = new List<Vector2>();
    bool alertWarn;
    bool haveOver;
    public override void Intial(params object[] paras) {
        base.Intial();
        // Only a keeper gets any setup; for other players the cameras, hand and keeping fields
        // stay null.
        if(myPlayer.IsKeeper) {
            // Time stays frozen until the prompt closes and OnKeepHintOver sets the scale back to
            // 1.
            RALVITIA.Time.TimeScale = 0;
            keeperCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.KeeperCamera);
            uiCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.UICamera);
            keeping = this.GetComponetInView<VC_Keeping>();
            PromptBox.Show((string)Singleton<TextManager>.Instance["TXT_00005"][0]
                , (string[])Singleton<TextManager>.Instance["TXT_00006"], OnKeepHintOver);
            myPlayer.OnKeeping += OnGkeeping;
            ball.shooted += OnShooted;
            handAnimator = base.transform.FindChildRecursive("Hand").GetComponent<Animator>();
            fingerTop = handAnimator.transform.Find("FingerTop").GetComponent<RectTransform>();
            handAnimator.gameObject.SetActive(false);
            // Turned off for the whole guide and turned back on in OnLeave.
            keeping.RenderUpdateToggle = false;
        }
    }

    public override bool NeedInitial {
        get {
            base.Intial();
            // The guide is declined while the local player is shooting.
            if(myPlayer.IsShooting) {
                return false;
            }
            return true;
        }
    }

    private void OnGkeeping(SGKeepingParams keepPara) {
        // Writes by index into the existing lists, so they must already hold three velocity, three
        // direction and two touch entries. The values match those built in Update, so both routes
        // give the same dive.
        keepPara.Velocity[0] = 0.00917373411f;
        keepPara.Velocity[1] = 0.38835594f;
        keepPara.Velocity[2] = 0.39113426f;

        keepPara.Direction[0] = 3.48779321f;
        keepPara.Direction[1] = 147.646149f;
        keepPara.Direction[2] = 74.351203f;        
        
        keepPara.Touch[0] = 303.513336f;
        keepPara.Touch[1] = 152.842209f;

        keepPara.Delay = 829;
        UnityEngine.Debug.Log("change keep para by keeping guide");
    }

    private void OnShooted(SShootingParams sp) {
        // Every shot during the guide is forced to this speed and direction and is never a spoon
        // ball.
        sp.Speed = 1.2385057f;
        sp.Direction[0] = 0.9439862f;
        sp.Direction[1] = 0.12170888f;
        sp.Direction[2] = 0.30671975f;
        sp.IsSpoonBall = false;
        UnityEngine.Debug.Log("change shoot para by keeping guide");
    }

    private void OnKeepHintOver() {
        RALVITIA.Time.TimeScale = 1;
    }

    protected override GuideType GetGuideType() {
        return GuideType.KeepingGuide;
    }

    public override void ReciveMessage(Google.Protobuf.IMessage message) {
        base.ReciveMessage(message);
    }

    public override void OnLeave() {
        base.OnLeave();
        keeping.RenderUpdateToggle = true;
        ball.shooted -= OnShooted;
        Player.GetKeeper().OnKeeping -= OnGkeeping;
    }


    public override void OnFixedUpdate(uint deltaTime) {
        // No shot yet, so nothing to time.
        if(!ball.LastShootTime.HasValue) {
            return;
        }
        // guideKeep makes this fire once per guide, however many fixed updates follow.
        if (RALVITIA.Application.Instance.GetFrameTime - ball.LastShootTime.Value > 800 && !guideKeep) {
            RALVITIA.Application.Instance.ApplicationState = RALVITIA.ApplicationState.Pause;
            guideKeep = true;
            handAnimator.gameObject.SetActive(true);
            // Ties SlideStartHint and SlideEndHint to the hand's KeepingSlideHint animation, so
            // the trail turns on and off with each hint stroke.
            AnimationEventInfo ev1 = new AnimationEventInfo(handAnimator, 0, "KeepingSlideHint", SlideStartHint);
            AnimationEventInfo ev2 = new AnimationEventInfo(handAnimator, 1, "KeepingSlideHint", SlideEndHint);
            AnimationManager.Instance.AddAnimationEvent(ev1);
            AnimationManager.Instance.AddAnimationEvent(ev2);
        }
    }

    private void Update() {
        if(guideKeep && !userOperate) {
            Vector3 screenPos = RectTransformUtility.WorldToScreenPoint(uiCamera, fingerTop.transform.position);
            // A depth of 1 makes ShowFingerTrail place the trail one unit in front of the keeper
            // camera.
            screenPos = new Vector3(screenPos.x, screenPos.y, 1);
            ShowFingerTrail(Player.TrailRenderer, keeperCamera, screenPos);
        }
        // Input is ignored while a warning is open and after the dive has been made.
        if(!guideKeep || alertWarn || haveOver)
            return;
        if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) {            
            handAnimator.gameObject.SetActive(false);
            userOperate = true;
            slide = true;            
        }
        if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended) {
            slide = false;
            // On a rejected slide userOperate drops back to false, so the trail follows the
            // animated fingertip again once ReSlide shows the hand.
            if(!CheckGestrue(gestrue)) {
                PromptBox.Show("Warn", new string[] { "Please slide to the upper right" }, OnErrorHintOver);
                alertWarn = true;
                userOperate = false;
            } else if(Player.GetKeeper().IsMyPlayer()) {
                RALVITIA.Application.Instance.ApplicationState = RALVITIA.ApplicationState.Running;
                // message package
                SelveNo.SGKeepingParams keepPara = new SelveNo.SGKeepingParams();
                keepPara.Direction.Add(3.48779321f);
                keepPara.Direction.Add(147.646149f);
                keepPara.Direction.Add(74.351203f);
                keepPara.Velocity.Add(0.00917373411f);
                keepPara.Velocity.Add(0.38835594f);
                keepPara.Velocity.Add(0.39113426f);
                keepPara.Touch.Add(303.513336f);
                keepPara.Touch.Add(152.842209f);
                keepPara.Delay = 829;
                GetKeeper().DiveByParas(keepPara);
                haveOver = true;                
            }
        }
        if(slide) {
            Vector3 screenPos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 1);
            // Points are kept from the first touch onward; CheckGestrue compares only the first
            // and last ones.
            gestrue.Add(screenPos);
            ShowFingerTrail(Player.TrailRenderer, keeperCamera, screenPos);
        }
    }

    private void OnErrorHintOver() {
        base.StartCoroutine(ReSlide());
    }

    private IEnumerator ReSlide() {
        // alertWarn stays true for two more frames after the prompt closes, so touches in those
        // frames are ignored; clearing the list makes the next try start from a new first point.
        yield return null;
        yield return null;
        alertWarn = false;
        handAnimator.gameObject.SetActive(true);
        gestrue.Clear();
    }


    private bool CheckGestrue(List<Vector2> vector2s) {
        // A tap with fewer than two recorded points is rejected.
        if(vector2s.Count < 2) {
            return false;
        }
        Vector2 cur = vector2s[vector2s.Count - 1];
        Vector2 start = vector2s[0];
        // The end point must be right of and above the start, or at the same level.
        if(cur.x < start.x || cur.y < start.y) {
            return false;
        }
        var v1 = cur.x - start.x;
        var v2 = cur.y - start.y;
        // Example: a start of (100,100) and an end of (200,200) give k = 1 and 45 degrees, which
        // is accepted. A purely vertical slide makes k infinite, giving 90 degrees, which is
        // rejected; a zero-length slide gives NaN, and every comparison with NaN is false.
        float k = v2 / v1;
        var r = Mathf.Atan(k) * Mathf.Rad2Deg;
        UnityEngine.Debug.Log("angle:" + r);
        if(r > 20 && r < 80) {
            return true;
        }
        return false;
    }

    private void SlideEndHint(AnimationEventInfo obj) {
        Player.TrailRenderer.enabled = false;
    }


    private void SlideStartHint(AnimationEventInfo obj) {
        // Clearing first stops the trail from drawing a line from where it last ended.
        Player.TrailRenderer.Clear();
        Player.TrailRenderer.enabled = true;
    }

    float trailRenderScaleFactor = 0.09f;
    protected void ShowFingerTrail(TrailRenderer trailRenderer, Camera camera, Vector3 screenPos) {
        Vector3 targetPos = Vector3.zero;
        // Width scales with field of view: at 60 degrees it is 0.09, and at 30 degrees it is
        // 0.045.
        trailRenderer.startWidth = trailRenderer.endWidth = camera.fieldOfView / 60f * trailRenderScaleFactor;
        targetPos = camera.ScreenToWorldPoint(screenPos);
        trailRenderer.transform.position = targetPos;
    }
}
