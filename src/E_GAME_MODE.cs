/// <summary>
/// Game modes numbered from 0; EGM_DEFAULT is another name for NONE.
/// </summary>
public enum E_GAME_MODE
{
    NONE,
    EGM_SHOOTING,
    EGM_GOALKEEPING,
    EGM_DEFAULT = NONE
}
