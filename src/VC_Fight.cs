/*
 * Fight view component. Once initialised, it registers a repeating 30-second timer named "Chant",
 * unless one already exists, and that timer plays one of two chant sounds when neither is already
 * playing. It also has a helper that moves a trail renderer to the first touch point.
 */
using System;
using System.Linq;
using SelveNo;
using SGF;
using DG.Tweening;
using UnityEngine;

public class VC_Fight : ViewComponetBase
{
    float trailRenderScaleFactor = 0.09f;

    public VC_Fight()
    {
    }

    public override void Intial(params object[] paras)
    {
        base.Intial();

        if (!Timer.Contains("Chant"))
            Timer.Register(30.0f, OnChant, "Chant", null, true);
    }

    void OnChant()
    {
        if (Singleton<SoundsManger>.Instance.IsSoundPlaying(SoundID.Bg_Chant1) ||
            Singleton<SoundsManger>.Instance.IsSoundPlaying(SoundID.Bg_Chant2))
            return;
        else
        {
            // Integer Random.Range excludes its upper bound, so type is 1 or 2, which gives
            // Bg_Chant1 or Bg_Chant2.
            var type = UnityEngine.Random.Range(1, 3);
            SoundID id = (SoundID)Enum.Parse(typeof(SoundID), "Bg_Chant" + type);
            Singleton<SoundsManger>.Instance.Play(id);
        }
    }

    protected void ShowFingerTrail(TrailRenderer trailRenderer, Camera camera)
    {
        Vector3 vector3 = Vector3.zero;
        // Width scales with field of view: 60 degrees gives 0.52 and 30 degrees gives 0.26. The
        // touch is projected 5 units in front of the camera, and at least one active touch is
        // needed for GetTouch(0).
        trailRenderer.startWidth = trailRenderer.endWidth = camera.fieldOfView / 60 * 0.52f;
        vector3 = camera.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x,
            Input.GetTouch(0).position.y, 5));
        trailRenderer.transform.position = vector3;
    }

    public override void OnFixedUpdate(uint deltaTime)
    {
        base.OnFixedUpdate(deltaTime);
    }
}
