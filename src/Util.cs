/*
 * Depth-first search for a descendant by name: each child, then its subtree, comes before the next
 * sibling, so the first match in that order wins; go itself is never compared.
 */
using UnityEngine;

namespace LuaFramework
{
    public static class Util
    {
        /// <summary>
        /// 查找子对象（任意层级），找不到返回null
        /// </summary>
        public static Transform Child(Transform go, string subnode)
        {
            for (int i = 0; i < go.childCount; i++)
            {
                Transform child = go.GetChild(i);
                if (child.name == subnode) return child;
                child = Child(child, subnode);
                if (child != null) return child;
            }
            return null;
        }
    }
}
