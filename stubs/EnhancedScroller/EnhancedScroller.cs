// Stand-in for the EnhancedScroller UI component and its cell view base; the scroller's own scrolling is not rebuilt.
using UnityEngine;

namespace FrameWorkUI
{
    public class EnhancedScroller : MonoBehaviour
    {
    }

    public class EnhancedScrollerCellView : MonoBehaviour
    {
        public string cellIdentifier;
        public int cellIndex;
        public int dataIndex;
        public bool active;

        public virtual void RefreshCellView()
        {
            Debug.Log("RefreshCellView " + cellIdentifier + " cellIndex " + cellIndex + " dataIndex " + dataIndex);
        }
    }
}
