using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Outlines a UI graphic: under its mesh go four copies in outlineColor, moved outlineWidth screen
/// pixels towards each corner. The width is in pixels of the screen, so it is divided by the scale
/// of the canvas the graphic sits in; SwitchCanvas picks up the canvas again after the graphic has
/// moved to another one.
/// </summary>
public class OutLineEx : BaseMeshEffect
{
    public Color outlineColor = Color.black;
    public int outlineWidth = 1;

    Canvas m_Canvas;
    readonly List<UIVertex> m_Verts = new List<UIVertex>();

    protected override void OnEnable()
    {
        m_Canvas = graphic != null ? graphic.canvas : null;
        base.OnEnable();
    }

    /// <summary>Rebuilds the mesh with the current colour and width.</summary>
    public void Refresh()
    {
        if (graphic != null) graphic.SetVerticesDirty();
    }

    public void SwitchCanvas()
    {
        m_Canvas = graphic != null ? graphic.canvas : null;
        Refresh();
    }

    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive() || outlineWidth <= 0) return;
        vh.GetUIVertexStream(m_Verts);
        int count = m_Verts.Count;
        float d = outlineWidth / (m_Canvas != null ? m_Canvas.scaleFactor : 1f);
        var result = new List<UIVertex>(count * 5);
        foreach (var offset in new[] { new Vector2(d, d), new Vector2(d, -d), new Vector2(-d, d), new Vector2(-d, -d) })
        {
            for (int i = 0; i < count; i++)
            {
                UIVertex v = m_Verts[i];
                v.position = new Vector3(v.position.x + offset.x, v.position.y + offset.y, v.position.z);
                Color32 c = outlineColor;
                // The outline fades with the graphic.
                c.a = (byte)(c.a * v.color.a / 255);
                v.color = c;
                result.Add(v);
            }
        }
        result.AddRange(m_Verts);
        vh.AddUIVertexTriangleStream(result);
    }
}
