/*
 * Test types for crossing between C# and Lua. Each CSharpCallLua delegate takes and returns one
 * kind of value (custom struct, Vector3, decimal, enum or int) or takes an array, and IExchanger
 * lets a Lua table stand in for an object with an exchange method.
 */
using System;
using UnityEngine;
using XLua;

namespace XLuaTest
{
    [GCOptimize(OptimizeFlag.Default)]
    [LuaCallCSharp(GenFlag.No)]
    public struct Pedding {
        public byte c;
    }

    [CSharpCallLua]
    public delegate MyStruct CustomValueTypeParam(MyStruct p);

    [CSharpCallLua]
    public delegate UnityEngine.Vector3 Vector3Param(UnityEngine.Vector3 p);

    [CSharpCallLua]
    public delegate decimal DecimalParam(decimal p);

    [CSharpCallLua]
    public delegate void ArrayAccess(System.Array arr);
    [CSharpCallLua]
    public delegate MyEnum EnumParam(MyEnum p);

    [CSharpCallLua]
    public delegate int IntParam(int p);
    [CSharpCallLua]
    public interface IExchanger {
        void exchange(System.Array arr);
    }

    [LuaCallCSharp(GenFlag.No)]
    public enum MyEnum {
        E1, E2
    }
}
