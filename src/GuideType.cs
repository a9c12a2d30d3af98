/// <summary>
/// Guide kinds numbered from 0, with None as the default value.
/// </summary>
public enum GuideType
{
    None,//新手引导+教学
    MainMenuGuide,
    MatchGuide,
    ShootGuide,
    KeepingGuide,
    ShootGuideRound2,
    ShootGuideRound3,
    MainMenuBackGuide,
    StadimGuide,

}
