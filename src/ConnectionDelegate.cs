/*
 * Contract with two callbacks: one takes a received protobuf IMessage, the other signals a
 * disconnect.
 */
using Google.Protobuf;

public interface ConnectionDelegate
{
	void DidReceiveMessage(IMessage message);

	void DidDisconnect();
}
