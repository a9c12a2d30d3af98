using System;

namespace XLua
{
    /// <summary>
    /// Lists a type for Lua to call. It lives beside GenFlag, which its constructor takes, since
    /// the XLua stand-in assembly cannot see the project's types.
    /// </summary>
    public class LuaCallCSharpAttribute : Attribute
    {
        public LuaCallCSharpAttribute(GenFlag flag = GenFlag.No)
        {
            Flag = flag;
        }

        public GenFlag Flag { get; }
    }

    /// <summary>
    /// Marks a value type for passing to Lua without boxing; beside OptimizeFlag for the same reason.
    /// </summary>
    public class GCOptimizeAttribute : Attribute
    {
        public GCOptimizeAttribute(OptimizeFlag flag = OptimizeFlag.Default)
        {
            Flag = flag;
        }

        public OptimizeFlag Flag { get; }
    }
}
