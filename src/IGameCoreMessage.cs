/*
 * Protobuf message that also carries two settable integers, DeltaTimeBaseRound and
 * DeltaTimeBaseShoot.
 */
using Google.Protobuf;

public interface IGameCoreMessage : IMessage
{
	int DeltaTimeBaseRound
	{
		get;
		set;
	}

	int DeltaTimeBaseShoot
	{
		get;
		set;
	}
}
