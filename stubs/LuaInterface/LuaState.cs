// Stand-in for the ToLua runtime's LuaState: a Lua 5.4 VM from the KeraLua package, holding the class tables that the wraps build and the C# objects handed to scripts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace LuaInterface
{
	public class LuaState : IDisposable
	{
		// Lua side of the runtime. A C# callback never raises a Lua error (that would unwind native frames across managed
		// ones): it answers true and its results, or false and a message, and wrap raises the error from Lua.
		const string Runtime = @"
local log = ...
local function check(ok, ...)
	if ok then return ... end
	error((...), 2)
end
local function find(c, k)
	while c do
		local v = rawget(c, k)
		if v ~= nil then return v end
		local get = rawget(c, '.get')[k]
		if get then return nil, get end
		c = rawget(c, '.base')
	end
end
local function setter(c, k)
	while c do
		local set = rawget(c, '.set')[k]
		if set then return set end
		c = rawget(c, '.base')
	end
end
print = function(...)
	local t = table.pack(...)
	for i = 1, t.n do t[i] = tostring(t[i]) end
	log(table.concat(t, '\t'))
end
local rt = {}
function rt.wrap(f)
	return function(...) return check(f(...)) end
end
function rt.class(c)
	c['.get'], c['.set'] = {}, {}
	c.__index = function(o, k)
		local v, get = find(c, k)
		if get then return get(o) end
		return v
	end
	c.__newindex = function(o, k, v)
		local set = setter(c, k)
		if not set then error(""field or property '"" .. tostring(k) .. ""' does not exist"", 2) end
		set(o, v)
	end
	return setmetatable(c, { __index = c.__index, __newindex = c.__newindex })
end
function rt.publish(name, c)
	local t = _G
	for part, dot in name:gmatch('([^.]+)(%.?)') do
		if dot == '' then t[part] = c else t[part] = t[part] or {} t = t[part] end
	end
end
return rt";

		static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();

		internal readonly Lua lua;
		readonly string[] searchDirs;
		readonly int runtimeRef;
		readonly int userdataRef;
		// every delegate handed to native Lua, so that the GC keeps it
		readonly List<KeraLua.LuaFunction> callbacks = new List<KeraLua.LuaFunction>();
		readonly List<object> objects = new List<object>();
		readonly Dictionary<object, int> objectIds = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
		readonly Dictionary<Type, int> classes = new Dictionary<Type, int>();
		readonly Dictionary<Type, Type> baseTypes = new Dictionary<Type, Type>();
		readonly Dictionary<(Type, IntPtr, IntPtr), Delegate> delegates = new Dictionary<(Type, IntPtr, IntPtr), Delegate>();
		Type current;

		public LuaState()
		{
			lua = new Lua();
			lua.Encoding = Encoding.UTF8;
			states[lua.Handle] = this;
			searchDirs = new[] { LuaConst.luaDir, LuaConst.toluaDir };
			lua.GetGlobal("package");
			lua.PushString(string.Join(";", Array.ConvertAll(searchDirs, d => d + "/?.lua")));
			lua.SetField(-2, "path");
			lua.Pop(1);

			lua.NewTable();
			userdataRef = lua.Ref(LuaRegistry.Index);
			Load(lua.LoadString(Runtime, "tolua"));
			lua.PushCFunction(Keep(l => { UnityEngine.Debug.Log(Lua.FromIntPtr(l).ToString(1, false)); return 0; }));
			lua.Call(1, 1);
			runtimeRef = lua.Ref(LuaRegistry.Index);

			BeginClass(typeof(object), null);
			RegFunction("__tostring", ToLua.op_ToString);
			EndClass();
			BeginClass(typeof(EventObject), typeof(object));
			RegFunction("__add", EventObject.op_Add);
			RegFunction("__sub", EventObject.op_Sub);
			EndClass();
		}

		internal static LuaState Get(IntPtr L)
		{
			LuaState state;
			return states.TryGetValue(L, out state) ? state : states[Lua.FromIntPtr(L).MainThread.Handle];
		}

		public void BeginClass(Type t, Type baseType)
		{
			current = t;
			baseTypes[t] = baseType;
			lua.NewTable();
			CallRuntime("class", 1);
		}

		public void RegFunction(string name, LuaCSFunction func)
		{
			lua.PushString(name);
			PushFunction(func);
			lua.RawSet(-3);
		}

		public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
		{
			RegVar(".get", name, get);
			RegVar(".set", name, set);
		}

		void RegVar(string table, string name, LuaCSFunction func)
		{
			lua.GetField(-1, table);
			lua.PushString(name);
			PushFunction(func);
			lua.RawSet(-3);
			lua.Pop(1);
		}

		public void EndClass()
		{
			lua.PushCopy(-1);
			classes[current] = lua.Ref(LuaRegistry.Index);
			lua.PushString(current.FullName);
			lua.Rotate(-2, 1);
			CallRuntime("publish", 2);
			lua.Pop(1);
			// each class looks members up in the class of its nearest registered base type
			foreach (KeyValuePair<Type, int> c in classes)
			{
				lua.RawGetInteger(LuaRegistry.Index, c.Value);
				lua.PushString(".base");
				if (!PushClass(lua, baseTypes[c.Key])) lua.PushNil();
				lua.RawSet(-3);
				lua.Pop(1);
			}
		}

		bool PushClass(Lua l, Type t)
		{
			for (; t != null; t = t.BaseType)
			{
				int reference;
				if (classes.TryGetValue(t, out reference))
				{
					l.RawGetInteger(LuaRegistry.Index, reference);
					return true;
				}
			}
			return false;
		}

		// calls the runtime's function with the n values on top of the stack, leaving one result
		void CallRuntime(string name, int n)
		{
			lua.RawGetInteger(LuaRegistry.Index, runtimeRef);
			lua.GetField(-1, name);
			lua.Remove(-2);
			lua.Insert(-(n + 1));
			lua.Call(n, 1);
		}

		KeraLua.LuaFunction Keep(KeraLua.LuaFunction f)
		{
			callbacks.Add(f);
			return f;
		}

		void PushFunction(LuaCSFunction func)
		{
			lua.PushCFunction(Keep(L => Invoke(func, L)));
			CallRuntime("wrap", 1);
		}

		static int Invoke(LuaCSFunction func, IntPtr L)
		{
			Lua l = Lua.FromIntPtr(L);
			int n;
			try
			{
				n = func(L);
			}
			catch (Exception e)
			{
				n = LuaDLL.toluaL_exception(L, e);
			}
			if (n == LuaDLL.ErrorResult)
			{
				l.PushBoolean(false);
				l.Insert(-2);
				return 2;
			}
			l.PushBoolean(true);
			l.Insert(-(n + 1));
			return n + 1;
		}

		// an object goes to Lua as one userdata for its life, with the class of its nearest registered type as metatable
		internal void PushUserData(Lua l, object o)
		{
			int id;
			if (!objectIds.TryGetValue(o, out id))
			{
				id = objects.Count;
				objects.Add(o);
				objectIds.Add(o, id);
			}
			l.RawGetInteger(LuaRegistry.Index, userdataRef);
			if (l.RawGetInteger(-1, id) != LuaType.UserData)
			{
				l.Pop(1);
				Marshal.WriteInt32(l.NewUserData(sizeof(int)), id);
				PushClass(l, o.GetType());
				l.SetMetaTable(-2);
				l.PushCopy(-1);
				l.RawSetInteger(-3, id);
			}
			l.Remove(-2);
		}

		internal object GetUserData(Lua l, int index)
		{
			if (l.GetMetaField(index, ".get") == LuaType.Nil) return null;
			l.Pop(1);
			return objects[Marshal.ReadInt32(l.ToUserData(index))];
		}

		// one delegate of a type for each Lua function (and self), so that a handler added from Lua can be removed again
		internal Delegate GetDelegate(Type type, LuaFunction func, LuaTable self)
		{
			var key = (type, func.pointer, self == null ? IntPtr.Zero : self.pointer);
			Delegate d;
			if (delegates.TryGetValue(key, out d))
			{
				func.Dispose();
				return d;
			}
			System.Reflection.MethodInfo invoke = type.GetMethod("Invoke");
			ParameterExpression[] parameters = Array.ConvertAll(invoke.GetParameters(), p => Expression.Parameter(p.ParameterType, p.Name));
			LuaDelegate target = new LuaDelegate(func, self, invoke.ReturnType);
			Expression call = Expression.Call(Expression.Constant(target), typeof(LuaDelegate).GetMethod("Invoke"),
				Expression.NewArrayInit(typeof(object), Array.ConvertAll(parameters, p => (Expression)Expression.Convert(p, typeof(object)))));
			Expression body = invoke.ReturnType == typeof(void) ? call : Expression.Convert(call, invoke.ReturnType);
			d = Expression.Lambda(type, body, parameters).Compile();
			delegates.Add(key, d);
			return d;
		}

		public void DoFile(string fileName)
		{
			foreach (string dir in searchDirs)
			{
				string path = Path.Combine(dir, fileName);
				if (File.Exists(path))
				{
					Load(lua.LoadFile(path));
					Run();
					return;
				}
			}
			throw new LuaException("cannot find " + fileName + " in " + string.Join(" or ", searchDirs));
		}

		public void DoString(string chunk, string chunkName = "LuaState.DoString")
		{
			Load(lua.LoadString(chunk, chunkName));
			Run();
		}

		void Load(LuaStatus status)
		{
			if (status != LuaStatus.OK) Raise();
		}

		void Run()
		{
			if (lua.PCall(0, 0, 0) != LuaStatus.OK) Raise();
		}

		void Raise()
		{
			string message = lua.ToString(-1, false);
			lua.Pop(1);
			throw new LuaException(message);
		}

		// a global, by name
		public object this[string name]
		{
			get
			{
				// Only a plain global name is read here, whereas ToLua's LuaState indexer also
				// follows a dotted path such as a.b into nested tables.
				lua.GetGlobal(name);
				object o = ToLua.ToObject(lua.Handle, -1);
				lua.Pop(1);
				return o;
			}
			set
			{
				ToLua.Push(lua.Handle, value);
				lua.SetGlobal(name);
			}
		}

		public void Dispose()
		{
			states.Remove(lua.Handle);
			lua.Dispose();
		}
	}

	public class LuaException : Exception
	{
		public LuaException(string message) : base(message)
		{
		}
	}
}
