public enum FacadePart
{
	JERSEY = 0x0,
	SHIRTS = 0x1,
	BOOTS = 0x2,
	ARMBAND = 0x3,
	GLOVES = 0x4,
	BALL = 0x5,
	CUSTOME = 0x6,
	SKIN_COLOR = 0x7,
	HAIR_DECORATE = 0x8,
	EYES = 0x9,
	EYES_DECORATE = 0xA,
	MOUTH = 0xB,
	BEARD = 0xC,
	FACE_TATTOO = 0xD,
	/// <summary>
	/// COUNT (14) is the number of parts, so new parts go before it.
	/// </summary>
	COUNT = 0xE,
	/// <summary>
	/// The shirt tab, the first of the part bar: the jersey.
	/// </summary>
	PRT_SHIRT = JERSEY,
}
