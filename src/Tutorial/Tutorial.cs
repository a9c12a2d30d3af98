/*
 * Sample types exposed across the Lua boundary: an interface, a struct, an enum, and a delegate
 * whose out and ref parameters come back from Lua as extra return values after the int result.
 */
using XLua;

namespace Tutorial
{
    [LuaCallCSharp(GenFlag.No)]
    public interface ICalc
    {
        int add(int a, int b);
    }

    public struct Param1
    {
        public int x;
        public string y;
    }

    [LuaCallCSharp(GenFlag.No)]
    public enum TestEnum
    {
        E1, E2
    }
}

[XLua.CSharpCallLua]
public delegate int TestOutDelegate(HotfixCalc calc, int a, out double b, ref string c);
