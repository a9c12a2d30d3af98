/*
 * Spectator that plays texture-list clips on its child MeshRenderer. Awake reads imageType from
 * the parent seat, applies a random tint and loops sit. TurnResult loops stand for a duration of
 * 3, then returns to sit through onComplete.
 */
using System;
using UnityEngine;

public class VC_Spectator:MonoBehaviour,ITurnResult
{
	SequenceFrameAnimation sfa;
	VC_SpectatorType type;
	void Awake()
	{
		type = transform.parent.GetComponent<VC_SpectatorType>();
		sfa = new SequenceFrameAnimation(GetComponentInChildren<MeshRenderer>());
		sfa.SetClothColor(UnityEngine.Random.ColorHSV());
		sfa.Play(FrameAnimationLoader.Instance.GetAnimationTexs(type.imageType, AnimType.sit), PlayMode.Loop, -1);
	}
	public void TurnResult(bool result)
	{
		sfa.Play(FrameAnimationLoader.Instance.GetAnimationTexs(type.imageType, AnimType.stand), PlayMode.Loop, 3).onComplete = () =>
		{
			sfa.Play(FrameAnimationLoader.Instance.GetAnimationTexs(type.imageType, AnimType.sit), PlayMode.Loop, -1);
		};
	}
}
