/*
 * Lua constructors for six test delegate types. Each class holds one delegate type in _type, and
 * its __CreateInstance, given a Lua function in stack slot 1, passes that slot to
 * translator.CreateDelegateBridge for the type, pushes the result and returns 1 as the result
 * count. Any other first argument raises a Lua error naming the type, and a C# exception caught
 * inside is reported as a Lua error carrying the exception text.
 */
using UnityEngine;
using System;
using XLua;
using XLuaTest;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

public class tolua_Exportea114711 : CSObjectWrap.DelegateWrap<ArrayAccess>
{
	public static System.Type _type = typeof(ArrayAccess);

    /// <summary>
    /// Only slot 1 is examined: extra arguments are ignored, and a table or nil in slot 1 falls
    /// through to the invalid-arguments error.
    /// </summary>
    public static int __CreateInstance(RealStatePtr L)
	{
		
		try {
			// This call runs before the argument test, so a failure here reaches the catch and
			// surfaces as a c# exception error, not as the invalid-arguments error.
			ExtensionMethodSetter.CheckSetterType(typeof(ArrayAccess),(CSharpCallLua)Attribute.GetCustomAttribute(typeof(ArrayAccess), typeof(CSharpCallLua)));
            int argc = LuaAPI.lua_gettop(L);
			if(LuaAPI.lua_isfunction(L, 1))
			{
                translator.Push(L, translator.CreateDelegateBridge(L, _type, 1));
                return 1;
			}
		} catch(System.Exception gen_e) {
			// Returned in the usual Lua style for luaL_error, so the method has an int result on
			// every path.
			return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		}
        return LuaAPI.luaL_error(L, "invalid arguments to XLuaTest.ArrayAccess constructor!");
	}
	
}

/// <summary>
/// Same construction for CustomValueTypeParam, whose Lua function receives and returns the custom
/// struct.
/// </summary>
public class tolua_Exporte5c1e3d0 : CSObjectWrap.DelegateWrap<CustomValueTypeParam>
{
	public static System.Type _type = typeof(CustomValueTypeParam);

    public static int __CreateInstance(RealStatePtr L)
	{
		
		try {
			ExtensionMethodSetter.CheckSetterType(typeof(CustomValueTypeParam),(CSharpCallLua)Attribute.GetCustomAttribute(typeof(CustomValueTypeParam), typeof(CSharpCallLua)));
            int argc = LuaAPI.lua_gettop(L);
			if(LuaAPI.lua_isfunction(L, 1))
			{
                translator.Push(L, translator.CreateDelegateBridge(L, _type, 1));
                return 1;
			}
		} catch(System.Exception gen_e) {
			return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		}
        return LuaAPI.luaL_error(L, "invalid arguments to XLuaTest.CustomValueTypeParam constructor!");
	}
	
}

/// <summary>
/// Same construction for DecimalParam; only the bound type and the error text differ.
/// </summary>
public class tolua_Exporte3c686d6 : CSObjectWrap.DelegateWrap<DecimalParam>
{
	public static System.Type _type = typeof(DecimalParam);

    public static int __CreateInstance(RealStatePtr L)
	{
		
		try {
			ExtensionMethodSetter.CheckSetterType(typeof(DecimalParam),(CSharpCallLua)Attribute.GetCustomAttribute(typeof(DecimalParam), typeof(CSharpCallLua)));
            int argc = LuaAPI.lua_gettop(L);
			if(LuaAPI.lua_isfunction(L, 1))
			{
                translator.Push(L, translator.CreateDelegateBridge(L, _type, 1));
                return 1;
			}
		} catch(System.Exception gen_e) {
			return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		}
        return LuaAPI.luaL_error(L, "invalid arguments to XLuaTest.DecimalParam constructor!");
	}
	
}

/// <summary>
/// Same construction for EnumParam, whose Lua function takes and returns a MyEnum.
/// </summary>
public class tolua_Exporta9ed5eb5 : CSObjectWrap.DelegateWrap<EnumParam>
{
	public static System.Type _type = typeof(EnumParam);

    public static int __CreateInstance(RealStatePtr L)
	{
		
		try {
			ExtensionMethodSetter.CheckSetterType(typeof(EnumParam),(CSharpCallLua)Attribute.GetCustomAttribute(typeof(EnumParam), typeof(CSharpCallLua)));
            int argc = LuaAPI.lua_gettop(L);
			if(LuaAPI.lua_isfunction(L, 1))
			{
                translator.Push(L, translator.CreateDelegateBridge(L, _type, 1));
                return 1;
			}
		} catch(System.Exception gen_e) {
			return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		}
        return LuaAPI.luaL_error(L, "invalid arguments to XLuaTest.EnumParam constructor!");
	}
	
}

/// <summary>
/// Same construction for IntParam, whose Lua function maps an int to an int.
/// </summary>
public class tolua_Exportf64873f5 : CSObjectWrap.DelegateWrap<IntParam>
{
	public static System.Type _type = typeof(IntParam);

    public static int __CreateInstance(RealStatePtr L)
	{
		
		try {
			ExtensionMethodSetter.CheckSetterType(typeof(IntParam),(CSharpCallLua)Attribute.GetCustomAttribute(typeof(IntParam), typeof(CSharpCallLua)));
            int argc = LuaAPI.lua_gettop(L);
			if(LuaAPI.lua_isfunction(L, 1))
			{
                translator.Push(L, translator.CreateDelegateBridge(L, _type, 1));
                return 1;
			}
		} catch(System.Exception gen_e) {
			return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		}
        return LuaAPI.luaL_error(L, "invalid arguments to XLuaTest.IntParam constructor!");
	}
	
}

/// <summary>
/// Same construction for Vector3Param, whose Lua function takes and returns a Vector3.
/// </summary>
public class tolua_Export7133bd46 : CSObjectWrap.DelegateWrap<Vector3Param>
{
	public static System.Type _type = typeof(Vector3Param);

    public static int __CreateInstance(RealStatePtr L)
	{
		
		try {
			ExtensionMethodSetter.CheckSetterType(typeof(Vector3Param),(CSharpCallLua)Attribute.GetCustomAttribute(typeof(Vector3Param), typeof(CSharpCallLua)));
            int argc = LuaAPI.lua_gettop(L);
			if(LuaAPI.lua_isfunction(L, 1))
			{
                translator.Push(L, translator.CreateDelegateBridge(L, _type, 1));
                return 1;
			}
		} catch(System.Exception gen_e) {
			return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		}
        return LuaAPI.luaL_error(L, "invalid arguments to XLuaTest.Vector3Param constructor!");
	}
	
}
