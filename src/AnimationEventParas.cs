/// <summary>
/// What an animation event passes to an IAnimationCallback; the event carries no values yet.
/// </summary>
public class AnimationEventParas
{
}
