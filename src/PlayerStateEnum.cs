/// <summary>
/// Player state identifiers numbered from 0 (PST_Global) to 18 (None), so a zeroed field reads as
/// PST_Global, not None.
/// </summary>
public enum PlayerStateEnum
{
    PST_Global,
    PST_MainMenu,
    PST_BeIntroducing,
    PST_Pairing,
    PST_Shooting,
    PST_ST_Ready,
    PST_ST_WaitCmd,
    PST_ST_Shoot,
    PST_GKeeping,
    PST_GK_Ready,
    PST_GK_Diving,
    PST_GK_DivingTakeoff,
    PST_GK_DivingFly,
    PST_GK_DivingLanding,
    PST_RoundResult,
    PST_GameResult,
    Route,
    EXIT,
    None,
}
