/*
 * Animates one crowd member from frame ranges in a shared texture. It starts a looping sit clip at
 * a random frame with a random tint, and TurnResult chains clips through onComplete. Update must
 * be called every frame to advance them.
 */
using System;
using UnityEngine;

public class Spectator:ITurnResult
{
	private SequenceFrameAnimEx sfaEx;
	private Renderer renderer;
	private AnimEx sit, stand, stand2sit;
	public VC_SpectatorType type { get; private set; }
	public Spectator(Renderer renderer, VC_SpectatorType type)
	{
		this.type = type;
		this.renderer = renderer;
		sit = FrameAnimationLoaderEx.Instance.GetAnimationTexs(type.imageType, AnimType.sit);
		stand = FrameAnimationLoaderEx.Instance.GetAnimationTexs(type.imageType, AnimType.stand);
		stand2sit = FrameAnimationLoaderEx.Instance.GetAnimationTexs(type.imageType, AnimType.stand_to_sit);
		sfaEx = new SequenceFrameAnimEx(renderer, null);
		sfaEx.SetClothColor(UnityEngine.Random.ColorHSV());
		sfaEx.Play(sit.startFrameIndex, sit.length, PlayMode.Loop, -1, true, false, UnityEngine.Random.Range(0, sit.length));
	}
	
	public void TurnResult(bool result)
	{
		// Each spectator draws its own 0–1 value for Timer.Register, which staggers the crowd.
		Timer.Register(UnityEngine.Random.Range(0, 1f), () =>
		{
			// Plays stand_to_sit backwards, then stand looping for 2.5 with toEnd so it stops on
			// its last frame, then stand_to_sit forwards, then sit looping forever.
			sfaEx.Play(stand2sit.startFrameIndex, stand2sit.length, PlayMode.Normal, -1, false, true).onComplete = () =>
			{
				sfaEx.Play(stand.startFrameIndex, stand.length, PlayMode.Loop, 2.5f, true).onComplete = () =>
				{
					sfaEx.Play(stand2sit.startFrameIndex, stand2sit.length, PlayMode.Normal, -1, false).onComplete = () =>
					{
						sfaEx.Play(sit.startFrameIndex, sit.length, PlayMode.Loop, -1, false);
					};
				};
			};
		});
	}
	public void Update(float deltatime, float totalTime)
	{
		sfaEx.Update(deltatime, totalTime);
	}
}
