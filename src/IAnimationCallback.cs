/// <summary>
/// Receives each animation event with its parameters, and the clip name when a clip ends.
/// </summary>
public interface IAnimationCallback
{
    void OnAnimationEvent(AnimationEventParas animationEventParas);
    void OnAnimationEnd(string clipName);
}
