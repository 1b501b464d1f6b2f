/// <summary>
/// Exposes the UnionAdMgr class to Lua scripts by registering native callbacks with a LuaState.
/// Register must run first: between BeginClass and EndClass it binds every Lua-visible name to one
/// of the static callbacks below. Each callback reads its arguments from the Lua stack, calls the
/// matching UnionAdMgr member, pushes any result and returns how many values it pushed. Any
/// exception is caught and turned into a Lua error through toluaL_exception, so a failure never
/// unwinds across the native boundary. Instance members take the UnionAdMgr object as stack slot 1,
/// while the static members Instance, UpdateCheck and unionQueue take no object.
/// </summary>
public class UnionAdMgrWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar call must come after this and before EndClass so that it
		// attaches to the UnionAdMgr class table; the second argument names System.Object as the
		// base type.
		L.BeginClass(typeof(UnionAdMgr), typeof(System.Object));
		L.RegFunction("RewardADReady", RewardADReady);
		L.RegFunction("FullScreeVideoReady", FullScreeVideoReady);
		L.RegFunction("FullScreenVideoAdLoaded", FullScreenVideoAdLoaded);
		L.RegFunction("UnionRewardAdHandlerLoaded", UnionRewardAdHandlerLoaded);
		L.RegFunction("UnionBannerAdHandlerLoaded", UnionBannerAdHandlerLoaded);
		L.RegFunction("Instance", Instance);
		L.RegFunction("UpdateCheck", UpdateCheck);
		L.RegFunction("LoadFullScreenVideoAd", LoadFullScreenVideoAd);
		L.RegFunction("ShowFullScreenVideoAd", ShowFullScreenVideoAd);
		L.RegFunction("LoadRewardAd", LoadRewardAd);
		L.RegFunction("ShowRewardAd", ShowRewardAd);
		L.RegFunction("LoadNativeNannerAd", LoadNativeNannerAd);
		L.RegFunction("DisposeRewardAds", DisposeRewardAds);
		L.RegFunction("DisposeFullScreenVideoAd", DisposeFullScreenVideoAd);
		L.RegFunction("PrintLog", PrintLog);
		// The Lua name "New" maps to the constructor callback, and "__tostring" reuses the
		// library's shared ToString handler instead of a callback in this class.
		L.RegFunction("New", _CreateUnionAdMgr);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter and setter, so reading or assigning the field or property
		// from Lua goes through these callbacks; unionQueue is static while the ID strings and
		// handlers belong to an instance.
		L.RegVar("unionQueue", get_unionQueue, set_unionQueue);
		L.RegVar("FullScreenVideoID", get_FullScreenVideoID, set_FullScreenVideoID);
		L.RegVar("RewardAdID", get_RewardAdID, set_RewardAdID);
		L.RegVar("BannerID", get_BannerID, set_BannerID);
		L.RegVar("unionFullScreenHandler", get_unionFullScreenHandler, set_unionFullScreenHandler);
		L.RegVar("unionRewardAdHandler", get_unionRewardAdHandler, set_unionRewardAdHandler);
		L.RegVar("unionBannerAdHandler", get_unionBannerAdHandler, set_unionBannerAdHandler);
		// These three names are delegate constructors that build the handler delegate types from
		// Lua functions; they are separate from the unionXxxHandler event variables registered
		// above.
		L.RegFunction("UnionBannerAdHandler", UnionAdMgr_UnionBannerAdHandler);
		L.RegFunction("UnionRewardAdHandler", UnionAdMgr_UnionRewardAdHandler);
		L.RegFunction("UnionFullScreenHandler", UnionAdMgr_UnionFullScreenHandler);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnionAdMgr(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds an object; for example UnionAdMgr.New(1) has a
			// count of 1 and ends in the thrown error below.
			if (count == 0)
			{
				UnionAdMgr obj = new UnionAdMgr();
				// Returning 1 tells Lua that one value, the new wrapped object, sits on the stack.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnionAdMgr.New");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RewardADReady(System.IntPtr L)
	{
		try
		{
			// The required count of 1 is the object itself, so the call must pass self, as
			// obj:RewardADReady() does; calling it as obj.RewardADReady() leaves the stack empty
			// and fails the check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnionAdMgr obj = (UnionAdMgr)LuaInterface.ToLua.CheckObject<UnionAdMgr>(L, 1);
			bool o = obj.RewardADReady();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FullScreeVideoReady(System.IntPtr L)
	{
		try
		{
			// Same shape as RewardADReady: one self argument and one boolean result pushed back to
			// Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnionAdMgr obj = (UnionAdMgr)LuaInterface.ToLua.CheckObject<UnionAdMgr>(L, 1);
			bool o = obj.FullScreeVideoReady();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FullScreenVideoAdLoaded(System.IntPtr L)
	{
		try
		{
			// Three slots are required: self, a number and a string. A call such as
			// obj:FullScreenVideoAdLoaded(2.9, "msg") passes 2 after the cast below drops the
			// fractional part.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnionAdMgr obj = (UnionAdMgr)LuaInterface.ToLua.CheckObject<UnionAdMgr>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.FullScreenVideoAdLoaded(arg0,arg1);
			// Returning 0 means the Lua caller gets no values back.
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnionRewardAdHandlerLoaded(System.IntPtr L)
	{
		try
		{
			// Same argument layout as FullScreenVideoAdLoaded: self, a number cast to int, then a
			// string.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnionAdMgr obj = (UnionAdMgr)LuaInterface.ToLua.CheckObject<UnionAdMgr>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.UnionRewardAdHandlerLoaded(arg0,arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnionBannerAdHandlerLoaded(System.IntPtr L)
	{
		try
		{
			// Same argument layout again: self, a number cast to int, then a string.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnionAdMgr obj = (UnionAdMgr)LuaInterface.ToLua.CheckObject<UnionAdMgr>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.UnionBannerAdHandlerLoaded(arg0,arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Instance(System.IntPtr L)
	{
		try
		{
			// Instance is static, so no self is expected; it must be called with dot syntax as
			// UnionAdMgr.Instance(), and any argument at all fails this check.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UnionAdMgr o = UnionAdMgr.Instance();
			// The object returned by the static Instance method is pushed as is and becomes the
			// single return value.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateCheck(System.IntPtr L)
	{
		try
		{
			// Also static with no arguments; nothing is pushed back, hence the 0 return.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UnionAdMgr.UpdateCheck();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadFullScreenVideoAd(System.IntPtr L)
	{
		try
		{
			// Like the other load, show and dispose calls below, only self is accepted and nothing
			// is returned.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnionAdMgr obj = (UnionAdMgr)LuaInterface.ToLua.CheckObject<UnionAdMgr>(L, 1);
			obj.LoadFullScreenVideoAd();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowFullScreenVideoAd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnionAdMgr obj = (UnionAdMgr)LuaInterface.ToLua.CheckObject<UnionAdMgr>(L, 1);
			obj.ShowFullScreenVideoAd();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadRewardAd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnionAdMgr obj = (UnionAdMgr)LuaInterface.ToLua.CheckObject<UnionAdMgr>(L, 1);
			obj.LoadRewardAd();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowRewardAd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnionAdMgr obj = (UnionAdMgr)LuaInterface.ToLua.CheckObject<UnionAdMgr>(L, 1);
			obj.ShowRewardAd();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadNativeNannerAd(System.IntPtr L)
	{
		try
		{
			// The Lua name matches the C# method name exactly, so scripts must use this same
			// spelling.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnionAdMgr obj = (UnionAdMgr)LuaInterface.ToLua.CheckObject<UnionAdMgr>(L, 1);
			obj.LoadNativeNannerAd();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DisposeRewardAds(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnionAdMgr obj = (UnionAdMgr)LuaInterface.ToLua.CheckObject<UnionAdMgr>(L, 1);
			obj.DisposeRewardAds();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DisposeFullScreenVideoAd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnionAdMgr obj = (UnionAdMgr)LuaInterface.ToLua.CheckObject<UnionAdMgr>(L, 1);
			obj.DisposeFullScreenVideoAd();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PrintLog(System.IntPtr L)
	{
		try
		{
			// Two slots: self and the log text, which must be a Lua string or the check raises an
			// error.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnionAdMgr obj = (UnionAdMgr)LuaInterface.ToLua.CheckObject<UnionAdMgr>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.PrintLog(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_unionQueue(System.IntPtr L)
	{
		try
		{
			// No argument check is made here because the queue is a static member; whatever object
			// it currently holds is pushed, and Lua receives a reference to that same queue.
			LuaInterface.ToLua.PushObject(L, UnionAdMgr.unionQueue);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_FullScreenVideoID(System.IntPtr L)
	{
		// o is declared outside the try so that the catch block can pass whatever was read from
		// slot 1 to the error handler together with the nil-index message.
		object o = null;

		try
		{
			// ToObject does not validate the type; if slot 1 does not hold a UnionAdMgr the cast
			// or the member access throws and the catch below reports it.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnionAdMgr obj = (UnionAdMgr)o;
			string ret = obj.FullScreenVideoID;
			// The ID string is pushed as a Lua string, giving one return value.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index FullScreenVideoID on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_RewardAdID(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Same pattern as the FullScreenVideoID getter: unchecked read of slot 1, cast, then
			// push the string.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnionAdMgr obj = (UnionAdMgr)o;
			string ret = obj.RewardAdID;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index RewardAdID on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BannerID(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Same pattern as the other ID getters, for the banner ID.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnionAdMgr obj = (UnionAdMgr)o;
			string ret = obj.BannerID;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index BannerID on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_unionFullScreenHandler(System.IntPtr L)
	{
		// The event's current handlers are not read; Lua receives a new EventObject that only
		// records the delegate type, which is what a script works with when it adds or removes
		// handlers.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(UnionAdMgr.UnionFullScreenHandler)));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_unionRewardAdHandler(System.IntPtr L)
	{
		// Same as the full-screen handler getter: an EventObject carrying only the delegate type
		// is pushed.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(UnionAdMgr.UnionRewardAdHandler)));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_unionBannerAdHandler(System.IntPtr L)
	{
		// Same as the other handler getters, for the banner delegate type.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(UnionAdMgr.UnionBannerAdHandler)));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_unionQueue(System.IntPtr L)
	{
		try
		{
			// The new value is read from slot 2, and it must be a Queue of Action or the check
			// raises an error; the field is static, so the change applies to every user of
			// UnionAdMgr.
			UnionAdMgr.unionQueue = (System.Collections.Generic.Queue<System.Action>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.Queue<System.Action>>(L, 2);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_FullScreenVideoID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnionAdMgr obj = (UnionAdMgr)o;
			// Slot 1 is the target object and slot 2 the new value, which must be a string.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.FullScreenVideoID = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index FullScreenVideoID on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_RewardAdID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnionAdMgr obj = (UnionAdMgr)o;
			// Same assignment pattern as FullScreenVideoID: object from slot 1, string from slot
			// 2.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.RewardAdID = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index RewardAdID on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_BannerID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnionAdMgr obj = (UnionAdMgr)o;
			// Same assignment pattern, for the banner ID.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.BannerID = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index BannerID on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_unionFullScreenHandler(System.IntPtr L)
	{
		try
		{
			// Unlike the ID setters, the target is checked to be a UnionAdMgr before anything else
			// happens.
			UnionAdMgr obj = (UnionAdMgr)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnionAdMgr));
			LuaInterface.EventObject arg0 = null;

			// A plain assignment from Lua, such as a function or nil, is not userdata and is
			// refused with the error below; only an EventObject produced by an add or remove
			// operation gets through.
			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'UnionAdMgr.unionFullScreenHandler' can only appear on the left hand side of += or -= when used outside of the type 'UnionAdMgr'");
			}

			// The op decides between adding and removing the delegate; an op that is neither Add
			// nor Sub changes nothing and still returns 0.
			if (arg0.op == LuaInterface.EventOp.Add)
			{
				// The stored func must already be a UnionFullScreenHandler delegate; any other
				// type makes this cast throw, and the catch turns it into a Lua error.
				UnionAdMgr.UnionFullScreenHandler ev = (UnionAdMgr.UnionFullScreenHandler)arg0.func;
                obj.unionFullScreenHandler += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				UnionAdMgr.UnionFullScreenHandler ev = (UnionAdMgr.UnionFullScreenHandler)arg0.func;
                // Removing uses delegate equality, so the delegate passed must equal one that was
                // added for the removal to take effect.
                obj.unionFullScreenHandler -= ev;
			}

			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_unionRewardAdHandler(System.IntPtr L)
	{
		try
		{
			// Same flow as set_unionFullScreenHandler, applied to the reward ad event.
			UnionAdMgr obj = (UnionAdMgr)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnionAdMgr));
			LuaInterface.EventObject arg0 = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'UnionAdMgr.unionRewardAdHandler' can only appear on the left hand side of += or -= when used outside of the type 'UnionAdMgr'");
			}

			if (arg0.op == LuaInterface.EventOp.Add)
			{
				// The func must be a UnionRewardAdHandler delegate or this cast throws into the
				// catch below.
				UnionAdMgr.UnionRewardAdHandler ev = (UnionAdMgr.UnionRewardAdHandler)arg0.func;
                obj.unionRewardAdHandler += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				UnionAdMgr.UnionRewardAdHandler ev = (UnionAdMgr.UnionRewardAdHandler)arg0.func;
                obj.unionRewardAdHandler -= ev;
			}

			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_unionBannerAdHandler(System.IntPtr L)
	{
		try
		{
			// Same flow as the other two event setters, applied to the banner event.
			UnionAdMgr obj = (UnionAdMgr)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnionAdMgr));
			LuaInterface.EventObject arg0 = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'UnionAdMgr.unionBannerAdHandler' can only appear on the left hand side of += or -= when used outside of the type 'UnionAdMgr'");
			}

			if (arg0.op == LuaInterface.EventOp.Add)
			{
				// The func must be a UnionBannerAdHandler delegate or this cast throws into the
				// catch below.
				UnionAdMgr.UnionBannerAdHandler ev = (UnionAdMgr.UnionBannerAdHandler)arg0.func;
                obj.unionBannerAdHandler += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				UnionAdMgr.UnionBannerAdHandler ev = (UnionAdMgr.UnionBannerAdHandler)arg0.func;
                obj.unionBannerAdHandler -= ev;
			}

			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnionAdMgr_UnionBannerAdHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// With one argument the delegate wraps a bare Lua function; with any other count the
			// else branch requires a function in slot 1 and a table in slot 2 used as self, so
			// zero arguments fail there and arguments past the second are not read.
			if (count == 1)
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate ret = LuaInterface.DelegateTraits<UnionAdMgr.UnionBannerAdHandler>.Create(func);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				// Binding the table lets a Lua method that expects self receive it when the
				// delegate is invoked from C#.
				System.Delegate ret = LuaInterface.DelegateTraits<UnionAdMgr.UnionBannerAdHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, ret);
			}

			// Both branches push exactly one delegate, so the single return count covers either
			// path.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnionAdMgr_UnionRewardAdHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Same one-or-two argument rule as the banner handler constructor, building a
			// UnionRewardAdHandler instead.
			if (count == 1)
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate ret = LuaInterface.DelegateTraits<UnionAdMgr.UnionRewardAdHandler>.Create(func);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = LuaInterface.DelegateTraits<UnionAdMgr.UnionRewardAdHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnionAdMgr_UnionFullScreenHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Same one-or-two argument rule again, building a UnionFullScreenHandler; the result
			// can be used with the event setters above.
			if (count == 1)
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate ret = LuaInterface.DelegateTraits<UnionAdMgr.UnionFullScreenHandler>.Create(func);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = LuaInterface.DelegateTraits<UnionAdMgr.UnionFullScreenHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
