/// <summary>
/// Three animation kinds numbered 0 to 2; Max equals their count, 3.
/// </summary>
public enum AnimType
{
	sit = 0x0,
	stand = 0x1,
	stand_to_sit = 0x2,
	Max = 0x3,
}
