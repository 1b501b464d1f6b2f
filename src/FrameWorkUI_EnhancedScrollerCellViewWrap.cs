/*
 * Exposes FrameWorkUI.EnhancedScrollerCellView to Lua through tolua. Register declares the class
 * with MonoBehaviour as its base and binds one method, an equality metamethod, tostring and four
 * read/write properties to the static callbacks below. Each callback reads its arguments from the
 * Lua stack at L, forwards them to the C# object, pushes any result, and returns how many values
 * it pushed. Every callback catches its exceptions and turns them into Lua errors with
 * LuaDLL.toluaL_exception, so they do not escape into native code.
 */
using System;
using LuaInterface;

public class FrameWorkUI_EnhancedScrollerCellViewWrap
{
	public static void Register(LuaState L)
	{
		// Naming MonoBehaviour as the base lets Lua code reach inherited members through the base
		// class's own registration.
		L.BeginClass(typeof(FrameWorkUI.EnhancedScrollerCellView), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("RefreshCellView", RefreshCellView);
		// Lua calls __eq when both operands are userdata, so Lua `a == b` goes through Unity's
		// overloaded equality instead of comparing references.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so Lua reads and writes such as `cell.cellIndex
		// = 3` reach the C# member directly.
		L.RegVar("cellIdentifier", get_cellIdentifier, set_cellIdentifier);
		L.RegVar("cellIndex", get_cellIndex, set_cellIndex);
		L.RegVar("dataIndex", get_dataIndex, set_dataIndex);
		L.RegVar("active", get_active, set_active);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int RefreshCellView(IntPtr L)
	{
		try
		{
			// Exactly one argument is required, the cell view itself, so Lua must call this as
			// `cell:RefreshCellView()`.
			ToLua.CheckArgsCount(L, 1);
			FrameWorkUI.EnhancedScrollerCellView obj = (FrameWorkUI.EnhancedScrollerCellView)ToLua.CheckObject<FrameWorkUI.EnhancedScrollerCellView>(L, 1);
			obj.RefreshCellView();
			// Returning 0 tells Lua that no values were pushed as results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does not type-check, so a nil operand reaches the comparison as null; a
			// value that is not a UnityEngine.Object makes the cast throw, and the catch reports
			// that error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's == operator, which also treats a destroyed object as
			// equal to null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_cellIdentifier(IntPtr L)
	{
		// The variable is declared outside the try so the catch can pass the value that was read,
		// possibly null, to toluaL_exception together with the nil-index message.
		object o = null;

		try
		{
			// The receiver is read without a type check. A wrong type fails at the cast on the
			// next line and is reported through the catch.
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScrollerCellView obj = (FrameWorkUI.EnhancedScrollerCellView)o;
			string ret = obj.cellIdentifier;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellIdentifier on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_cellIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScrollerCellView obj = (FrameWorkUI.EnhancedScrollerCellView)o;
			int ret = obj.cellIndex;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellIndex on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_dataIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScrollerCellView obj = (FrameWorkUI.EnhancedScrollerCellView)o;
			int ret = obj.dataIndex;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dataIndex on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_active(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScrollerCellView obj = (FrameWorkUI.EnhancedScrollerCellView)o;
			bool ret = obj.active;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index active on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_cellIdentifier(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScrollerCellView obj = (FrameWorkUI.EnhancedScrollerCellView)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.cellIdentifier = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellIdentifier on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_cellIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScrollerCellView obj = (FrameWorkUI.EnhancedScrollerCellView)o;
			// luaL_checknumber returns a double, and the cast truncates toward zero, so 3.7
			// becomes 3 and -2.5 becomes -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.cellIndex = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellIndex on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_dataIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScrollerCellView obj = (FrameWorkUI.EnhancedScrollerCellView)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.dataIndex = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dataIndex on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_active(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScrollerCellView obj = (FrameWorkUI.EnhancedScrollerCellView)o;
			// luaL_checkboolean rejects a non-boolean second argument, so the setter takes no
			// truthy substitutes such as numbers.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.active = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index active on a nil value");
		}
	}
}
