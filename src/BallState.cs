/// <summary>
/// Ready is 0, so a default-initialized ball starts in Ready.
/// </summary>
public enum BallState
{
	Ready = 0x0,
	Flying = 0x1,
	BeHold = 0x2,
	Done = 0x3,
	Release = 0x4,
}
