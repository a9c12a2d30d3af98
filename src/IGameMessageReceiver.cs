/*
 * Single-method contract that takes one protobuf IMessage.
 */
using Google.Protobuf;

public interface IGameMessageReceiver
{
	void ReciveMessage(IMessage message);
}
