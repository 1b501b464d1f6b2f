/*
 * WayPath stores a polyline as a list of segments, where SetPath and AddPoint start each segment
 * at the previous one's end. ConnectedLinePointsObjects holds several paths and draws the segments
 * of each shown path as gizmo lines.
 */
using System.Collections.Generic;
using UnityEngine;

public class WayPath
{//路径（复杂曲线有多个线段构成）
    public class LineSegment
    {
        //线段
        public Vector3 Begin { get; set; }
        public Vector3 End { get; set; }
    }

    public bool Open { get; set; }
    public bool Show { get; set; }
    public List<LineSegment> m_WayPath = new List<LineSegment>();

    public WayPath()
    {
        Open = false;
        m_WayPath.Clear();
        // A new path starts with one segment whose ends are both the zero vector.
        m_WayPath.Add(new LineSegment());   
        Show = true;
    }

    public void AddPoint()
    {
        if (m_WayPath.Count == 0)
        {
            m_WayPath.Add(new LineSegment());
        }
        else
        {
            LineSegment line = new LineSegment();
            // The new segment's End stays at the zero vector until it is set.
            line.Begin = m_WayPath[m_WayPath.Count-1].End;
            m_WayPath.Add(line);
        }
    }

    /// <summary>
    /// Returns each segment's Begin plus the last End, so n segments give n + 1 points and no
    /// segments give an empty array.
    /// </summary>
    public Vector3[] GetVectorArray()
    {
        List<Vector3> _list = new List<Vector3>();
        for (int i = 0; i < m_WayPath.Count; i++)
        {
            _list.Add(m_WayPath[i].Begin);
            if (i == m_WayPath.Count - 1)
            {
                _list.Add(m_WayPath[i].End);
            }
        }

        return _list.ToArray();
    }

    /// <summary>
    /// Points A, B, C become segments A-B and B-C. One point becomes a single zero-length segment
    /// A-A, which GetVectorArray returns as A, A. An empty list leaves no segments.
    /// </summary>
    public void SetPath(List<Vector3> list)
    {
        m_WayPath.Clear();
        for (int i = 0; i < list.Count; i++)
        {
            if (list.Count == 1)
            {
                LineSegment line = new LineSegment();
                line.Begin = list[i];
                line.End = list[i];
                m_WayPath.Add(line);
            }
            else
            {
                if (i != list.Count - 1)
                {
                    LineSegment line = new LineSegment();
                    line.Begin = list[i];
                    line.End = list[i + 1];
                    m_WayPath.Add(line);
                }
            }
        }
    }
}
public class ConnectedLinePointsObjects : MonoBehaviour {

    public List<WayPath> m_Paths = new List<WayPath>();
    //定义一条路径(基础线段)
    
	
	public void OnDrawGizmos () {
        for (int i = 0; i < m_Paths.Count; i++)
        {
            var item = m_Paths[i];
            if (item.Show)
            {
                for (int j = 0; j < item.m_WayPath.Count; j++)
                {
                    Gizmos.DrawLine(item.m_WayPath[j].Begin, item.m_WayPath[j].End);
                }
            }
        }
    }

    
}
