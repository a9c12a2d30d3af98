/// <summary>
/// Outcome of a ball; Unknow is 0, so it is the default value.
/// </summary>
public enum BallResult
{
	Unknow = 0x0,
	Goal = 0x1,
	Fail = 0x2,
}
