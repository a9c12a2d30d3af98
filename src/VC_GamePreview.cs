/*
 * Pre-match preview. It places the player at the goalkeeper dummy and the opponent at the
 * left-shooter dummy, and rotates each one from the up axis toward the goal direction and the x
 * axis respectively. It then activates the preview camera and moves it linearly from its Start
 * child to its End child over 3 seconds. OnLeave puts the camera back where it was and disables
 * it.
 */
using SelveNo;
using UnityEngine;
using UnityEngine.UI;
using SGF;

using DG.Tweening;

class VC_GamePreview : ViewComponetBase
{
    private Vector3 oldPos;
    private Camera previewCamera;

    public override void Intial(params object[] paras)
    {
        base.Intial();
        myPlayer.SetPosition(Singleton<Dummys>.Instance.GetDummyTransform(Dummys.DummyType.DummyGK).GetPosition());
        oppPlayer.SetPosition(Singleton<Dummys>.Instance.GetDummyTransform(Dummys.DummyType.DummyShootL).GetPosition());

        //设置我的球员的翻到朝向
        Quaternion rotOpp = Quaternion.FromToRotation(new Vector3(0, 1.0f, 0), goal.GetTowardDir());
        myPlayer.SetRotation(rotOpp);

        Quaternion rotMy = Quaternion.FromToRotation(new Vector3(0, 1.0f, 0), new Vector3(1, 0, 0));
        oppPlayer.SetRotation(rotMy);

        previewCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.PreviewCamera);
        // Recorded before the path tween so OnLeave can restore it.
        oldPos = previewCamera.transform.position;

        previewCamera.gameObject.SetActive(true);
        previewCamera.enabled = true;
        var posStart = previewCamera.transform.Find("Start").transform.position;
        var posEnd = previewCamera.transform.Find("End").transform.position;
        Vector3[] paths = { posStart, posEnd };
        previewCamera.transform.DOPath(paths, 3.0f, PathType.Linear, PathMode.Full3D).onComplete = RedirectToIntroView;
    }

    /// <summary>
    /// Runs when the camera path completes; its body does nothing.
    /// </summary>
    private void RedirectToIntroView()
    {
    }

    public override void OnLeave()
    {
        base.OnLeave();
        previewCamera.transform.position = oldPos;
        previewCamera.enabled = false;
        previewCamera.gameObject.SetActive(false);
    }
}
