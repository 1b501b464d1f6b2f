/*
 * Pairs an integer index with a 32-bit RGBA color as a small value type.
 */
using UnityEngine;
using UnityEngine.UI;

public struct PixelInfo
{
    public int index;
    public Color32 color;

    public PixelInfo(int _index, Color32 _color)
    {
        this.index = _index;
        this.color = _color;
    }
}
