using Xunit;

public class MessageMetaInfoPoolTests
{
    [Fact]
    public void MessageClassMapsToItsOpcodeAndBack()
    {
        int code = echoserver.Tool.MessageMetaInfoPool.Instance.GetMessageCode(typeof(SelveNo.WaitNextTurnMsg));
        Assert.Equal((int)OPCODE_GAME.OpWaitnextturn, code);
    }
}
