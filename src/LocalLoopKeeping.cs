/*
 * Runs a local goalkeeper practice loop. Intial switches to the keeper camera, hides the UI canvas
 * and resets the ball, the local keeper and the opposing shooter. Update then turns a mouse drag
 * into a dive and lets keys restart the shot. The drag is kept as screen points in gesture and
 * handed to myPlayer.DiveByTouch on release. OnFixedUpdate ticks both players and the keeper's
 * state machine on each fixed step.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class LocalLoopKeeping : VC_Fight
{
    private Camera keeperCamera;
    private bool    slide        = false;
    private int     index        = 0;
    /// <summary>
    /// Screen-space mouse positions of the current drag: cleared on press, added to on every frame
    /// while slide is true, and reused by the P key.
    /// </summary>
    private List<Vector2> gesture = new List<Vector2> ();

    public override void Intial (params object[] paras)
    {
        base.Intial ();

        ball.LastShootTime = Tool.GetFrameTime ();

        keeperCamera = CameraManager.Instance.GetCamera (CameraManager.CameraType.KeeperCamera);
        CameraManager.Instance.SwitchCamera (CameraManager.CameraType.KeeperCamera);
        CameraManager.Instance.receiveKeeperJump = false;

        ViewComponetBase.canvas.enabled = false;

        ball.DummyType = Dummys.DummyType.DummyBall1;
        ball.ResetBallState ();

        myPlayer.IsKeeper = true;
        myPlayer.DummyType = Dummys.DummyType.DummyGK;
        myPlayer.ResetKeeper ();

        oppPlayer.IsKeeper = false;
        oppPlayer.DummyType = Dummys.DummyType.DummyShoot1;
        oppPlayer.ResetShooter ();

        myPlayer.StateMachine.StartPlayerStateMachine (null);
    }

    private void Update ()
    {
        if (Input.GetMouseButtonDown (0))
        {
            slide = true;
            gesture.Clear ();
        }
        // slide is cleared before the append below runs, so the position on the release frame is
        // not added to the gesture.
        if (Input.GetMouseButtonUp (0))
        {
            slide = false;
            ball.LastShootTime = Tool.GetFrameTime ();
            myPlayer.DiveByTouch (gesture);
        }
        if (slide)
        {
            gesture.Add (new Vector2 (Input.mousePosition.x, Input.mousePosition.y));
            ShowFingerTrail (Player.TrailRenderer, keeperCamera);
        }

        // R restarts the same shot: keeper, shooter and ball are reset, the shot time is restamped
        // and the keeper's state machine starts again.
        if (Input.GetKeyDown (KeyCode.R))
        {
            myPlayer.ResetKeeper ();
            oppPlayer.ResetShooter ();
            ball.ResetBallState ();
            ball.LastShootTime = Tool.GetFrameTime ();
            myPlayer.StateMachine.StartPlayerStateMachine (null);
        }

        if (Input.GetKeyDown (KeyCode.P))
        {
            // index++ % 5 + 1 cycles through DummyBall1, 2, 3, 4, 5 and back to 1; the first press
            // picks DummyBall1.
            ball.DummyType = (Dummys.DummyType)Enum.Parse (typeof (Dummys.DummyType), "DummyBall" + (index++ % 5 + 1));
            ball.ResetBallState ();
            myPlayer.ResetKeeper ();
            oppPlayer.ResetShooter ();
            ball.LastShootTime = Tool.GetFrameTime ();
            myPlayer.StateMachine.StartPlayerStateMachine (null);
            // Replays the last recorded drag against the new ball, with no new input.
            myPlayer.DiveByTouch (gesture);
        }
    }

    public override void OnFixedUpdate (uint deltaTime)
    {
        base.OnFixedUpdate (deltaTime);
        myPlayer.OnFixedUpdate (deltaTime);
        myPlayer.StateMachine.OnFixedUpdate (deltaTime);
        oppPlayer.OnFixedUpdate (deltaTime);
    }

    public override void OnLeave ()
    {
        base.OnLeave ();
        myPlayer.StateMachine.Stop ();
    }
}
