/*
 * Gives xLua a list of Unity types, WaitForSeconds and WWW, that Lua code may call, marked so no
 * wrapper code is generated for them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

public static class CoroutineConfig
{
	[LuaCallCSharp(GenFlag.No)]
	public static List<Type> LuaCallCSharp
	{
		get
		{
            return new List<Type>()
            {
            	typeof(UnityEngine.WaitForSeconds),
            	typeof(UnityEngine.WWW),
            };
		}
	}
}
