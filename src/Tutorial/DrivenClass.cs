using UnityEngine;

namespace Tutorial
{
    /// <summary>
    /// XLua lists this type so Lua scripts can call its members and DrivenClassExtensions on it.
    /// </summary>
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public class DrivenClass : BaseClass
    {
        public int DMF
        {
            get;
            set;
        }

        public void GenericMethod<T>()
        {
            Debug.Log("GenericMethod<" + typeof(T) + ">");
        }
    }
}
