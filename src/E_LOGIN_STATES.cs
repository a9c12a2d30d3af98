/*
 * Login outcome, 0 for success and 1 for failure, with protobuf names kept in OriginalName.
 */
using Google.Protobuf.Reflection;

public enum E_LOGIN_STATES
{
	[OriginalName("LS_LOGIN_OK")]
	LsLoginOk = 0x0,
	[OriginalName("LS_LOGIN_FAILED")]
	LsLoginFailed = 0x1,
}
