/*
 * Lua-callable extension methods that read DMF from a DrivenClass and BMF from a BaseClass,
 * logging each value before returning it.
 */
using UnityEngine;

namespace Tutorial
{
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public static class DrivenClassExtensions
    {
        public static int GetSomeData(this DrivenClass obj)
        {
            Debug.Log("GetSomeData ret = " + obj.DMF);
            return obj.DMF;
        }

        public static int GetSomeBaseData(this BaseClass obj)
        {
            Debug.Log("GetSomeBaseData ret = " + obj.BMF);
            return obj.BMF;
        }

        /// <summary>
        /// Calls GenericMethod with string fixed as its type argument.
        /// </summary>
        public static void GenericMethodOfString(this DrivenClass obj)
        {
            obj.GenericMethod<string>();
        }
    }
}
