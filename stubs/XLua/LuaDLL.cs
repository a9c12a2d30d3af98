// Stand-in for xLua (XLua.LuaDLL.Lua, CSObjectWrap, ObjectTranslator, ExtensionMethodSetter): the C API
// glue that generated wrappers (tolua.cs) call. MoonSharp runs Lua without a C lua_State, so the
// calls that need one report that they are not supported.
using System;
using MoonSharp.Interpreter;

namespace XLua.LuaDLL
{
    public static class Lua
    {
        public static int lua_gettop(IntPtr L)
        {
            throw new NotSupportedException("no lua_State: Lua runs on MoonSharp");
        }

        public static bool lua_isfunction(IntPtr L, int stackPos)
        {
            throw new NotSupportedException("no lua_State: Lua runs on MoonSharp");
        }

        /// <summary>Raises a Lua error with the message; like luaL_error it does not return.</summary>
        public static int luaL_error(IntPtr L, string message)
        {
            throw new ScriptRuntimeException(message);
        }
    }
}

namespace XLua
{
    public class ObjectTranslator
    {
        public void Push(IntPtr L, object o)
        {
            throw new NotSupportedException("no lua_State: Lua runs on MoonSharp");
        }

        public Delegate CreateDelegateBridge(IntPtr L, Type delegateType, int idx)
        {
            throw new NotSupportedException("no lua_State: Lua runs on MoonSharp");
        }
    }

    public static class CSObjectWrap
    {
        /// <summary>Base of the generated delegate wrappers, which reach the translator through it.</summary>
        public class DelegateWrap<T>
        {
            protected static ObjectTranslator translator = new ObjectTranslator();
        }
    }

    public static class ExtensionMethodSetter
    {
        /// <summary>A delegate type may be bridged to Lua only when it is marked [CSharpCallLua].</summary>
        public static void CheckSetterType(Type type, CSharpCallLua attribute)
        {
            if (attribute == null)
                throw new InvalidOperationException(type + " is not marked [CSharpCallLua]");
        }
    }
}
