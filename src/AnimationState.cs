/// <summary>
/// Run, Stop and Pause are numbered 0 to 2, so Run is the default value.
/// </summary>
public enum AnimationState
{
    Run = 0,
    Stop = 1,
    Pause = 2
}
