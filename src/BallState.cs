/// <summary>
/// Ready is 0, so a default-initialized ball starts in Ready. Stoped and Unkown (a ball lying
/// before the kick) are other names for Ready, and Released for Release.
/// </summary>
public enum BallState
{
	Ready = 0x0,
	Flying = 0x1,
	BeHold = 0x2,
	Done = 0x3,
	Release = 0x4,
	Stoped = Ready,
	Unkown = Ready,
	Released = Release,
}
