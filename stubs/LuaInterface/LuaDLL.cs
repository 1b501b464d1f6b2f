// Stand-in for the ToLua runtime's LuaDLL: the Lua C API calls that the wraps make, over KeraLua. The check calls throw a C# exception instead of raising a Lua error.
using System;
using KeraLua;

namespace LuaInterface
{
	public static class LuaDLL
	{
		// what luaL_throw and toluaL_exception return, with the message on top of the stack: the VM raises it from Lua
		internal const int ErrorResult = -1;

		public static int lua_gettop(IntPtr L)
		{
			return Lua.FromIntPtr(L).GetTop();
		}

		public static void lua_pushboolean(IntPtr L, bool value)
		{
			Lua.FromIntPtr(L).PushBoolean(value);
		}

		public static void lua_pushinteger(IntPtr L, long value)
		{
			Lua.FromIntPtr(L).PushInteger(value);
		}

		public static void lua_pushnumber(IntPtr L, double value)
		{
			Lua.FromIntPtr(L).PushNumber(value);
		}

		public static void lua_pushstring(IntPtr L, string value)
		{
			Lua l = Lua.FromIntPtr(L);
			if (value == null) l.PushNil();
			else l.PushString(value);
		}

		public static double lua_tonumber(IntPtr L, int index)
		{
			return Lua.FromIntPtr(L).ToNumber(index);
		}

		public static int lua_isuserdata(IntPtr L, int index)
		{
			return Lua.FromIntPtr(L).IsUserData(index) ? 1 : 0;
		}

		public static double luaL_checknumber(IntPtr L, int index)
		{
			Lua l = Lua.FromIntPtr(L);
			if (!l.IsNumber(index)) throw ToLua.ArgumentException(L, index, "number");
			return l.ToNumber(index);
		}

		public static bool luaL_checkboolean(IntPtr L, int index)
		{
			Lua l = Lua.FromIntPtr(L);
			if (!l.IsBoolean(index)) throw ToLua.ArgumentException(L, index, "boolean");
			return l.ToBoolean(index);
		}

		public static int luaL_throw(IntPtr L, string message)
		{
			Lua.FromIntPtr(L).PushString(message);
			return ErrorResult;
		}

		public static int toluaL_exception(IntPtr L, Exception e)
		{
			return luaL_throw(L, e.Message);
		}

		// msg when the object that was read is null (a nil receiver), else the exception's own message
		public static int toluaL_exception(IntPtr L, Exception e, object o, string msg)
		{
			return luaL_throw(L, o == null ? msg : e.Message);
		}
	}
}
