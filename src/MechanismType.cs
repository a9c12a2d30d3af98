/// <summary>
/// Mechanism codes run one by one from 0x191 (401) to 0x19D (413); none is 0, so a default value
/// matches no member.
/// </summary>
public enum MechanismType
{
	MUpdateSelfData = 0x191,
	MUpdateOPPData = 0x192,
	MAddObstacle = 0x193,
	MAddEffect = 0x194,
	MChangeModelProperties = 0x195,
	MThrowItem = 0x196,
	MScreenEffect = 0x197,
	MPlayAnimation = 0x198,
	MIgnoreCollider = 0x199,
	MPlaysound = 0x19A,
	MTimeScale = 0x19B,
	MChangeBallAcc = 0x19C,
	MStopEffect = 0x19D,
}
