/*
 * A scroller's data source is built from three callbacks: the constructor stores them, and each
 * method passes its arguments unchanged to one of them and returns that callback's result. The
 * three delegate types fix the signatures the supplied functions must match.
 */
namespace FrameWorkUI
{
    public delegate int GetNumberOfCellsDelegate(EnhancedScroller scroller);
    public delegate float GetCellViewSizeDelegate(EnhancedScroller scroller, int dataIndex);
    public delegate EnhancedScrollerCellView GetCellViewDelegate(EnhancedScroller scroller, int dataIndex, int cellIndex);

    /// <summary>
    /// 滚动列表的数据源，由Lua的三个函数构成
    /// </summary>
    public class EnhancedScrollerLuaDelegate
    {
        public GetNumberOfCellsDelegate GetNumberOfCellsFunc;
        public GetCellViewSizeDelegate GetCellViewSizeFunc;
        public GetCellViewDelegate GetCellViewFunc;

        public EnhancedScrollerLuaDelegate(GetNumberOfCellsDelegate getNumberOfCells, GetCellViewSizeDelegate getCellViewSize, GetCellViewDelegate getCellView)
        {
            GetNumberOfCellsFunc = getNumberOfCells;
            GetCellViewSizeFunc = getCellViewSize;
            GetCellViewFunc = getCellView;
        }

        public int GetNumberOfCells(EnhancedScroller scroller)
        {
            // A null callback makes this call throw NullReferenceException; the other two
            // forwarders behave the same way.
            return GetNumberOfCellsFunc(scroller);
        }

        public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
        {
            return GetCellViewSizeFunc(scroller, dataIndex);
        }

        public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            return GetCellViewFunc(scroller, dataIndex, cellIndex);
        }
    }
}
