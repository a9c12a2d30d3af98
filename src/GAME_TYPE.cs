/// <summary>
/// Game start types numbered 0 to 2; quick start is the default value.
/// </summary>
public enum GAME_TYPE
{
	GAME_QUICK_START = 0x0,
	GAME_SELECT_ROOM = 0x1,
	GAME_SINGLE_PLAY = 0x2,
}
