/*
 * Walks a new player to the match button. Once the intro prompt is dismissed, input is unblocked
 * except around the match button. A hand sprite then slides from its start position to a contact
 * point, a click-hint particle plays there, and half a second later the hand jumps back and
 * repeats. The running tween is kept in t so OnLeave can kill it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class VC_MainMenuGuide : ViewComponetGuideBase {
    RectTransform hand;
    Transform contactPoint;
    RectTransform matchButton;
    EventTrigger matchButtonTrigger;
    protected override GuideType GetGuideType() {
        return GuideType.MainMenuGuide;
    }

    public override void Intial(params object[] paras) {
        base.Intial();
        hand = transform.FindChildRecursive("hand").GetComponent<RectTransform>();
        contactPoint = transform.FindChildRecursive("ContactPoint");
        matchButton = transform.FindChildRecursive("MatchButton").GetComponent<RectTransform>();

        hand.gameObject.SetActive(false);
        BringToFront();
        PromptBox.Show(TextManager.Instance["TXT_00001"][0], TextManager.Instance["TXT_00002"], OnExit);
    }

    void OnExit() {
        this.BlockAll = false;
        this.noBlcokRecttransform = matchButton;
        hand.gameObject.SetActive(true);
        // The start position is recorded once here, and Ani reuses it to restart each cycle.
        handOldPos = hand.transform.position;
        t = hand.DOMove(contactPoint.position, 1.0f)
            .OnComplete(PlayEffect);
    }
    /// <summary>
    /// Reassigned on every cycle, so it always refers to the latest hand tween.
    /// </summary>
    Tweener t;
    Vector3 handOldPos;
    void PlayEffect() {
        Effects.Instance.AttachParticle(EffectID.UIClickHint, contactPoint.gameObject);
        StartCoroutine(Ani());
    }
    System.Collections.IEnumerator Ani() {
        yield return new WaitForSeconds(0.5F);
        hand.transform.position = handOldPos;
        t = hand.DOMove(contactPoint.position, 1.0f)
            .OnComplete(PlayEffect);
    }

    public override void OnLeave() {
        base.OnLeave();
        if (t != null) {
            t.Kill();
        }
    }
}
