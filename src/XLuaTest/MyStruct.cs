namespace XLuaTest
{
    /// <summary>
    /// The value type that the CustomValueTypeParam delegate passes to Lua and back.
    /// </summary>
    public struct MyStruct
    {
    }
}
