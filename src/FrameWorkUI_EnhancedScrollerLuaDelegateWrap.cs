/*
 * Exposes FrameWorkUI.EnhancedScrollerLuaDelegate to Lua, so Lua functions can supply the cell
 * count, cell sizes and cell views for an EnhancedScroller. Lua builds an instance with
 * New(countFunc, sizeFunc, viewFunc). tolua converts each Lua function into the matching
 * FrameWorkUI delegate type, and the three delegates can later be read or replaced through the
 * *Func properties. The GetNumberOfCells, GetCellViewSize and GetCellView bindings let Lua call
 * the same three operations on the C# object, checking the argument count and types first.
 * Exceptions are caught in every callback and raised as Lua errors.
 */
using System;
using LuaInterface;

public class FrameWorkUI_EnhancedScrollerLuaDelegateWrap
{
	public static void Register(LuaState L)
	{
		// The base is System.Object because the wrapped type is a plain C# class, not a Unity
		// component.
		L.BeginClass(typeof(FrameWorkUI.EnhancedScrollerLuaDelegate), typeof(System.Object));
		L.RegFunction("GetNumberOfCells", GetNumberOfCells);
		L.RegFunction("GetCellViewSize", GetCellViewSize);
		L.RegFunction("GetCellView", GetCellView);
		// Lua creates instances by calling New; no other constructor is exposed.
		L.RegFunction("New", _CreateFrameWorkUI_EnhancedScrollerLuaDelegate);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("GetNumberOfCellsFunc", get_GetNumberOfCellsFunc, set_GetNumberOfCellsFunc);
		L.RegVar("GetCellViewSizeFunc", get_GetCellViewSizeFunc, set_GetCellViewSizeFunc);
		L.RegVar("GetCellViewFunc", get_GetCellViewFunc, set_GetCellViewFunc);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateFrameWorkUI_EnhancedScrollerLuaDelegate(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed, which selects the constructor
			// form.
			int count = LuaDLL.lua_gettop(L);

			// Only the three-argument form exists, so every delegate must be supplied at creation.
			if (count == 3)
			{
				// CheckDelegate raises an error when an argument cannot be converted to the
				// delegate type, so a bad first argument stops construction before the object is
				// built.
				FrameWorkUI.GetNumberOfCellsDelegate arg0 = (FrameWorkUI.GetNumberOfCellsDelegate)ToLua.CheckDelegate<FrameWorkUI.GetNumberOfCellsDelegate>(L, 1);
				FrameWorkUI.GetCellViewSizeDelegate arg1 = (FrameWorkUI.GetCellViewSizeDelegate)ToLua.CheckDelegate<FrameWorkUI.GetCellViewSizeDelegate>(L, 2);
				FrameWorkUI.GetCellViewDelegate arg2 = (FrameWorkUI.GetCellViewDelegate)ToLua.CheckDelegate<FrameWorkUI.GetCellViewDelegate>(L, 3);
				FrameWorkUI.EnhancedScrollerLuaDelegate obj = new FrameWorkUI.EnhancedScrollerLuaDelegate(arg0, arg1, arg2);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any other argument count, including zero or four, raises a Lua error naming the
				// constructor.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FrameWorkUI.EnhancedScrollerLuaDelegate.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetNumberOfCells(IntPtr L)
	{
		try
		{
			// Two arguments are expected, the delegate object and the scroller, which matches a
			// Lua call like `d:GetNumberOfCells(scroller)`.
			ToLua.CheckArgsCount(L, 2);
			FrameWorkUI.EnhancedScrollerLuaDelegate obj = (FrameWorkUI.EnhancedScrollerLuaDelegate)ToLua.CheckObject<FrameWorkUI.EnhancedScrollerLuaDelegate>(L, 1);
			// CheckObject requires a real EnhancedScroller here, so passing nil or another type
			// raises an error before the delegate runs.
			FrameWorkUI.EnhancedScroller arg0 = (FrameWorkUI.EnhancedScroller)ToLua.CheckObject<FrameWorkUI.EnhancedScroller>(L, 2);
			int o = obj.GetNumberOfCells(arg0);
			// The cell count returns to Lua as an integer.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetCellViewSize(IntPtr L)
	{
		try
		{
			// Three arguments are expected: the delegate object, the scroller and the data index.
			ToLua.CheckArgsCount(L, 3);
			FrameWorkUI.EnhancedScrollerLuaDelegate obj = (FrameWorkUI.EnhancedScrollerLuaDelegate)ToLua.CheckObject<FrameWorkUI.EnhancedScrollerLuaDelegate>(L, 1);
			FrameWorkUI.EnhancedScroller arg0 = (FrameWorkUI.EnhancedScroller)ToLua.CheckObject<FrameWorkUI.EnhancedScroller>(L, 2);
			// The index arrives as a Lua number and is truncated to int, so 2.9 becomes 2.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			float o = obj.GetCellViewSize(arg0, arg1);
			// The size is a float and is pushed as a Lua number, so fractional sizes are kept.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetCellView(IntPtr L)
	{
		try
		{
			// Four arguments are expected: the delegate object, the scroller, and two integer
			// indices in the order the C# method takes them.
			ToLua.CheckArgsCount(L, 4);
			FrameWorkUI.EnhancedScrollerLuaDelegate obj = (FrameWorkUI.EnhancedScrollerLuaDelegate)ToLua.CheckObject<FrameWorkUI.EnhancedScrollerLuaDelegate>(L, 1);
			FrameWorkUI.EnhancedScroller arg0 = (FrameWorkUI.EnhancedScroller)ToLua.CheckObject<FrameWorkUI.EnhancedScroller>(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			// Both indices are truncated toward zero the same way, so 4.5 becomes 4.
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			FrameWorkUI.EnhancedScrollerCellView o = obj.GetCellView(arg0, arg1, arg2);
			// ToLua.Push wraps the returned cell view as userdata, so the cell wrapper's
			// properties become available on the result.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_GetNumberOfCellsFunc(IntPtr L)
	{
		// The variable is declared outside the try so the catch can report a nil receiver with the
		// property-specific message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScrollerLuaDelegate obj = (FrameWorkUI.EnhancedScrollerLuaDelegate)o;
			FrameWorkUI.GetNumberOfCellsDelegate ret = obj.GetNumberOfCellsFunc;
			// The stored delegate is pushed back to Lua as whatever value tolua produces for it.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index GetNumberOfCellsFunc on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_GetCellViewSizeFunc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScrollerLuaDelegate obj = (FrameWorkUI.EnhancedScrollerLuaDelegate)o;
			FrameWorkUI.GetCellViewSizeDelegate ret = obj.GetCellViewSizeFunc;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index GetCellViewSizeFunc on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_GetCellViewFunc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScrollerLuaDelegate obj = (FrameWorkUI.EnhancedScrollerLuaDelegate)o;
			FrameWorkUI.GetCellViewDelegate ret = obj.GetCellViewFunc;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index GetCellViewFunc on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_GetNumberOfCellsFunc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScrollerLuaDelegate obj = (FrameWorkUI.EnhancedScrollerLuaDelegate)o;
			// The new value goes through the same delegate conversion as the constructor, so a Lua
			// function can replace the count callback after creation.
			FrameWorkUI.GetNumberOfCellsDelegate arg0 = (FrameWorkUI.GetNumberOfCellsDelegate)ToLua.CheckDelegate<FrameWorkUI.GetNumberOfCellsDelegate>(L, 2);
			obj.GetNumberOfCellsFunc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index GetNumberOfCellsFunc on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_GetCellViewSizeFunc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScrollerLuaDelegate obj = (FrameWorkUI.EnhancedScrollerLuaDelegate)o;
			FrameWorkUI.GetCellViewSizeDelegate arg0 = (FrameWorkUI.GetCellViewSizeDelegate)ToLua.CheckDelegate<FrameWorkUI.GetCellViewSizeDelegate>(L, 2);
			obj.GetCellViewSizeFunc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index GetCellViewSizeFunc on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_GetCellViewFunc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScrollerLuaDelegate obj = (FrameWorkUI.EnhancedScrollerLuaDelegate)o;
			// Assigning here replaces the view callback in place, and later GetCellView calls on
			// this object use the new delegate.
			FrameWorkUI.GetCellViewDelegate arg0 = (FrameWorkUI.GetCellViewDelegate)ToLua.CheckDelegate<FrameWorkUI.GetCellViewDelegate>(L, 2);
			obj.GetCellViewFunc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index GetCellViewFunc on a nil value");
		}
	}
}
