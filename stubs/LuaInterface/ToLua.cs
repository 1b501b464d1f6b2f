// Stand-in for the ToLua runtime's ToLua and TypeChecker: moving values between the Lua stack and C#, and checking arguments.
using System;
using KeraLua;

namespace LuaInterface
{
	public delegate int LuaCSFunction(IntPtr luaState);

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type type)
		{
		}
	}

	public static class ToLua
	{
		public static void Push(IntPtr L, object o)
		{
			Lua l = Lua.FromIntPtr(L);
			switch (o)
			{
				case null: l.PushNil(); break;
				case string s: l.PushString(s); break;
				case bool b: l.PushBoolean(b); break;
				case int i: l.PushInteger(i); break;
				case long n: l.PushInteger(n); break;
				case float f: l.PushNumber(f); break;
				case double d: l.PushNumber(d); break;
				case LuaBaseRef r: l.RawGetInteger(LuaRegistry.Index, r.reference); break;
				// In this stub every other value becomes userdata, Unity vectors included, whereas
				// ToLua pushes Vector3 and similar value types as Lua tables.
				default: LuaState.Get(L).PushUserData(l, o); break;
			}
		}

		public static void PushObject(IntPtr L, object o)
		{
			Push(L, o);
		}

		public static object ToObject(IntPtr L, int stackPos)
		{
			Lua l = Lua.FromIntPtr(L);
			switch (l.Type(stackPos))
			{
				case LuaType.Boolean: return l.ToBoolean(stackPos);
				case LuaType.Number: return l.IsInteger(stackPos) ? (object)l.ToInteger(stackPos) : l.ToNumber(stackPos);
				case LuaType.String: return l.ToString(stackPos, false);
				case LuaType.Function: return new LuaFunction(L, stackPos);
				case LuaType.Table: return new LuaTable(L, stackPos);
				case LuaType.UserData: return LuaState.Get(L).GetUserData(l, stackPos);
				default: return null;
			}
		}

		public static string ToString(IntPtr L, int stackPos)
		{
			return Lua.FromIntPtr(L).ToString(stackPos, false);
		}

		public static T CheckObject<T>(IntPtr L, int stackPos)
		{
			return (T)CheckObject(L, stackPos, typeof(T));
		}

		public static object CheckObject(IntPtr L, int stackPos, Type type)
		{
			object o = ToObject(L, stackPos);
			if (!type.IsInstanceOfType(o)) throw ArgumentException(L, stackPos, type.FullName);
			return o;
		}

		public static void CheckArgsCount(IntPtr L, int count)
		{
			int n = Lua.FromIntPtr(L).GetTop();
			if (n != count) throw new LuaException(string.Format("no overload for method takes '{0}' arguments, expected {1}", n, count));
		}

		public static string CheckString(IntPtr L, int stackPos)
		{
			Lua l = Lua.FromIntPtr(L);
			if (!l.IsStringOrNumber(stackPos)) throw ArgumentException(L, stackPos, "string");
			return l.ToString(stackPos, false);
		}

		public static LuaFunction CheckLuaFunction(IntPtr L, int stackPos)
		{
			if (Lua.FromIntPtr(L).Type(stackPos) != LuaType.Function) throw ArgumentException(L, stackPos, "function");
			return new LuaFunction(L, stackPos);
		}

		public static LuaTable CheckLuaTable(IntPtr L, int stackPos)
		{
			if (Lua.FromIntPtr(L).Type(stackPos) != LuaType.Table) throw ArgumentException(L, stackPos, "table");
			return new LuaTable(L, stackPos);
		}

		// a Lua function made into a T, or a T made earlier
		public static T CheckDelegate<T>(IntPtr L, int stackPos) where T : Delegate
		{
			return (T)CheckDelegate(L, stackPos, typeof(T));
		}

		internal static Delegate CheckDelegate(IntPtr L, int stackPos, Type type)
		{
			if (Lua.FromIntPtr(L).Type(stackPos) == LuaType.Function)
			{
				return LuaState.Get(L).GetDelegate(type, new LuaFunction(L, stackPos), null);
			}
			return (Delegate)CheckObject(L, stackPos, type);
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		public static int op_ToString(IntPtr L)
		{
			object o = ToObject(L, 1);
			LuaDLL.lua_pushstring(L, o != null ? o.ToString() : "null");
			return 1;
		}

		internal static LuaException ArgumentException(IntPtr L, int stackPos, string expected)
		{
			Lua l = Lua.FromIntPtr(L);
			object o = l.Type(stackPos) == LuaType.UserData ? LuaState.Get(L).GetUserData(l, stackPos) : null;
			string got = o != null ? o.GetType().FullName : l.TypeName(stackPos);
			return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", stackPos, expected, got));
		}
	}

	public static class TypeChecker
	{
		public static bool CheckTypes<T1, T2>(IntPtr L, int pos)
		{
			return CheckTypes(L, pos, typeof(T1), typeof(T2));
		}

		public static bool CheckTypes<T1, T2, T3>(IntPtr L, int pos)
		{
			return CheckTypes(L, pos, typeof(T1), typeof(T2), typeof(T3));
		}

		// string: a Lua string; a number type: a Lua number
		static bool CheckTypes(IntPtr L, int pos, params Type[] types)
		{
			Lua l = Lua.FromIntPtr(L);
			for (int i = 0; i < types.Length; i++)
			{
				// Any type other than string counts as a number here, so a nil or object argument
				// fails the check, whereas ToLua's TypeChecker accepts nil for a reference type.
				if (l.Type(pos + i) != (types[i] == typeof(string) ? LuaType.String : LuaType.Number)) return false;
			}
			return true;
		}
	}
}
