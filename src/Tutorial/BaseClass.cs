/*
 * Lua-callable example base class with a static field and an instance property, each logged by its
 * own method.
 */
using UnityEngine;

namespace Tutorial
{
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public class BaseClass
    {
        /// <summary>
        /// Static, so all instances share one value; it starts at 1 and BSFunc logs it.
        /// </summary>
        public static int BSF = 1;
        public int BMF
        {
            get;
            set;
        }

        public BaseClass()
        {
        }

        public static void BSFunc()
        {
            Debug.Log("Driven Static Func, BSF = " + BSF);
        }

        public void BMFunc()
        {
            Debug.Log("Driven Member Func, BMF = " + BMF);
        }
    }
}
