/*
 * Binds xcharts.BaseChart to Lua through ToLua. Register declares the class with MaskableGraphic
 * as its base and maps Lua names to the static functions below. Each function reads its arguments
 * from the Lua stack, where slot 1 is the chart itself. It picks an overload by argument count and
 * types, calls the chart, and returns how many values it pushed back. Argument mismatches raise a
 * Lua error with a message, and a C# exception is reported to Lua as an error.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

public class xcharts_BaseChartWrap
{
	public static void Register(LuaState L)
	{
		// Functions must be registered between BeginClass and EndClass.
		L.BeginClass(typeof(xcharts.BaseChart), typeof(MaskableGraphic));
		L.RegFunction("AddData", AddData);
		L.RegFunction("AddMultiData", AddMultiData);
		L.RegFunction("UpdateData", UpdateData);
		L.RegFunction("ClearAllData", ClearAllData);
		L.RegFunction("UpdateMultiData", UpdateMultiData);
		L.RegFunction("UpdateTheme", UpdateTheme);
		L.RegFunction("RefreshChart", RefreshChart);
		// __eq lets Lua's == compare two charts by Unity object equality.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Marks the function as called from native Lua code, which AOT platforms such as IL2CPP need
	/// in order to build a callable entry point.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddData(IntPtr L)
	{
		try
		{
			// The count includes the chart itself, so 3 means a chart and two arguments.
			int count = LuaDLL.lua_gettop(L);

			// Branches are tried in order, and the first one whose types match is called.
			if (count == 3 && TypeChecker.CheckTypes<System.String, System.Single>(L, 2))
			{
				xcharts.BaseChart obj = (xcharts.BaseChart)ToLua.CheckObject<xcharts.BaseChart>(L, 1);
				System.String arg0 = ToLua.ToString(L, 2);
				// Lua numbers are doubles, and the cast narrows them to float.
				System.Single arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				obj.AddData(arg0, arg1);
				// Returning 0 tells Lua that no values were pushed.
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<System.Int32, System.Single>(L, 2))
			{
				xcharts.BaseChart obj = (xcharts.BaseChart)ToLua.CheckObject<xcharts.BaseChart>(L, 1);
				// The cast truncates toward zero, so 2.7 becomes index 2 and -1.5 becomes -1.
				System.Int32 arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				System.Single arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				obj.AddData(arg0, arg1);
				return 0;
			}
			else
			{
				// Reached for any other count or types, such as a chart with only one argument.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: xcharts.BaseChart.AddData");
			}
		}
		catch(Exception e)
		{
			// The C# exception is reported to Lua as an error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddMultiData(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3 && TypeChecker.CheckTypes<System.String, System.Single>(L, 2))
			{
				xcharts.BaseChart obj = (xcharts.BaseChart)ToLua.CheckObject<xcharts.BaseChart>(L, 1);
				System.String arg0 = ToLua.ToString(L, 2);
				System.Single arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				// Uses the same string or integer dispatch as AddData.
				obj.AddMultiData(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<System.Int32, System.Single>(L, 2))
			{
				xcharts.BaseChart obj = (xcharts.BaseChart)ToLua.CheckObject<xcharts.BaseChart>(L, 1);
				System.Int32 arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				System.Single arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				obj.AddMultiData(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: xcharts.BaseChart.AddMultiData");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateData(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3 && TypeChecker.CheckTypes<System.String, System.Single>(L, 2))
			{
				xcharts.BaseChart obj = (xcharts.BaseChart)ToLua.CheckObject<xcharts.BaseChart>(L, 1);
				System.String arg0 = ToLua.ToString(L, 2);
				System.Single arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				obj.UpdateData(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<System.Int32, System.Single>(L, 2))
			{
				xcharts.BaseChart obj = (xcharts.BaseChart)ToLua.CheckObject<xcharts.BaseChart>(L, 1);
				System.Int32 arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				System.Single arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				obj.UpdateData(arg0, arg1);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<System.String, System.Single, System.Int32>(L, 2))
			{
				xcharts.BaseChart obj = (xcharts.BaseChart)ToLua.CheckObject<xcharts.BaseChart>(L, 1);
				System.String arg0 = ToLua.ToString(L, 2);
				System.Single arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				System.Int32 arg2 = (int)LuaDLL.lua_tonumber(L, 4);
				obj.UpdateData(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<System.Int32, System.Single, System.Int32>(L, 2))
			{
				xcharts.BaseChart obj = (xcharts.BaseChart)ToLua.CheckObject<xcharts.BaseChart>(L, 1);
				System.Int32 arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				System.Single arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				System.Int32 arg2 = (int)LuaDLL.lua_tonumber(L, 4);
				obj.UpdateData(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: xcharts.BaseChart.UpdateData");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearAllData(IntPtr L)
	{
		try
		{
			// Raises a Lua error unless exactly one value, the chart, is passed.
			ToLua.CheckArgsCount(L, 1);
			xcharts.BaseChart obj = (xcharts.BaseChart)ToLua.CheckObject<xcharts.BaseChart>(L, 1);
			obj.ClearAllData();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateMultiData(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Dispatches the same four argument shapes as UpdateData.
			if (count == 3 && TypeChecker.CheckTypes<System.String, System.Single>(L, 2))
			{
				xcharts.BaseChart obj = (xcharts.BaseChart)ToLua.CheckObject<xcharts.BaseChart>(L, 1);
				System.String arg0 = ToLua.ToString(L, 2);
				System.Single arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				obj.UpdateMultiData(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<System.Int32, System.Single>(L, 2))
			{
				xcharts.BaseChart obj = (xcharts.BaseChart)ToLua.CheckObject<xcharts.BaseChart>(L, 1);
				System.Int32 arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				System.Single arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				obj.UpdateMultiData(arg0, arg1);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<System.String, System.Single, System.Int32>(L, 2))
			{
				xcharts.BaseChart obj = (xcharts.BaseChart)ToLua.CheckObject<xcharts.BaseChart>(L, 1);
				System.String arg0 = ToLua.ToString(L, 2);
				System.Single arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				System.Int32 arg2 = (int)LuaDLL.lua_tonumber(L, 4);
				obj.UpdateMultiData(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<System.Int32, System.Single, System.Int32>(L, 2))
			{
				xcharts.BaseChart obj = (xcharts.BaseChart)ToLua.CheckObject<xcharts.BaseChart>(L, 1);
				System.Int32 arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				System.Single arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				System.Int32 arg2 = (int)LuaDLL.lua_tonumber(L, 4);
				obj.UpdateMultiData(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: xcharts.BaseChart.UpdateMultiData");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateTheme(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			xcharts.BaseChart obj = (xcharts.BaseChart)ToLua.CheckObject<xcharts.BaseChart>(L, 1);
			// Slot 2 must hold an xcharts.Theme, or CheckObject raises a Lua error.
			xcharts.Theme arg0 = (xcharts.Theme)ToLua.CheckObject(L, 2, typeof(xcharts.Theme));
			obj.UpdateTheme(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RefreshChart(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			xcharts.BaseChart obj = (xcharts.BaseChart)ToLua.CheckObject<xcharts.BaseChart>(L, 1);
			obj.RefreshChart();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. Comparing as UnityEngine.Object uses Unity's equality,
			// so a destroyed chart compares equal to nil.
			UnityEngine.Object obj1 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = obj1 == obj2;
			LuaDLL.lua_pushboolean(L, o);
			// One boolean is pushed, so the function returns 1.
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
