/*
 * Runs a looping tutorial hint that moves a hand onto the first match entry of the stadium view.
 * Intial caches the hand, contact point and entry, then starts StartHint. StartHint waits two
 * frames, places the entry at VC_StadiumView.GetFirstMatchPos and tweens the hand over 1 second.
 * Each completion calls PlayEffect, which plays a click particle and, after 0.5 seconds, resets
 * the hand and tweens again. OnLeave kills the current tween to stop the loop.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class VC_StadiumGuide : ViewComponetGuideBase
{
    private RectTransform hand;
    private Transform contactPoint;
    private RectTransform entry;
    private Tweener t;
    private Vector3 handOldPos;
    private VC_StadiumView stadiumView;
    public VC_StadiumGuide()
    { }

    public override void Intial(params object[] paras)
    {
        base.Intial();
        hand = CoordinateSysExt.FindChildRecursive(transform, "hand").GetComponent<RectTransform>();
        contactPoint = CoordinateSysExt.FindChildRecursive(transform, "ContactPoint");
        entry = CoordinateSysExt.FindChildRecursive(transform, "Entry").GetComponent<RectTransform>();

        StartCoroutine(StartHint());
    }

    IEnumerator StartHint()
    {
        // The two yielded frames come before the stadium view is queried for the first match
        // position.
        yield return null;
        yield return null;
        BlockAll = false;
        stadiumView = this.GetComponetInView<VC_StadiumView>();
        entry.transform.position = stadiumView.GetFirstMatchPos();
        // Passes the entry to the base class as the rect left unblocked by the guide.
        noBlcokRecttransform = entry;
        handOldPos = hand.transform.position;
        t = hand.DOMove(contactPoint.transform.position, 1f).OnComplete(PlayEffect);
    }

    void PlayEffect()
    {
        Effects.Instance.AttachParticle(EffectID.UIClickHint, contactPoint.gameObject, false, 1.5f);
        StartCoroutine(Ani());
    }

    System.Collections.IEnumerator Ani()
    {
        yield return new WaitForSeconds(0.5f);
        hand.transform.position = handOldPos;
        // Stores the new tween in t, so OnLeave always kills the latest one.
        t = hand.DOMove(contactPoint.position, 1f).OnComplete(PlayEffect);
    }

    protected override GuideType GetGuideType()
    {
        return GuideType.StadimGuide;
    }

    public override void OnLeave()
    {
        base.OnLeave();
        if (t != null)
        {
            t.Kill();
        }
    }
}
