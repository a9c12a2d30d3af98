/*
 * Gives any IMessage an opcode: ClientInnerMsg carries its own, other types use their
 * MessageIdAttribute code, or -1 when they have none.
 */
using SelveNo;
using Google.Protobuf;
using echoserver.Tool;

public static class IMessageExt
{
    public static OPCODE_GAME OpCode(this IMessage message)
    {
        if (message is ClientInnerMsg)
        {
            ClientInnerMsg inner = message as ClientInnerMsg;
            return inner.Opcode;
        }
        return (OPCODE_GAME)MessageMetaInfoPool.Instance.GetMessageCode(message.GetType());
    }
}
