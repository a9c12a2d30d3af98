/*
 * Login error codes from 0 to 5, each with its protobuf name in OriginalName; LeOk at 0 is the
 * default value.
 */
using Google.Protobuf.Reflection;

public enum E_LOGIN_ERROR
{
	[OriginalName("LE_OK")]
	LeOk = 0x0,
	[OriginalName("LE_NEED_GENDER")]
	LeNeedGender = 0x1,
	[OriginalName("LE_NEED_NICKNAME")]
	LeNeedNickname = 0x2,
	[OriginalName("LE_INVALID_NAME")]
	LeInvalidName = 0x3,
	[OriginalName("LE_INVALID_PASSWORD")]
	LeInvalidPassword = 0x4,
	[OriginalName("LS_BLACK_USER")]
	LsBlackUser = 0x5,
}
