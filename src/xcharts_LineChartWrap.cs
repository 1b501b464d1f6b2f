/*
 * Registers xcharts.LineChart with Lua as a subclass of xcharts.BaseAxesChart, adding no methods
 * of its own, only the equality and string metamethods.
 */
using System;
using LuaInterface;
using UnityEngine;

public class xcharts_LineChartWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(xcharts.LineChart), typeof(xcharts.BaseAxesChart));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// As in the base chart binding, Unity's equality makes a destroyed chart equal to nil.
			UnityEngine.Object obj1 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = obj1 == obj2;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
