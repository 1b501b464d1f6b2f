// Stand-in for the ToLua runtime's references to Lua values (LuaFunction, LuaTable), its delegate builder (DelegateTraits) and its event operand (EventObject).
using System;
using KeraLua;

namespace LuaInterface
{
	public class LuaBaseRef : IDisposable
	{
		internal readonly LuaState state;
		internal readonly IntPtr pointer;
		internal readonly int reference;

		internal LuaBaseRef(IntPtr L, int stackPos)
		{
			Lua l = Lua.FromIntPtr(L);
			state = LuaState.Get(L);
			pointer = l.ToPointer(stackPos);
			l.PushCopy(stackPos);
			reference = l.Ref(LuaRegistry.Index);
		}

		public void Dispose()
		{
			state.lua.Unref(LuaRegistry.Index, reference);
		}
	}

	public class LuaTable : LuaBaseRef
	{
		internal LuaTable(IntPtr L, int stackPos) : base(L, stackPos)
		{
		}
	}

	public class LuaFunction : LuaBaseRef
	{
		internal LuaFunction(IntPtr L, int stackPos) : base(L, stackPos)
		{
		}

		// calls the function with the arguments; its results, or a LuaException with its error
		public object[] Call(params object[] args)
		{
			Lua l = state.lua;
			int top = l.GetTop();
			l.CheckStack(args.Length + 1);
			l.RawGetInteger(LuaRegistry.Index, reference);
			foreach (object arg in args)
			{
				ToLua.Push(l.Handle, arg);
			}
			if (l.PCall(args.Length, -1, 0) != LuaStatus.OK)
			{
				string message = l.ToString(-1, false);
				l.SetTop(top);
				throw new LuaException(message);
			}
			object[] results = new object[l.GetTop() - top];
			for (int i = 0; i < results.Length; i++)
			{
				results[i] = ToLua.ToObject(l.Handle, top + i + 1);
			}
			l.SetTop(top);
			return results;
		}
	}

	// the target of a delegate built for a Lua function: calls it, self first when there is one, and converts its first result
	class LuaDelegate
	{
		readonly LuaFunction func;
		readonly LuaTable self;
		readonly Type returnType;

		internal LuaDelegate(LuaFunction func, LuaTable self, Type returnType)
		{
			this.func = func;
			this.self = self;
			this.returnType = returnType;
		}

		public object Invoke(object[] args)
		{
			if (self != null)
			{
				object[] withSelf = new object[args.Length + 1];
				withSelf[0] = self;
				args.CopyTo(withSelf, 1);
				args = withSelf;
			}
			object[] results = func.Call(args);
			object result = results.Length > 0 ? results[0] : null;
			if (returnType == typeof(void)) return null;
			if (result == null) return returnType.IsValueType ? Activator.CreateInstance(returnType) : null;
			return returnType.IsPrimitive ? Convert.ChangeType(result, returnType) : result;
		}
	}

	public static class DelegateTraits<T> where T : Delegate
	{
		public static T Create(LuaFunction func)
		{
			return Create(func, null);
		}

		public static T Create(LuaFunction func, LuaTable self)
		{
			return (T)func.state.GetDelegate(typeof(T), func, self);
		}
	}

	public enum EventOp
	{
		None,
		Add,
		Sub
	}

	// what an event's getter gives Lua: ev + f and ev - f make the operand that the event's setter adds or removes
	public class EventObject
	{
		public readonly Type type;
		public EventOp op = EventOp.None;
		public Delegate func;

		public EventObject(Type type)
		{
			this.type = type;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		internal static int op_Add(IntPtr L)
		{
			return Combine(L, EventOp.Add);
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		internal static int op_Sub(IntPtr L)
		{
			return Combine(L, EventOp.Sub);
		}

		static int Combine(IntPtr L, EventOp op)
		{
			EventObject ev = ToLua.CheckObject<EventObject>(L, 1);
			ToLua.Push(L, new EventObject(ev.type) { op = op, func = ToLua.CheckDelegate(L, 2, ev.type) });
			return 1;
		}
	}
}
