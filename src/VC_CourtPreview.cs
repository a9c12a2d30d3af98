/*
 * Plays the stadium preview before a match. It resets the ball at position index 3, starts the
 * looping stadium sound and gives the shooter and keeper roles by whether this side is home. It
 * then switches to the preview camera and chains two camera animations through AnimationManager
 * events. When the second animation finishes, both events are removed and PlayerIntroFinishedMsg
 * is sent.
 */
using SelveNo;
using UnityEngine;

public class VC_CourtPreview : ViewComponetBase
{
    Animator previewCameraAnimator;
    private AnimationEventInfo preview1Info;
    private AnimationEventInfo preview2Info;
    public override void Intial(params object[] paras)
    {
        base.Intial(paras);

        Singleton<Game>.Instance.BallPosIndex = 3;
        ball.ResetPosAndState(false);
        Singleton<SoundsManger>.Instance.Play(SoundID.Bg_Stadium, true, true);
        // At home the local player shoots and the opponent keeps goal; away the roles are swapped.
        if (Singleton<DataCenter>.Instance.IsHome)
        {
            myPlayer.DummyType = Dummys.DummyType.DummyShoot3;
            oppPlayer.DummyType = Dummys.DummyType.DummyGK;

            myPlayer.IsKeeper = false;
            oppPlayer.IsKeeper = true;

            myPlayer.ResetShooter();
            oppPlayer.ResetKeeper();
        }
        else
        {
            myPlayer.DummyType = Dummys.DummyType.DummyGK;
            oppPlayer.DummyType = Dummys.DummyType.DummyShoot3;

            myPlayer.IsKeeper = true;
            oppPlayer.IsKeeper = false;

            oppPlayer.ResetShooter();
            myPlayer.ResetKeeper();
        }

        CameraManager.Instance.SwitchCamera(new CameraManager.CameraType[] { CameraManager.CameraType.PreviewCamera });

        Camera previewCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.PreviewCamera);
        previewCameraAnimator = previewCamera.GetComponent<Animator>();

        // The second clip starts only when this event reports that the first clip is done.
        preview1Info = new AnimationEventInfo(previewCameraAnimator, 1, "StadiumPreview1", OnPreview1Complete);
        AnimationManager.Instance.AddAnimationEvent(preview1Info);
        previewCameraAnimator.Play("StadiumPreview1");
    }

    void OnPreview1Complete(AnimationEventInfo obj)
    {
        preview2Info = new AnimationEventInfo(previewCameraAnimator, 1, "StadiumPreview2", OnPreview2Complete);
        AnimationManager.Instance.AddAnimationEvent(preview2Info);
        previewCameraAnimator.Play("StadiumPreview2");
    }

    void OnPreview2Complete(AnimationEventInfo obj)
    {
        // Both events stay registered until here and are removed together.
        AnimationManager.Instance.RemoveAnimationEvent(preview1Info);
        AnimationManager.Instance.RemoveAnimationEvent(preview2Info);
        PlayerIntroFinishedMsg msg = new PlayerIntroFinishedMsg();
        Game.Instance.SendExternalMsg(msg);
        Debug.Log("send PlayerIntroFinished msg");
    }
}
