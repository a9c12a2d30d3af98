/*
 * Ping levels 0 to 5, each mapped to its protobuf name.
 */
using Google.Protobuf.Reflection;

public enum E_PING_LEVEL
{
	[OriginalName("EPL_0")]
	Epl0 = 0x0,
	[OriginalName("EPL_1")]
	Epl1 = 0x1,
	[OriginalName("EPL_2")]
	Epl2 = 0x2,
	[OriginalName("EPL_3")]
	Epl3 = 0x3,
	[OriginalName("EPL_4")]
	Epl4 = 0x4,
	[OriginalName("EPL_5")]
	Epl5 = 0x5,
	/// <summary>
	/// EplMax shares the value 5 with Epl5; PreferredAlias false makes Epl5 the name used for that
	/// value.
	/// </summary>
	[OriginalName("EPL_MAX", PreferredAlias = false)]
	EplMax = 0x5,
}
