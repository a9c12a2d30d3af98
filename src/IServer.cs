/*
 * Single method, ReceiveOppMsg, that takes one protobuf IMessage.
 */
using Google.Protobuf;

public interface IServer
{
    void ReceiveOppMsg(IMessage msg);
}
