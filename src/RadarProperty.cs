using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A radar chart of m_Sum properties: corner i lies on the spoke at angle i * 360 / m_Sum from the
/// top, clockwise, at m_CurrValue[i] / m_MaxValues of the radius m_Sizes (half width, half height;
/// the rect's half size when zero). m_IsProperty fills that polygon in m_PropertyColor, or only
/// outlines it with TypeProperty Line; a background (m_IsBG) takes every value as full. With
/// m_IsDrawLine, m_LineSum rings and the spokes are drawn in m_LineColor, m_LineSize wide.
/// </summary>
public class RadarProperty : Graphic
{
    public enum PropertyAndLine { Property, Line }

    public int m_Sum = 5;
    public bool m_IsBG;
    public Vector2 m_Sizes;
    public PropertyAndLine TypeProperty = PropertyAndLine.Property;
    public bool m_IsProperty = true;
    public Color32 m_PropertyColor = new Color32(255, 255, 255, 255);
    public float m_MaxValues = 100f;
    public List<float> m_CurrValue = new List<float>();
    public bool m_IsDrawLine;
    public Color32 m_LineColor = new Color32(255, 255, 255, 255);
    public float m_LineSize = 1f;
    public int m_LineSum = 1;

    public void Init(int sum, bool isBG, Color propertyColor, Color lineColor, int lineSum)
    {
        m_Sum = sum;
        m_IsBG = isBG;
        m_PropertyColor = propertyColor;
        m_LineColor = lineColor;
        m_LineSum = lineSum;
        SetVerticesDirty();
    }

    public void Init(int sum, bool isBG, Color propertyColor, Color lineColor, int lineSum, Vector2 sizes)
    {
        m_Sizes = sizes;
        Init(sum, isBG, propertyColor, lineColor, lineSum);
    }

    public void Refresh(List<float> values, int maxValue)
    {
        m_CurrValue = values;
        m_MaxValues = maxValue;
        SetVerticesDirty();
    }

    /// <summary>The values as text, separated by commas ("80,60,95").</summary>
    public void Refresh(string values, int maxValue)
    {
        var list = new List<float>();
        foreach (string s in values.Split(','))
            if (s.Trim().Length > 0) list.Add(float.Parse(s, System.Globalization.CultureInfo.InvariantCulture));
        Refresh(list, maxValue);
    }

    public void SetIsShowLine(bool isShow, Color color)
    {
        m_IsDrawLine = isShow;
        m_LineColor = color;
        SetVerticesDirty();
    }

    public void SetIsShowLine(bool isShow, Color color, float size)
    {
        m_LineSize = size;
        SetIsShowLine(isShow, color);
    }

    public void SetIsShowLine(bool isShow, Color color, float size, int sum)
    {
        m_LineSum = sum;
        SetIsShowLine(isShow, color, size);
    }

    // The point on spoke i at fraction f of the radius.
    Vector2 Corner(int i, float f)
    {
        Rect r = GetPixelAdjustedRect();
        Vector2 size = m_Sizes == Vector2.zero ? new Vector2(r.width / 2f, r.height / 2f) : m_Sizes;
        float a = i * 2f * Mathf.PI / m_Sum;
        return r.center + new Vector2(Mathf.Sin(a) * size.x * f, Mathf.Cos(a) * size.y * f);
    }

    float Fraction(int i)
    {
        if (m_IsBG) return 1f;
        float v = m_CurrValue != null && i < m_CurrValue.Count ? m_CurrValue[i] : 0f;
        return m_MaxValues > 0f ? Mathf.Clamp01(v / m_MaxValues) : 0f;
    }

    protected override void OnPopulateMesh(VertexHelper vh)
    {
        vh.Clear();
        if (m_Sum < 3) return;
        if (m_IsProperty)
        {
            if (TypeProperty == PropertyAndLine.Property)
            {
                vh.AddVert(GetPixelAdjustedRect().center, m_PropertyColor, Vector2.zero);
                for (int i = 0; i < m_Sum; i++)
                {
                    vh.AddVert(Corner(i, Fraction(i)), m_PropertyColor, Vector2.zero);
                    vh.AddTriangle(0, 1 + i, 1 + (i + 1) % m_Sum);
                }
            }
            else
            {
                for (int i = 0; i < m_Sum; i++) AddLine(vh, Corner(i, Fraction(i)), Corner((i + 1) % m_Sum, Fraction((i + 1) % m_Sum)), m_PropertyColor);
            }
        }
        if (m_IsDrawLine)
        {
            for (int ring = 1; ring <= m_LineSum; ring++)
                for (int i = 0; i < m_Sum; i++) AddLine(vh, Corner(i, (float)ring / m_LineSum), Corner((i + 1) % m_Sum, (float)ring / m_LineSum), m_LineColor);
            for (int i = 0; i < m_Sum; i++) AddLine(vh, Corner(i, 0f), Corner(i, 1f), m_LineColor);
        }
    }

    // A quad m_LineSize wide from a to b.
    void AddLine(VertexHelper vh, Vector2 a, Vector2 b, Color32 c)
    {
        Vector2 dir = b - a;
        float len = Mathf.Sqrt(dir.x * dir.x + dir.y * dir.y);
        if (len <= 0f) return;
        Vector2 n = new Vector2(-dir.y, dir.x) * (m_LineSize / 2f / len);
        int start = vh.currentVertCount;
        vh.AddVert(a - n, c, Vector2.zero);
        vh.AddVert(a + n, c, Vector2.zero);
        vh.AddVert(b + n, c, Vector2.zero);
        vh.AddVert(b - n, c, Vector2.zero);
        vh.AddTriangle(start, start + 1, start + 2);
        vh.AddTriangle(start + 2, start + 3, start);
    }
}
