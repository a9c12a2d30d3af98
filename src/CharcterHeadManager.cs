/// <summary>
/// Lazily created singleton receiver for game protobuf messages; ReciveMessage reads the message's
/// opcode but takes no further action with it.
/// </summary>
public class CharcterHeadManager:IGameMessageReceiver
{
    public static CharcterHeadManager instace;
    public static CharcterHeadManager Instace
    {
        get
        {
            if (instace == null)
            {
                instace = new CharcterHeadManager();
            }
            return instace;
        }
    }
    public CharcterHeadManager()
    {

    }

    public void ReciveMessage(Google.Protobuf.IMessage message)
    {
        OPCODE_GAME opcode = message.OpCode();
    }
}
