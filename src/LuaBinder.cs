using LuaInterface;

/// <summary>
/// Registers every wrapped class with a new Lua VM; the VM's start calls Bind once before any script runs.
/// </summary>
public static class LuaBinder
{
	public static void Bind(LuaState L)
	{
		FrameWorkUI_EnhancedScrollerCellViewWrap.Register(L);
		FrameWorkUI_EnhancedScrollerLuaDelegateWrap.Register(L);
		UnionAdMgrWrap.Register(L);
		xcharts_BaseChartWrap.Register(L);
		xcharts_LineChartWrap.Register(L);
	}
}
