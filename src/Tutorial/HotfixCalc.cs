/// <summary>
/// The calculator object that TestOutDelegate hands to Lua.
/// </summary>
public class HotfixCalc
{
}
