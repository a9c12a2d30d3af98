/*
 * Skill learning error codes; each OriginalName attribute keeps the protobuf enum name for
 * reflection.
 */
using Google.Protobuf.Reflection;

public enum E_LEARN_SKILL_ERROR
{
	[OriginalName("LSE_NOT_ENOUGH_FANS")]
	LseNotEnoughFans = 0x0,
	[OriginalName("LSE_LEVEL_IS_WRONG")]
	LseLevelIsWrong = 0x1,
}
