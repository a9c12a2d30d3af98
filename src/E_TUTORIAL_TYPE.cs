/// <summary>
/// Tutorial kinds numbered from 0, so TT_NONE is the default value.
/// </summary>
public enum E_TUTORIAL_TYPE
{
    TT_NONE,
    TT_BASE,
    TT_CURVE_BALL,
    TT_SPOON_BALL //挑球
}
